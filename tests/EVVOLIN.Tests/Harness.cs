/*
 * Builds a separate run of the program for each test in a new temp folder. The folder gets a
 * SQLite database made from schema.sql plus the test's seed, the Pth.ini and path.txt files, and
 * an optional python terminal process on a loopback host; Form1 is then created and shown. Tests
 * reach the form's private controls and handlers by reflection through Get, Set and Call, and read
 * the database with Query. A WinForms timer closes every modal window the program opens and keeps
 * its text in Boxes, so handlers that show a message box return instead of blocking. Test
 * parallelization is off for the assembly because each App changes the process's current directory
 * and an environment variable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVVOLIN.Tests
{
    /// <summary>
    /// One prepared working folder (path.txt, Pth.ini, a database made from schema.sql), the
    /// terminal stand-in on 127.0.0.2, and Form1 made and shown as Program.Main does.
    /// </summary>
    public class App : IDisposable
    {
        /// <summary>
        /// Folder holding EVVOLIN.csproj, found once by walking up from the test assembly's folder;
        /// schema.sql and the terminal script are read from here.
        /// </summary>
        public static readonly string Root = FindRoot();
        /// <summary>
        /// A fresh folder per App, so each test gets its own database and files.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "evvolin-" + Guid.NewGuid().ToString("N"));
        public Form1 Form;
        /// <summary>
        /// Text of each closed dialog in the order it was closed; tests look at the last entry or
        /// count the matches.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// Result given to each dialog that gets closed; OK lets confirmations such as the card
        /// delete in CardTests go ahead.
        /// </summary>
        public DialogResult Answer = DialogResult.OK;
        private Process terminal;
        private readonly StringBuilder terminalLog = new StringBuilder();
        private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();

        static string FindRoot()
        {
            string d = Path.GetDirectoryName(typeof(App).Assembly.Location);
            while (!File.Exists(Path.Combine(d, "EVVOLIN.csproj"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        /// <summary>
        /// The third line of pathTxt is the card number width, 13 by default, and ReportTests
        /// passes 5. The schema and the seed go to SQLite as one command text.
        /// </summary>
        public App(string seed = "", string pathTxt = "C:\\TERMINAL\\\nC:\\YEDEK\\\n13\n0\n\n", bool terminal = true, string ipler = null)
        {
            Directory.CreateDirectory(Dir);
            string db = Path.Combine(Dir, "evvolin.sdf");
            using (var c = new SqliteConnection("Data Source=" + db))
            {
                c.Open();
                using (var cmd = new SqliteCommand(File.ReadAllText(Path.Combine(Root, "schema.sql")) + seed, c)) cmd.ExecuteNonQuery();
            }
            // Pth.ini holds the database path. The current directory is switched to Dir before
            // Form1 is created, so relative file names resolve there.
            File.WriteAllText(Path.Combine(Dir, "Pth.ini"), db + "\n");
            File.WriteAllText(Path.Combine(Dir, "path.txt"), pathTxt);
            if (ipler != null) File.WriteAllText(Path.Combine(Dir, "ipler.txt"), ipler);
            if (terminal) StartTerminal();
            Environment.CurrentDirectory = Dir;
            // The discovery variable names the same host the terminal process is started on.
            Environment.SetEnvironmentVariable("EVVOLIN_DISCOVERY", "127.0.0.2");
            // The timer is started before Form1 is made, so dialogs shown while the form loads are
            // closed as well.
            closer.Interval = 100;
            closer.Tick += delegate { CloseDialogs(); };
            closer.Start();
            Form = new Form1();
            Form.Show();
            // Gives the form time to finish loading before the test touches it.
            Pump(300);
        }

        public void StartTerminal()
        {
            terminal = new Process();
            // Output is redirected so that each printed line lands in terminalLog, which the tests
            // search with Contains.
            terminal.StartInfo = new ProcessStartInfo("python3", Path.Combine(Root, "stubs", "terminal.py") + " --host 127.0.0.2")
            { UseShellExecute = false, RedirectStandardOutput = true };
            var ready = new ManualResetEventSlim();
            terminal.OutputDataReceived += (s, e) => { lock (terminalLog) terminalLog.AppendLine(e.Data); ready.Set(); };
            terminal.Start();
            terminal.BeginOutputReadLine();
            // Waits up to ten seconds for the first output line and fails the test if none
            // arrives.
            Assert.True(ready.Wait(10000), "terminal stand-in did not start");
        }

        public void StopTerminal()
        {
            if (terminal == null) return;
            // Kill on an exited process throws InvalidOperationException, which is ignored.
            // Nulling the field makes later calls do nothing, which matters because Dispose calls
            // this again.
            try { terminal.Kill(); terminal.WaitForExit(); } catch (InvalidOperationException) { }
            terminal = null;
        }

        public string TerminalLog { get { lock (terminalLog) return terminalLog.ToString(); } }

        /// <summary>Closes message boxes and dialogs the program opens, keeping their text.</summary>
        private void CloseDialogs()
        {
            // A copy of the list is walked because closing forms changes Application.OpenForms,
            // and only modal windows other than Form are handled. The program's message box keeps
            // its text in a private msgbox_text field, while other windows give their caption.
            // Setting DialogResult ends the modal loop, and since the timer also fires inside a
            // dialog's own message loop, a handler blocked on a dialog is released.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == Form || !f.Modal) continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Boxes.Add(text != null ? (string)text.GetValue(f) : f.Text);
                f.DialogResult = Answer;
            }
        }

        public static void Pump(int ms)
        {
            var sw = Stopwatch.StartNew();
            // Runs at least one round of DoEvents even for a zero wait, sleeping 10 ms between
            // rounds.
            do { Application.DoEvents(); Thread.Sleep(10); } while (sw.ElapsedMilliseconds < ms);
        }

        /// <summary>Pumps until the condition holds or the time is up.</summary>
        public static bool Until(Func<bool> cond, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!cond() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
            // Checks once more after the wait so the result reflects the final state.
            return cond();
        }

        public T Get<T>(string name)
        {
            // Fields are looked up by name on Form1; a wrong name fails with a null reference and
            // a wrong type fails the cast.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(Form, value);
        }

        public object Call(string name, params object[] args)
        {
            // Handlers are invoked directly by name, then a short pump lets the messages they
            // queued run before the test checks results.
            object r = typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, args);
            Pump(50);
            return r;
        }

        public TextBox Text(string name) { return Get<TextBox>(name); }
        public string Status { get { return Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text; } }

        /// <summary>
        /// These helpers pass Form as sender. KeyUp builds KeyEventArgs from the key code alone, so
        /// the box's Text must be set beforehand.
        /// </summary>
        public void Click(string handler) { Call(handler, Form, EventArgs.Empty); }
        public void KeyPress(string handler, char c) { Call(handler, Form, new KeyPressEventArgs(c)); }
        public void KeyUp(string handler, Keys k) { Call(handler, Form, new KeyEventArgs(k)); }
        /// <summary>
        /// Types a value and then sends a carriage return key press.
        /// </summary>
        public void Enter(string box, string value, string handler)
        {
            Text(box).Text = value;
            KeyPress(handler, '\r');
        }

        public List<object[]> Query(string sql)
        {
            var rows = new List<object[]>();
            using (var c = new SqliteConnection("Data Source=" + Path.Combine(Dir, "evvolin.sdf")))
            {
                c.Open();
                // Each query opens its own connection, so it reads what the form has written. It
                // is also used to run inserts, which return no rows, and integer columns come back
                // as long.
                using (var cmd = new SqliteCommand(sql, c))
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); rows.Add(row); }
            }
            return rows;
        }

        public void Dispose()
        {
            // The timer is stopped first so it does not act on a closing form. The UDP client
            // inside the form's GlobalUDP object is closed by reflection, and any failure along
            // that chain is ignored.
            closer.Stop();
            try { ((System.Net.Sockets.UdpClient)Get<object>("GlobalUDP").GetType().GetField("UDPClient").GetValue(Get<object>("GlobalUDP"))).Close(); }
            catch (Exception) { }
            Form.Close();
            Form.Dispose();
            Pump(50);
            StopTerminal();
            // The current directory goes back to Root before Dir is deleted; an IOException while
            // deleting is ignored and leaves the folder in place.
            Environment.CurrentDirectory = Root;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
