using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DraleNor.Admin.Tests
{
    /// <summary>
    /// Drives the program's forms as a person would: on a UI thread of its own, clicking buttons and
    /// answering message boxes (Yes, unless a test says otherwise), with the texts they showed kept.
    /// </summary>
    internal static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;
        private static readonly List<(Type type, Action<Form> action)> Scripts = new List<(Type, Action<Form>)>();

        // Mono's Windows Forms posts every continuation to the first thread that used it, so all the
        // tests share one UI thread, which pumps messages while it waits for work.
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        private static Exception _uiError;

        static Ui()
        {
            Directory.CreateDirectory(Readers.Folder);
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                Application.ThreadException += (s, e) => _uiError = _uiError ?? e.Exception;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Tick();
                timer.Start();
                while (true)
                {
                    if (Work.TryTake(out var work, 20)) work();
                    else Application.DoEvents();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs the test's body on the UI thread; a failure in a script or in a form's event handler
        /// fails the test too.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            Messages.Clear();
            Scripts.Clear();
            Answer = DialogResult.Yes;
            _uiError = null;
            Work.Add(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                    form.Dispose();
                }
                done.Set();
            });
            if (!done.Wait(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("The test's forms are still busy. Messages: " + string.Join(" | ", Messages));
            error = _uiError ?? error;
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Runs the action once, as soon as a form of type T is open (a modal one included).
        /// </summary>
        public static void When<T>(Action<T> action) where T : Form
        {
            Scripts.Add((typeof(T), form => action((T)form)));
        }

        private static void Tick()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    if (!form.Visible) continue;
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.DialogResult = Answer;
                    continue;
                }
                var script = Scripts.FirstOrDefault(s => s.type.IsInstanceOfType(form));
                if (script.action != null && form.Visible)
                {
                    // Posted, so that message boxes are still answered while the script runs.
                    Scripts.Remove(script);
                    form.BeginInvoke(new Action(() =>
                    {
                        try { script.action(form); }
                        catch (Exception ex)
                        {
                            _uiError = _uiError ?? ex;
                            form.Close();
                        }
                    }));
                }
            }
        }

        public static void WaitFor(Func<bool> condition, string what, int timeoutMs = 20000)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > until) throw new TimeoutException("Timed out waiting for " + what + ". Messages: " + string.Join(" | ", Messages));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void WaitForMessage(string text) => WaitFor(() => Messages.Any(m => m.Contains(text)), "message '" + text + "'");

        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        public static void Click(Control root, string button) => Find<Button>(root, button).PerformClick();

        public static void Type(Control root, string textBox, string text) => Find<Control>(root, textBox).Text = text;

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Logs in through the login window with the seeded administrator and gives the main window.
        /// </summary>
        public static MainForm LogIn(LoginForm login = null)
        {
            login = login ?? Show(new LoginForm());
            Type(login, "UsernameTextBox", "admin");
            Type(login, "PasswordTextBox", "admin");
            Click(login, "LoginBtn");
            return Application.OpenForms.OfType<MainForm>().Single();
        }

        public static void PressEnter(Control control) =>
            control.GetType().GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(Keys.Enter) });

        /// <summary>
        /// Saves the gateway stand-in's address and key as the program's API settings.
        /// </summary>
        public static void UseGateway(StandIn gateway, string key = StandIn.GatewayKey) =>
            Logic.APILogic.Instance.Save(new Model.API { UrlGateway = "localhost:" + gateway.Port, ApiKey = key });

        public static DataGridView Grid(Control root, string name) => Find<DataGridView>(root, name);

        public static List<string> Column(DataGridView grid, string column) =>
            grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[column].FormattedValue)).ToList();

        public static void Select(DataGridView grid, string column, string value)
        {
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].FormattedValue) == value);
            grid.CurrentCell = row.Cells[column];
            row.Selected = true;
        }
    }

    /// <summary>
    /// The program's own database, emptied and prepared again by the program for each test.
    /// </summary>
    internal static class Db
    {
        public static void Reset()
        {
            using (var cnx = new SQLiteConnection(ConfigurationManager.ConnectionStrings["cadena"].ConnectionString))
            {
                cnx.Open();
                foreach (var table in new[] { "Api", "CompanyData", "ControllerRele", "FaceReader", "UserAdmin", "User" })
                    new SQLiteCommand("DROP TABLE IF EXISTS " + table, cnx).ExecuteNonQuery();
            }
            Program.PrepareDatabase();
        }
    }

    /// <summary>
    /// A stand-in program started for one test: the gateway API or the face reader device.
    /// </summary>
    internal class StandIn : IDisposable
    {
        public static readonly string Root = FindRoot();
        private readonly Process _process;
        public int Port { get; }

        private StandIn(string file, string arguments)
        {
            _process = Process.Start(new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            string first = _process.StandardOutput.ReadLine() ?? throw new InvalidOperationException(file + " did not start");
            Port = int.Parse(first.Substring(first.LastIndexOf(':') + 1));
        }

        public const string GatewayKey = "clave-pruebas";

        public static StandIn Gateway() =>
            new StandIn("python3", $"\"{Path.Combine(Root, "stubs", "gateway", "gateway.py")}\" --port 0 --key {GatewayKey}");

        public static StandIn FaceReader(int commKey = 0) =>
            new StandIn("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FaceReaderDevice.exe")}\" --port 0 --key {commKey}");

        /// <summary>
        /// A command on the face reader device's console, and its answer.
        /// </summary>
        public string Command(string line)
        {
            _process.StandardInput.WriteLine(line);
            return _process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit();
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
            return dir.FullName;
        }
    }

    /// <summary>
    /// A turnstile relay on a serial line: the controller's port is one end of a socat pseudo-terminal
    /// pair, and the frames are read at the other.
    /// </summary>
    internal class Relay : IDisposable
    {
        private readonly Process _socat;
        private readonly SerialPort _peer;
        private readonly List<byte> _received = new List<byte>();
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "relay-" + Guid.NewGuid().ToString("N"));
        public string Port { get; }

        public Relay()
        {
            Directory.CreateDirectory(_folder);
            Port = Path.Combine(_folder, "controller");
            string peer = Path.Combine(_folder, "relay");
            _socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={Port} pty,raw,echo=0,link={peer}") { UseShellExecute = false });
            var until = DateTime.Now.AddSeconds(5);
            while (!(File.Exists(Port) && File.Exists(peer)) && DateTime.Now < until) Thread.Sleep(20);
            _peer = new SerialPort(peer, 9600) { ReadTimeout = 200 };
            _peer.Open();
        }

        /// <summary>
        /// The bytes that reached the relay so far.
        /// </summary>
        public string Received()
        {
            try
            {
                while (true) _received.Add((byte)_peer.ReadByte());
            }
            catch (TimeoutException) { }
            return BitConverter.ToString(_received.ToArray());
        }

        public const string OpenThenClose = "A0-01-01-A2-A0-01-00-A1";

        public void Dispose()
        {
            _peer.Close();
            _socat.Kill();
            _socat.WaitForExit();
            Directory.Delete(_folder, true);
        }
    }

    /// <summary>
    /// The fingerprint readers of the stand-in SDK: one folder each, in a folder of the test run.
    /// </summary>
    internal static class Readers
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "readers-" + Guid.NewGuid().ToString("N"));

        static Readers()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("DPFP_READERS", Folder);
        }

        public static void Touch(string serial, byte[] finger)
        {
            string reader = Path.Combine(DPFP.Capture.Capture.ReadersFolder, serial);
            Directory.CreateDirectory(reader);
            string file = Path.Combine(DPFP.Capture.Capture.ReadersFolder, Guid.NewGuid().ToString("N"));
            File.WriteAllBytes(file, finger);
            File.Move(file, Path.Combine(reader, Path.GetFileName(file)));
        }

        /// <summary>
        /// Touches the reader and waits, pumping the UI, until the touch is taken.
        /// </summary>
        public static void TouchAndWait(string serial, byte[] finger)
        {
            Touch(serial, finger);
            string reader = Path.Combine(DPFP.Capture.Capture.ReadersFolder, serial);
            Ui.WaitFor(() => Directory.GetFiles(reader).Length == 0, "the reader to take the touch");
        }

        /// <summary>
        /// The template that the reader's enrollment makes of this finger.
        /// </summary>
        public static string TemplateOf(byte[] finger)
        {
            var features = new DPFP.FeatureSet();
            var feedback = DPFP.Capture.CaptureFeedback.None;
            new DPFP.Processing.FeatureExtraction().CreateFeatureSet(new DPFP.Sample(finger), DPFP.Processing.DataPurpose.Enrollment, ref feedback, ref features);
            var enrollment = new DPFP.Processing.Enrollment();
            while (enrollment.TemplateStatus == DPFP.Processing.Enrollment.Status.Insufficient) enrollment.AddFeatures(features);
            return Convert.ToBase64String(enrollment.Template.Bytes);
        }

        public static byte[] Finger(int seed) => Enumerable.Range(0, 256).Select(i => (byte)(i * seed + seed)).ToArray();
    }
}
