/*
 * Main window shown after login. It displays the session ID that the login window assigns before
 * showing it, and closing it also closes that login window.
 */
using System;
using System.Windows.Forms;

namespace KingdomOfDeath
{
    public partial class Form1 : Form
    {
        public Form2 fLogin = null;
        public string SessionID = "";
        public Form1(Form2 fLogin)
        {
            InitializeComponent();
            Icon = Properties.Resources.KoD;
            this.fLogin = fLogin;
        }

        /// <summary>
        /// Load reads SessionID only once, so the ID must be set before Show.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) { lblSession.Text = "Logged in. Session: " + SessionID; }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e) { fLogin.Close(); }
    }
}
