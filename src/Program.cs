/*
 * Starts the application with the login window as its main form.
 */
using System;
using System.Windows.Forms;

namespace KingdomOfDeath
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form2());
        }
    }
}
