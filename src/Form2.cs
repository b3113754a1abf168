/*
 * Runs the login window. A background timer pings a configured host and shows a smoothed delay,
 * and the login link sends the typed email and password to the service client, then either shows a
 * numbered error or opens the main form with the returned session string. On load it compares the
 * service's latest version number with the local one. On a mismatch it downloads a new executable
 * and renames files before exiting, and a later start with a matching version finishes that swap.
 * Closing disposes whichever child forms this window created.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Timers;
using KingdomOfDeath.KoDService;
using System.IO;
using System.Configuration;

namespace KingdomOfDeath
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Both stay null until their link handler runs; the closing handler disposes them.
        /// </summary>
        public Form3 fRegister = null;
        public Form1 fMain = null;
        public KoDServiceClient client = new KoDServiceClient("MainEndpoint");
        public double Version = 0.09;
        System.Timers.Timer timer = new System.Timers.Timer(300);
        Ping p = new Ping();
        /// <summary>
        /// Smoothed round-trip time in milliseconds, starting at 0 and nudged toward each
        /// successful reply.
        /// </summary>
        long ping = 0;
        public Form2()
        {
            InitializeComponent();
            Icon = Properties.Resources.KoD;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            timer.Enabled = true;
        }

        /// <summary>
        /// Produces uppercase hex of the MD5 digest of the UTF-8 bytes, two characters per byte via
        /// "X2" (byte 10 becomes "0A"), so 16 digest bytes give 32 characters.
        /// </summary>
        public string GetHash(string str)
        {
            byte[] data = Encoding.UTF8.GetBytes(str);
            MD5 md5 = MD5.Create();
            data = md5.ComputeHash(data);

            StringBuilder sBuilder = new StringBuilder(data.Length * 2);

            for (int i = 0; i < data.Length; i++)
                sBuilder.Append(data[i].ToString("X2"));

            return sBuilder.ToString();
        }

        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The ping timeout of 1000 ms is longer than the 300 ms interval, so the timer is
            // stopped during each ping to keep handlers from overlapping.
            timer.Enabled = false;

            try
            {
                PingReply reply = p.Send(ConfigurationManager.AppSettings["PingHost"], 1000);

                if (reply != null)
                {

                    if (reply.Status == IPStatus.Success)
                    {
                        // Moves a tenth of the gap plus one toward the reply: ping 0 and reply 50
                        // give 6, then 6 + 4 + 1 = 11. The +1 lets small gaps under 10 still
                        // close.
                        if (ping > reply.RoundtripTime) ping -= (ping - reply.RoundtripTime)/10 + 1;
                        else if (ping < reply.RoundtripTime) ping += (reply.RoundtripTime - ping)/10 + 1;

                        // Elapsed runs off the UI thread, so the label is set through Invoke; 123
                        // ms shows as 0.123.
                        lblPing.Invoke((MethodInvoker)(() => lblPing.Text = "Delay: " + Math.Round(ping / 1000m, 3) + "/s"));
                    }
                }

            }
            catch (Exception) { }
            // Re-enabled after the swallowing catch, so a failed ping still schedules the next
            // one.
            timer.Enabled = true;
        }

        private void lnkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fRegister = new Form3(this);
            fRegister.Show();
            this.Hide();
        }

        private void lnkLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!SharedMethods.IsNetworkAvailable()) { SharedMethods.ShowMessage("Error 6", "Your internet connection is down:", "Please cheack your internet connection and try again."); return; }
            // Defaults to "0" so a thrown service call is reported as the server being down.
            string str = "0";
            try { str = client.Login(tbxEmail.Text, tbxPassword.Text); }
            catch (Exception) { }
            // The strings "0" through "5" are error codes; any other reply is taken as the session
            // ID.
            if (str == "0") SharedMethods.ShowMessage("Error 0", "Unable to connect to the server:", "The KoD server is down.");
            else if (str == "1") SharedMethods.ShowMessage("Error 1", "Email does not exist in the database:", "Please make sure you have entered your email address correctly.");
            else if (str == "2") SharedMethods.ShowMessage("Error 2", "Incorrect password:", "Please make sure your password is correct.");
            else if (str == "3") SharedMethods.ShowMessage("Error 3", "Server Error:", "An error has ocured on the server. Please try again later.");
            else if (str == "4") SharedMethods.ShowMessage("Error 4", "Database Server Down:", "Our Database server seems to be down, please try again later.");
            else if (str == "5") SharedMethods.ShowMessage("Error 5", "Account is not Verified:", "When you create an account you first have to vrify your account, Please check your email.");
            else
            {
                    // The login form is only hidden and is passed to the main form, so it stays
                    // alive behind it.
                    fMain = new Form1(this);
                    fMain.SessionID = str;
                    fMain.Show();
                    this.Hide();
            }
        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each call has its own try so that a null form, which throws on Dispose, does not
            // skip the rest.
            try { p.SendAsyncCancel(); }
            catch (Exception) { }
            try { fRegister.Dispose(); }
            catch (Exception) { }
            try { fMain.Dispose(); }
            catch (Exception) { }
        }

        private void Form2_Resize(object sender, EventArgs e) { if (WindowState == FormWindowState.Maximized) WindowState = FormWindowState.Normal; }

        private void lnkInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { SharedMethods.ShowMessage("Information", "Version: " + Version, "Creator: Sam Rivers\nFacebook: https://www.facebook.com/example.page"); }

        private void Form2_Load(object sender, EventArgs e)
        {
            try
            {
                double newVersion = client.GetLatestVersion();

                // Exact comparison, so any difference, older or newer, starts the update.
                if (newVersion != Version)
                {
                    SharedMethods.ShowMessage("Update", "You do not have the correct client version.", "Your version: " + Version + " Latest version: " + newVersion);
                    System.Net.WebClient webClient = new System.Net.WebClient();
                    // Downloads to "new", copies it to "temp", starts "new", then moves the
                    // running file to "old", deleting any earlier "old" first because File.Move
                    // fails if the target exists.
                    webClient.DownloadFile(ConfigurationManager.AppSettings["DownloadUrl"], "new kingdomofdeath.exe");
                    File.Copy("new kingdomofdeath.exe", "temp kingdomofdeath.exe", true);
                    System.Diagnostics.Process.Start("new kingdomofdeath.exe");
                    File.Delete("old kingdomofdeath.exe");
                    File.Move("kingdomofdeath.exe", "old kingdomofdeath.exe");
                    Application.Exit();
                }
                else
                {
                    // Second step of the swap: "temp" takes the main name and is started, "new" is
                    // deleted if possible, and this form is disposed.
                    if (File.Exists("temp kingdomofdeath.exe") && File.Exists("new kingdomofdeath.exe"))
                    {
                        File.Move("temp kingdomofdeath.exe", "kingdomofdeath.exe");
                        System.Diagnostics.Process.Start("kingdomofdeath.exe");
                        try { File.Delete("new kingdomofdeath.exe"); }
                        catch (Exception) { }
                        Dispose();
                    }
                }
            }
            catch (Exception) { SharedMethods.ShowMessage("ERROR", "Unable to find the sever.", "Either the server is down or your internet is down."); Dispose(); }
        }
    }
}
