using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TEMPer232U;
using TEMPer232U.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TEMPer232U.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: clicks, typed text, answered message boxes
    /// and dialogs. Each test starts from the default settings and a fresh main window.
    /// </summary>
    public class Ui : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public readonly TEMPer2 Main;
        public readonly List<string> Messages = new List<string>();
        public readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "temper-test-" + Guid.NewGuid().ToString("N"));

        public Ui(Action setup = null)
        {
            Settings.Default.Reset();
            Settings.Default.sPath = Dir;
            System.IO.Directory.CreateDirectory(Dir);
            Sensor(20, 40);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            TEMPer2.set = TEMPer2.Cal = TEMPer2.color = TEMPer2.language = false;
            if (setup != null) setup();
            Main = new TEMPer2();
            Main.Show();
            // Readings are taken by Read(), one a call; the main-window test lets the timer take them.
            Timer.Enabled = false;
            Pump(() => false, 100);
        }

        public System.Windows.Forms.Timer Timer
        {
            get { return Get<System.Windows.Forms.Timer>(Main, "timer_read"); }
        }

        /// <summary>One tick of the main window's reading timer.</summary>
        public void Read()
        {
            Raise(Timer, "OnTick", EventArgs.Empty);
        }

        public string[] Log
        {
            get { return Main.richTextBox_log.Lines.Where(l => l != "").ToArray(); }
        }

        public void Dispose()
        {
            Main.Dispose();
            System.IO.Directory.Delete(Dir, true);
        }

        /// <summary>The reading the USB and serial stand-ins give from now on.</summary>
        public static void Sensor(double t, double h)
        {
            System.IO.File.WriteAllText(Environment.GetEnvironmentVariable("TEMPER_SENSOR"), t + " " + h);
        }

        public static void Pump(Func<bool> until, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>The control of that name anywhere in the window.</summary>
        public static T C<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        public static void Raise(object o, string method, EventArgs e)
        {
            o.GetType().GetMethod(method, Any, null, new[] { e.GetType() }, null).Invoke(o, new object[] { e });
        }

        public static void Click(Control c)
        {
            Raise(c, "OnClick", EventArgs.Empty);
        }

        /// <summary>Opens a child window from the main window's menu.</summary>
        public T Open<T>(string menu) where T : Form
        {
            Get<ToolStripMenuItem>(Main, menu).PerformClick();
            Pump(() => false, 100);
            return Main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Runs the action and closes each message box it shows, keeping its text.</summary>
        public void Answering(Action act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add(Get<string>(f, "msgbox_text"));
                    f.Close();
                }
            };
            timer.Start();
            act();
            Pump(() => false, 100);
            timer.Dispose();
        }

        /// <summary>Once the dialog shows, does what the user does in it, then presses the button.</summary>
        public static void Press(CommonDialog dialog, string button, Action first = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form form = Get<Form>(dialog, "form");
                if (form != null && form.Visible)
                {
                    timer.Dispose();
                    if (first != null) first();
                    Click(Get<Button>(dialog, button));
                }
            };
            timer.Start();
        }
    }
}
