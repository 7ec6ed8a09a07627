using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using WMPLib;

namespace GetUp.Tests
{
    /// <summary>
    /// Each test starts from an empty HKLM\SOFTWARE\GetUp and a winMAIN made as Program.Main makes it.
    /// </summary>
    public abstract class GetUpTest
    {
        protected winMAIN main;

        [SetUp]
        public void ClearRegistry()
        {
            // With false, a missing key raises no exception, so a first run on a clean machine
            // works too.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\GetUp", false);
        }

        [TearDown]
        public void CloseMain()
        {
            // Some tests never call Start, so main may be null.
            if (this.main != null)
            {
                this.main.Dispose();
                this.main = null;
            }
        }

        /// <summary>
        /// events alternates name and value. An odd count throws on events[i + 1]. The values are
        /// written before winMAIN is made so that it lists them when loaded.
        /// </summary>
        protected void Start(params string[] events)
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GetUp\Events");
            for (int i = 0; i < events.Length; i += 2)
            {
                key.SetValue(events[i], events[i + 1]);
            }
            this.main = new winMAIN();
            this.main.Show();
        }

        protected static object Call(object target, string method, params object[] args)
        {
            // Also reaches non-public handlers. An unknown name gives a null method and a
            // NullReferenceException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// Runs Program.Main as the program starts, with solo (whether the mutex was new) as given.
        /// </summary>
        protected static void RunMain(bool solo)
        {
            Type program = typeof(winMAIN).Assembly.GetType("GetUp.Program");
            FieldInfo field = program.GetField("solo", BindingFlags.Static | BindingFlags.NonPublic);
            field.SetValue(null, solo);
            try
            {
                program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            finally
            {
                // Reset to true so that a run with false does not carry over into later tests.
                field.SetValue(null, true);
            }
        }

        /// <summary>
        /// Runs action with the working directory set to folder, as when the program is started from there.
        /// </summary>
        protected static void InFolder(string folder, Action action)
        {
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                action();
            }
            finally
            {
                // Restored even when action throws.
                Environment.CurrentDirectory = current;
            }
        }

        protected static bool Playing(WindowsMediaPlayerClass player)
        {
            // Reads the non-public field named playing by reflection.
            return (bool)player.GetType().GetField("playing", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(player);
        }

        protected static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls as well. No match throws IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        protected ToolStripItem TrayItem(string name)
        {
            ToolStripItemCollection items = this.main.tray.ContextMenuStrip.Items;
            // Items not at the top level are looked up under tray_arm.
            return items[name] ?? ((ToolStripMenuItem)items["tray_arm"]).DropDownItems[name];
        }

        /// <summary>
        /// Runs action on the first shown form titled title, from a timer, so that a modal loop started next can be closed.
        /// </summary>
        protected static Timer WhenShown(string title, Action<Form> action)
        {
            Timer timer = new Timer();
            // Polls every 100 ms.
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form found = null;
                foreach (Form form in Application.OpenForms)
                {
                    // If several visible forms share the title, the last one wins.
                    if (form.Visible && form.Text == title)
                    {
                        found = form;
                    }
                }
                if (found != null)
                {
                    // Disposed before action so it runs only once, even when action starts a modal
                    // loop that keeps pumping timer ticks.
                    timer.Dispose();
                    action(found);
                }
            };
            timer.Start();
            return timer;
        }

        protected static string Today()
        {
            return DateTime.Now.ToString("dd.MM.yyyy");
        }
    }
}
