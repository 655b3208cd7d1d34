using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxEasyUILib;
using DALNETOR;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DALNETOR.Tests
{
    /// <summary>
    /// A test class that works the program through App; it stops the program after each test.
    /// </summary>
    public abstract class AppTests : IDisposable
    {
        protected AppTests()
        {
            // Before a test method touches the program's types, whose static fields hold paths.
            Assert.EndsWith("/", App.Folder);
        }

        public void Dispose()
        {
            App.Stop();
        }
    }

    /// <summary>
    /// Runs the program as a user starts it, Program.Main on its own UI thread, and works its
    /// windows from the test thread: clicks are posted, so a modal dialog that one opens can be
    /// answered.
    /// </summary>
    public static class App
    {
        public static readonly string Folder;
        private static Thread thread;
        private static Exception failure;

        /// <summary>
        /// The program builds its paths on a base folder that ends with a separator, as an exe's
        /// does; the test runner's domain gives its folder without one.
        /// </summary>
        static App()
        {
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain)
                .GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            Folder = AppDomain.CurrentDomain.BaseDirectory;
        }

        public static LoadMain Window { get { return DALNETOR.Main.mainUI; } }

        /// <summary>
        /// Starts the program on a fresh copy of the shipped engine state, or on the given state
        /// text, and waits for the home page.
        /// </summary>
        public static LoadMain Start(string engineXml = null, bool waitForHome = true, params string[] args)
        {
            string state = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid() + ".xml");
            if (engineXml == null) File.Copy(Folder + "engine.xml", state);
            else File.WriteAllText(state, engineXml);
            AxEasyUI.StateFile = state;
            AxEasyUI.RunMilliseconds = 600;
            DALNETOR.Main.mainUI = null;
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            failure = null;
            thread = new Thread(() =>
            {
                try { main.Invoke(null, new object[] { args }); }
                catch (Exception e) { failure = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Until(() => Window != null && Window.IsHandleCreated, false);
            if (waitForHome) Until(() => Find<Control>("link_CloneDrive") != null);
            return Window;
        }

        public static void Stop()
        {
            if (Window == null || !Window.IsHandleCreated) return;
            // Dialogs first, so that no handler that opened one goes on after the window is gone.
            Window.BeginInvoke(new Action(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Window).ToArray()) form.Close();
            }));
            Until(() => Application.OpenForms.Count == 1);
            Thread.Sleep(200);
            Window.BeginInvoke(new Action(Window.Close));
            thread.Join(10000);
        }

        public static T Get<T>(Func<T> read)
        {
            return (T)Window.Invoke(read);
        }

        public static void Do(Action action)
        {
            Window.Invoke(action);
        }

        /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
        public static void Until(Func<bool> condition, bool onUi = true, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Holds(condition, onUi))
            {
                if (failure != null) throw new InvalidOperationException("The program failed.", failure);
                if (DateTime.Now > end) throw new TimeoutException("The program did not get there in time.");
                Thread.Sleep(50);
            }
        }

        private static bool Holds(Func<bool> condition, bool onUi)
        {
            try
            {
                return onUi ? Get(condition) : condition();
            }
            catch (InvalidOperationException)
            {
                // The window's handle is made again while it starts.
                return false;
            }
        }

        private static IEnumerable<Control> Tree(Control root)
        {
            yield return root;
            foreach (Control child in root.Controls)
                foreach (Control c in Tree(child))
                    yield return c;
        }

        /// <summary>The visible control of that name in the open windows, newest window first; call on the UI thread.</summary>
        public static T Find<T>(string name) where T : Control
        {
            return Application.OpenForms.Cast<Form>().Reverse().SelectMany(Tree)
                .OfType<T>().FirstOrDefault(c => c.Name == name && c.Visible);
        }

        public static T Control<T>(string name) where T : Control
        {
            Until(() => Find<T>(name) != null);
            return Get(() => Find<T>(name));
        }

        public static T Form<T>() where T : Form
        {
            Until(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            return Get(() => Application.OpenForms.OfType<T>().First(f => f.Visible));
        }

        /// <summary>Clicks a control as a user does, without waiting for what the click opens.</summary>
        public static void Click(Control control)
        {
            Window.BeginInvoke(new Action(() =>
            {
                // A LinkLabel is a button control too, but PerformClick only follows a focused link.
                if (control is LinkLabel)
                    Raise(control, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(((LinkLabel)control).Links[0]));
                else if (control is IButtonControl) ((IButtonControl)control).PerformClick();
                else Raise(control, "OnClick", EventArgs.Empty);
            }));
        }

        public static void Click(string name)
        {
            Click(Control<Control>(name));
        }

        public static void Click(ToolStripItem item)
        {
            Window.BeginInvoke(new Action(item.PerformClick));
        }

        /// <summary>Raises a control's event through its On method; call on the UI thread.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>Answers the next message box and returns its text.</summary>
        public static string Answer(DialogResult answer)
        {
            CYMessageBox box = Form<CYMessageBox>();
            return Get(() =>
            {
                string text = Find<Label>("lbl_Text").Text;
                box.DialogResult = answer;
                return text;
            });
        }

        /// <summary>The text of the program's string file entry.</summary>
        public static string Text(int file, string id)
        {
            return ReadXmlSource.ReadNodeString(file, id);
        }

        /// <summary>The engine state shipped with the program, without its disks.</summary>
        public static string NoDisks()
        {
            return System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(Folder + "engine.xml"), "<Disk>.*?</Disk>", "",
                System.Text.RegularExpressions.RegexOptions.Singleline);
        }

        /// <summary>After the error's box is answered, the wizard page stays, with no box and no wait form.</summary>
        public static void ErrorShownOnce(string page)
        {
            Assert.Equal("No disk was found.", Answer(DialogResult.OK));
            Until(() => Application.OpenForms.Count == 1);
            Thread.Sleep(1500);
            Assert.Equal(1, Get(() => Application.OpenForms.Count));
            Control<Control>(page);
        }

        /// <summary>Waits until the disk selector of the open wizard page has its disks.</summary>
        public static ListBox Disks()
        {
            ListBox source = Control<ListBox>("lst_Source");
            Until(() => source.Items.Count > 0 && !Application.OpenForms.OfType<MessageForms.MessageLoadFormWait>().Any());
            return source;
        }

        /// <summary>Waits until the progress page reports the run done.</summary>
        public static void RunEnds()
        {
            Label percent = Control<Label>("lbl_Percent");
            Until(() => percent.Text == Text(1, "Clone_Progress_Done"));
        }

        /// <summary>The texts of the engine state's nodes at that path.</summary>
        public static string[] Engine(string xpath)
        {
            // Read as the engine reads it, not while it writes.
            System.Xml.XmlDocument state = AxEasyUI.LoadState();
            return state.DocumentElement.SelectNodes(xpath).Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToArray();
        }

        /// <summary>The job buttons of the left list, top to bottom.</summary>
        public static string[] Jobs()
        {
            return Get(() => Tree(Window).Where(c => c.Name == "Btn_Item").OrderBy(c => c.Top).Select(c => c.Text).ToArray());
        }
    }
}
