using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevelopersToolbox;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DevelopersToolbox.Tests
{
    /// <summary>
    /// Runs the tests from the program's folder and drives its controls as a user would.
    /// </summary>
    internal static class Toolbox
    {
        static Toolbox()
        {
            Environment.CurrentDirectory = typeof(Toolbox).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
                .First(a => a.Key == "ProgramDir").Value;
        }

        public static IPlugin[] Plugins()
        {
            return PluginLoader.Instance.GetPlugins();
        }

        /// <summary>
        /// A new control of the page with that title, as the main window creates it, shown in a
        /// window of its own.
        /// </summary>
        public static Control ShowPage(string title)
        {
            IPage page = Plugins().SelectMany(p => p.Pages).First(p => p.Title == title);
            Control control = page.CreateControl();
            Form form = new Form();
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(0, 0);
            form.ClientSize = control.Size;
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return root.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>
        /// Calls a control's protected method, as a key press, a mouse move or leaving a box
        /// would.
        /// </summary>
        public static void Call(Control control, string method, params object[] args)
        {
            control.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(control, args);
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        public static void Pump(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }
    }
}
