/*
 * Account creation window opened from the login window. It sends the email and password through
 * the login window's client, turns the returned code into a message, and on success copies the
 * email into the login form and closes. However it closes, the login window is shown again.
 */
using System;
using System.Windows.Forms;

namespace KingdomOfDeath
{
    public partial class Form3 : Form
    {
        public Form2 fLogin = null;
        public Form3(Form2 fLogin)
        {
            InitializeComponent();
            Icon = Properties.Resources.KoD;
            this.fLogin = fLogin;
        }

        private void lnkCreate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Empty fields stop here, before any server call.
            if (tbxEmail.Text == "" || tbxPassword.Text == "") { SharedMethods.ShowMessage("Error", "Missing details:", "Please enter your email address and a password."); return; }
            // Starting at "0" means a call that throws is reported as the server being down.
            string str = "0";
            try { str = fLogin.client.Register(tbxEmail.Text, tbxPassword.Text); }
            catch (Exception) { }
            if (str == "0") SharedMethods.ShowMessage("Error 0", "Unable to connect to the server:", "The KoD server is down.");
            else if (str == "1") SharedMethods.ShowMessage("Error 1", "Email already has an account:", "Please log in or use another email.");
            else if (str == "3") SharedMethods.ShowMessage("Error 3", "Server Error:", "An error has occurred on the server. Please try again later.");
            else if (str == "4") SharedMethods.ShowMessage("Error 4", "Database Server Down:", "Our Database server seems to be down, please try again later.");
            else
            {
                SharedMethods.ShowMessage("Account Created", "Your account has been created:", "Please verify it from the email we have sent you.");
                fLogin.tbxEmail.Text = tbxEmail.Text;
                Close();
            }
        }

        private void Form3_FormClosed(object sender, FormClosedEventArgs e) { fLogin.Show(); }
    }
}
