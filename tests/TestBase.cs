/*
 * Gives every fixture a fresh program home and a way to drive the Windows Forms program without
 * running its message loop. SetUp copies the shipped settings and device files into a new
 * temporary folder and sets SBG_HOME to it; TearDown shuts the program down and deletes that
 * folder. Tests reach private handlers and fields by reflection through Get, Set and Call. A 50 ms
 * timer inspects open forms, so a button click that opens a modal dialog is answered while the
 * click is still running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Timer = System.Windows.Forms.Timer;

namespace BaseManager.Tests
{
    /// <summary>
    /// Each test gets its own SBG_HOME with the shipped settings and device files, and answers the
    /// program's modal dialogs from a timer: queued answers for forms, OK for message boxes.
    /// </summary>
    public abstract class TestBase
    {
        /// <summary>
        /// Reflection flags that reach private and static members as well as public ones; every
        /// lookup below uses them.
        /// </summary>
        private const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        protected string Home;
        protected Controller controller;
        protected frmMain main;
        protected readonly List<string> Messages = new List<string>();
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// Records when each modal form was first seen, so it is answered only once and can be
        /// closed after 15 seconds.
        /// </summary>
        private readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
        private Timer dialogTimer;

        [SetUp]
        public void CreateHome()
        {
            // Climbs from the test assembly's folder until it finds one containing stubs; that
            // folder's src/settings and stubs/devices are then copied.
            string root = Path.GetDirectoryName(typeof(TestBase).Assembly.Location);
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
            // A new GUID per test keeps homes apart, so files edited by one test never reach
            // another.
            Home = Path.Combine(Path.GetTempPath(), "bm-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Home, "settings"));
            Directory.CreateDirectory(Path.Combine(Home, "devices"));
            foreach (string file in Directory.GetFiles(Path.Combine(root, "src", "settings")))
                File.Copy(file, Path.Combine(Home, "settings", Path.GetFileName(file)));
            foreach (string file in Directory.GetFiles(Path.Combine(root, "stubs", "devices")))
                File.Copy(file, Path.Combine(Home, "devices", Path.GetFileName(file)));
            // Set before any test creates a Controller, so the program reads and writes only this
            // test's copies.
            Environment.SetEnvironmentVariable("SBG_HOME", Home);

            // Fields are reset because NUnit reuses one fixture instance for all of its tests.
            controller = null;
            Messages.Clear();
            answers.Clear();
            seen.Clear();
            // A Windows Forms timer ticks on the UI thread, including inside the message loop of a
            // modal dialog, which is when dialogs need answering.
            dialogTimer = new Timer { Interval = 50 };
            dialogTimer.Tick += AnswerDialogs;
            dialogTimer.Start();
        }

        [TearDown]
        public void CleanUp()
        {
            dialogTimer.Stop();
            // A started main window is closed and disposed; without one, the controller is
            // terminated directly.
            if (main != null && !main.IsDisposed) { main.Close(); main.Dispose(); }
            else if (main == null && controller != null) controller.Terminate();
            main = null;
            // Ctrl is released here in case a test ended while holding it.
            SetControlKey(false);
            Environment.SetEnvironmentVariable("SBG_HOME", null);
            // The recursive delete also removes whatever the program wrote, such as bm.log.
            Directory.Delete(Home, true);
        }

        /// <summary>Starts the program as Program.Main does, without its message loop.</summary>
        protected frmMain Start()
        {
            controller = new Controller();
            main = new frmMain(controller);
            main.Show();
            // Processes the messages that Show queued before the test continues.
            Application.DoEvents();
            return main;
        }

        /// <summary>One tick of the main window's info and LED timers.</summary>
        protected void Tick()
        {
            Call(main, "tmrInfo_Tick", null, EventArgs.Empty);
            Call(main, "tmrLed_Tick", null, EventArgs.Empty);
        }

        protected void PollRadio(int times)
        {
            // Each call is one tick of the controller's radio check, which is how tests step
            // through the modem search.
            for (int i = 0; i < times; i++) Call(controller, "tmrRadioConnectionCheck_Tick", null, EventArgs.Empty);
        }

        protected void Answer(Action<Form> answer)
        {
            // Answers are used in order, one for each modal form that is not a message box, so
            // they must be queued in the order the forms open.
            answers.Enqueue(answer);
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            // OpenForms is copied first because closing a form inside the loop changes that
            // collection.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Only visible modal forms are handled; the main window and forms opened with Show
                // are left alone.
                if (!form.Modal || !form.Visible) continue;
                if (seen.ContainsKey(form))
                {
                    if ((DateTime.Now - seen[form]).TotalSeconds > 15) form.Close(); // never hang on an unanswered dialog
                    continue;
                }
                // A form seen for the first time is stamped now; if it is not a message box and no
                // answer is queued, it stays open until the 15-second close.
                seen[form] = DateTime.Now;
                if (form is frmMessageBox)
                {
                    // The text is recorded before DialogResult is set, because setting it closes
                    // the modal form.
                    Messages.Add(Get<Label>(form, "lblMessage").Text);
                    form.DialogResult = DialogResult.OK;
                }
                else if (answers.Count > 0)
                {
                    Action<Form> answer = answers.Dequeue(); // run outside Tick, which does not fire again while it runs
                    form.BeginInvoke((MethodInvoker)(() => answer(form)));
                }
            }
        }

        protected static string[] Texts(params string[] keys)
        {
            // Maps resource keys to their texts, so tests can compare with what message boxes
            // show.
            return keys.Select(Controller.GetResourceString).ToArray();
        }

        protected void SetDevice(string file, string key, string value)
        {
            string path = Path.Combine(Home, "devices", file);
            // Removes any existing line for the key and appends the new one, so the key occurs
            // once and always at the end of the file.
            var lines = File.ReadAllLines(path).Where(l => !l.StartsWith(key + "=")).ToList();
            lines.Add(key + "=" + value);
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>Reads a file that the program may still hold open (bm.log).</summary>
        protected string Read(string folder, string file)
        {
            // FileShare.ReadWrite allows reading while the program still has the file open for
            // writing.
            using (var stream = new FileStream(Path.Combine(Home, folder, file), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(stream).ReadToEnd();
        }

        protected static T Get<T>(object target, string name)
        {
            // Fields are tried before properties; for a name that matches neither, GetProperty
            // returns null and the following call throws.
            FieldInfo field = target.GetType().GetField(name, ANY);
            if (field != null) return (T)field.GetValue(target);
            return (T)target.GetType().GetProperty(name, ANY).GetValue(target, null);
        }

        protected static void Set(object target, string name, object value)
        {
            // Handles fields only, such as the private timestamps tests backdate.
            target.GetType().GetField(name, ANY).SetValue(target, value);
        }

        protected static object Call(object target, string name, params object[] args)
        {
            // The method is found by name alone, so an overloaded name makes GetMethod throw, and
            // args must match the handler's parameters, usually a sender and EventArgs.
            return target.GetType().GetMethod(name, ANY).Invoke(target, args);
        }

        protected static void Click(object form, string button)
        {
            // PerformClick returns only after any modal dialog that the click opens has closed,
            // which is why answers are queued before clicking.
            Get<Button>(form, button).PerformClick();
        }

        protected static Color Led(PictureBox picture)
        {
            // Samples one pixel of the LED image and takes it as the LED's colour.
            return ((Bitmap)picture.Image).GetPixel(4, 4);
        }

        protected DataGridView Grid
        {
            get { return Get<DataGridView>(main, "dgvBasisStations"); }
        }

        protected List<string> Names
        {
            get { return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Name"].Value).ToList(); }
        }

        protected void Select(string name)
        {
            // Every row's Selected is set, so only rows with this name stay selected, and a name
            // that no row has clears the selection.
            foreach (DataGridViewRow row in Grid.Rows) row.Selected = (string)row.Cells["Name"].Value == name;
        }

        /// <summary>Holds the Ctrl key down as the X11 keyboard state that Control.ModifierKeys reads.</summary>
        protected static void SetControlKey(bool down)
        {
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", ANY).GetValue(null);
            // Until the backend has a Keyboard object, there is no key state to change.
            if (keyboard == null) return;
            Get<byte[]>(keyboard, "key_state_table")[0x11] = (byte)(down ? 0x80 : 0);
        }
    }
}
