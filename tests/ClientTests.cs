/*
 * xUnit tests that launch a Python server script on port 8733, open the login window and drive it
 * by setting text boxes and raising link clicks through reflection. Every UI action goes through
 * Run, whose timer records and closes each message box, so tests read messages in display order.
 * The server's output lines are collected into log so tests can check which requests it saw.
 * Dispose kills the server and disposes every open form, so no window or process outlives a test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace KingdomOfDeath.Tests
{
    // Drives the windows as the program joins them, against the stand-in server in stubs/.
    public class ClientTests : IDisposable
    {
        /// <summary>
        /// Stays null in tests that never start a server, so every client call fails to connect.
        /// </summary>
        Process server;
        /// <summary>
        /// Appended from the process's output thread, so every read and write locks it.
        /// </summary>
        List<string> log = new List<string>();
        /// <summary>
        /// Filled only by Run's timer. Titles takes the part before the first bar.
        /// </summary>
        List<string> messages = new List<string>();

        // Mono's web requests would wait on the WinForms context of the blocked test thread.
        public ClientTests() { WindowsFormsSynchronizationContext.AutoInstall = false; }

        void StartServer(string args)
        {
            // Climbs four levels from the test output directory to reach the script.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/kod_server.py");
            server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true });
            server.OutputDataReceived += (s, e) => { lock (log) log.Add(e.Data ?? ""); };
            // The handler is attached first so early output lines are not lost.
            server.BeginOutputReadLine();
            // Waits up to 10 s for a TCP connect to succeed. A refused connect throws
            // SocketException and retries, so the client never races the server's startup.
            Assert.True(SpinWait.SpinUntil(() => { try { new TcpClient("127.0.0.1", 8733).Close(); return true; } catch (SocketException) { return false; } }, 10000));
        }

        /// <summary>
        /// WaitForExit makes sure the process is gone before the next step expects connections to
        /// fail.
        /// </summary>
        void StopServer() { server.Kill(); server.WaitForExit(); }

        public void Dispose()
        {
            // The HasExited check skips a server that a test already stopped.
            if (server != null && !server.HasExited) StopServer();
            // ToList copies the collection first, because disposing a form removes it from
            // OpenForms mid-loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
        }

        string Logged(string start)
        {
            // Waits up to 5 s for a matching line. Returns the first one, or null if none arrived.
            SpinWait.SpinUntil(() => { lock (log) return log.Exists(l => l.StartsWith(start)); }, 5000);
            lock (log) return log.FirstOrDefault(l => l.StartsWith(start));
        }

        IEnumerable<string> Titles() { return messages.Select(m => m.Split('|')[0]); }

        // Runs act, reading ("title|text") and closing each message that it shows.
        void Run(Action act)
        {
            // A WinForms timer ticks on this thread's message loop. It therefore fires inside the
            // modal loop that MessageBox.Show runs during act.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The box is found by its runtime type name. Its caption is Text, and its body
                // sits in the private field msgbox_text.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                messages.Add(box.Text + "|" + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            };
            timer.Start();
            // When act returns, every box it opened has already been closed.
            act();
            timer.Stop();
        }

        void Click(Form form, string name)
        {
            var link = (LinkLabel)form.Controls[name];
            // OnLinkClicked is protected, so reflection raises LinkClicked as a user click would,
            // passing the label's first link.
            Run(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
        }

        Form2 Start()
        {
            var login = new Form2();
            // Showing inside Run captures any message that the Load handler raises.
            Run(login.Show);
            return login;
        }

        [Fact]
        public void StartWithMatchingVersionKeepsTheLoginWindow()
        {
            // 0.09 equals the client's own version, so no update message appears.
            StartServer("--latest 0.09");
            Assert.True(Start().Visible);
            Assert.Empty(messages);
        }

        [Fact]
        public void StartWithServerStoppedShowsUnableToFind()
        {
            // With no server listening, the login window ends up disposed after a single error.
            Assert.True(Start().IsDisposed);
            Assert.Equal("ERROR|Unable to find the sever.\n\nEither the server is down or your internet is down.", messages.Single());
        }

        [Fact]
        public void LoginWithVerifiedAccountOpensMainWindow()
        {
            StartServer("--account sam@kod.test:secret");
            Form2 login = Start();
            login.tbxEmail.Text = "sam@kod.test";
            login.tbxPassword.Text = "secret";
            Click(login, "lnkLogin");
            Assert.Empty(messages);
            Assert.False(login.Visible);
            Assert.True(login.fMain.Visible);
            // The server logs the session ID it returned, which ties the reply to the value Form1
            // displays.
            Assert.NotNull(Logged("Login ['sam@kod.test', 'secret'] -> " + login.fMain.SessionID));
            Assert.Contains(login.fMain.SessionID, login.fMain.Controls["lblSession"].Text);
            login.fMain.Close();
            // Form1_FormClosed closes the login window too.
            Assert.True(login.IsDisposed);
        }

        [Fact]
        public void LoginAnswersShowTheirMessages()
        {
            StartServer("--account sam@kod.test:secret");
            Form2 login = Start();
            // The registered account is left unverified to reach that login answer.
            login.client.Register("new@kod.test", "pw");
            foreach (string account in new[] { "nobody@kod.test:secret", "sam@kod.test:wrong", "new@kod.test:pw", "sam@kod.test:secret" })
            {
                // The last attempt runs after StopServer, so its call fails.
                if (account == "sam@kod.test:secret") StopServer();
                login.tbxEmail.Text = account.Split(':')[0];
                login.tbxPassword.Text = account.Split(':')[1];
                Click(login, "lnkLogin");
            }
            // Unknown email, wrong password, unverified account and stopped server yield Error 1,
            // 2, 5 and 0.
            Assert.Equal(new[] { "Error 1", "Error 2", "Error 5", "Error 0" }, Titles());
            Assert.True(login.Visible);
            Assert.Null(login.fMain);
        }

        [Fact]
        public void InformationShowsTheVersion()
        {
            StartServer("");
            Click(Start(), "lnkInfo");
            Assert.StartsWith("Information|Version: 0.09\n\nCreator: Sam Rivers", messages.Single());
        }

        [Fact]
        public void GetHashGivesTheMd5Hex() { Assert.Equal("900150983CD24FB0D6963F7D28E17F72", new Form2().GetHash("abc")); }

        [Fact]
        public void CreateAccountThenVerifyAndLogIn()
        {
            StartServer("");
            Form2 login = Start();
            Click(login, "lnkRegister");
            Form3 register = login.fRegister;
            Assert.False(login.Visible);
            register.Controls["tbxEmail"].Text = "new@kod.test";
            // The password is still empty here, so this click shows "Error" without a server call.
            Click(register, "lnkCreate");
            register.Controls["tbxPassword"].Text = "pw";
            Click(register, "lnkCreate");
            Assert.Equal(new[] { "Error", "Account Created" }, Titles());
            Assert.True(register.IsDisposed);
            Assert.True(login.Visible);
            Assert.Equal("new@kod.test", login.tbxEmail.Text);
            // Fetching the URL from the server's log line verifies the account, which the later
            // login needs.
            new WebClient().DownloadString(Logged("verification link for new@kod.test: ").Split(' ').Last());
            // Exactly one Register reached the server, confirming the first click stopped
            // client-side.
            Assert.Single(log, l => l.StartsWith("Register"));
            login.tbxPassword.Text = "pw";
            Click(login, "lnkLogin");
            Assert.True(login.fMain.Visible);
        }

        [Fact]
        public void CreateAccountWithTakenEmailKeepsTheWindowUntilClosed()
        {
            StartServer("--account sam@kod.test:secret");
            Form2 login = Start();
            Click(login, "lnkRegister");
            login.fRegister.Controls["tbxEmail"].Text = "sam@kod.test";
            login.fRegister.Controls["tbxPassword"].Text = "other";
            Click(login.fRegister, "lnkCreate");
            Assert.StartsWith("Error 1|", messages.Single());
            // The error leaves the register window open. Only closing it shows the login window
            // again.
            Assert.False(login.Visible);
            login.fRegister.Close();
            Assert.True(login.Visible);
        }

        [Fact]
        public void DelayLabelShowsTheDelayToThePingHost()
        {
            StartServer("");
            Control label = Start().Controls["lblPing"];
            // DoEvents pumps messages so the label's update can arrive while spinning.
            SpinWait.SpinUntil(() => { Application.DoEvents(); return label.Text != "Delay:"; }, 5000);
            Assert.Matches(@"^Delay: [0-9.]+/s$", label.Text);
        }

        [Fact]
        public void UpdateDownloadsTheNewClient()
        {
            // The server advertises 0.1 and serves the test build's executable as the download.
            StartServer("--latest 0.1 --download \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kingdomofdeath.exe") + "\"");
            string before = Environment.CurrentDirectory;
            // The update works with files relative to the current directory, so it runs in a fresh
            // temp directory.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            try
            {
                File.WriteAllText("kingdomofdeath.exe", "");
                File.WriteAllText("temp kingdomofdeath.exe", "left from an earlier update");
                Start();
                // The message shows both versions, 0.09 and 0.1.
                Assert.Equal("Update|You do not have the correct client version.\n\nYour version: 0.09 Latest version: 0.1", messages.Single());
                // Afterwards the downloaded file and the older temp file must both exist.
                Assert.True(File.Exists("new kingdomofdeath.exe") && File.Exists("temp kingdomofdeath.exe"));
            }
            finally
            {
                // Removes the temp directory recursively, then restores the previous directory.
                Directory.Delete(Environment.CurrentDirectory, true);
                Environment.CurrentDirectory = before;
            }
        }
    }
}
