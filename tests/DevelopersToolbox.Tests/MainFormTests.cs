/*
 * Starts MainForm to test which plugin pages it shows, the Options dialog, and F5. The app's
 * Settings are reached by reflection. The constructor keeps the saved page choice and Dispose
 * restores and saves it, since the Options test saves a new choice that would otherwise carry over
 * to later starts.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevelopersToolbox;
using Xunit;

namespace DevelopersToolbox.Tests
{
    /// <summary>
    /// The program's start, Options and Execute. Each test puts the saved choice of pages back
    /// as it found it.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private static readonly Type SettingsType = typeof(MainForm).Assembly.GetType("DevelopersToolbox.Properties.Settings");
        private static readonly object Settings = SettingsType.GetProperty("Default").GetValue(null);
        private readonly SelectedPluginPages _saved;

        public MainFormTests()
        {
            Toolbox.Plugins();
            _saved = SelectedPages;
        }

        public void Dispose()
        {
            SelectedPages = _saved;
            // Save writes the restored choice back, so what Options saved does not outlast the
            // test.
            SettingsType.GetMethod("Save").Invoke(Settings, null);
        }

        private static SelectedPluginPages SelectedPages
        {
            get { return (SelectedPluginPages)SettingsType.GetProperty("SelectedPluginPages").GetValue(Settings); }
            set { SettingsType.GetProperty("SelectedPluginPages").SetValue(Settings, value); }
        }

        private static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            // DoEvents lets the form finish showing and building its tabs before the test looks at
            // them.
            Application.DoEvents();
            return form;
        }

        private static string[] Titles(MainForm form)
        {
            // An ordinal sort puts "ASCII Chart" before "Alarm Clock", since 'S' (0x53) sorts
            // before 'l' (0x6C).
            return Toolbox.Find<TabControl>(form, "_tabs").TabPages.Cast<TabPage>().Select(t => t.Text).OrderBy(t => t, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void StartShowsEveryPageOfEveryPluginUntilAChoiceIsSaved()
        {
            // A null choice means nothing is saved, so every page shows.
            SelectedPages = null;
            MainForm form = Start();

            Assert.Equal("Developer's Toolbox", form.Text);
            Assert.Equal(new[] { "ASCII Chart", "Alarm Clock", "Binary Conversion", "Colors", "Encoding", "Network Info", "Ping", "Stop Watch",
                "Template", "Time Conversion", "XML Format", "XPath", "XSL" }, Titles(form));
            form.Close();
        }

        [Fact]
        public void OptionsLeavesOnlyTheCheckedPagesAPluginsRowSetsItsPagesAndTheyShowAgainAfterARestart()
        {
            SelectedPages = null;
            MainForm form = Start();
            // The Options click below blocks while its dialog is open, so the answer runs from
            // Application.Idle inside that dialog's loop. It waits until the dialog is visible,
            // then unhooks itself so it acts only once.
            EventHandler answer = null;
            answer = delegate
            {
                OptionsDialog dialog = Application.OpenForms.OfType<OptionsDialog>().FirstOrDefault();
                if (dialog == null || !dialog.Visible)
                {
                    return;
                }
                Application.Idle -= answer;
                TreeView pages = Toolbox.Find<TreeView>(dialog, "_pages");
                // Every plugin node and every page node starts checked.
                Assert.All(pages.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(new[] { n })), n => Assert.True(n.Checked));
                foreach (TreeNode page in pages.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()))
                {
                    page.Checked = page.Text == "Ping" || page.Text == "XSL" || page.Text == "Network Info";
                }
                TreeNode network = pages.Nodes.Cast<TreeNode>().Single(n => n.Text == "Network Tools");
                pages.SelectedNode = network;
                // Space on the Network Tools row unchecks it and all its pages, so Ping and
                // Network Info go and only XSL stays.
                Toolbox.Call(pages, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Assert.False(network.Checked);
                Assert.All(network.Nodes.Cast<TreeNode>(), n => Assert.False(n.Checked));
                Toolbox.Click(dialog, "_ok");
            };
            Application.Idle += answer;

            ((ToolStripMenuItem)form.MainMenuStrip.Items["_file"]).DropDownItems["_options"].PerformClick();

            Assert.Equal(new[] { "XSL" }, Titles(form));
            form.Close();
            // Reload rereads the stored settings, so the second start shows the saved choice
            // rather than the one held in memory.
            SettingsType.GetMethod("Reload").Invoke(Settings, null);
            form = Start();
            Assert.Equal(new[] { "XSL" }, Titles(form));
            form.Close();
        }

        [Fact]
        public void F5RunsTheCurrentPageOnlyWhenItIsAnExecutableTool()
        {
            SelectedPages = null;
            MainForm form = Start();
            TabControl tabs = Toolbox.Find<TabControl>(form, "_tabs");
            MethodInfo processCmdKey = typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
            // 0x0100 is WM_KEYDOWN, here carrying F5.
            Message message = Message.Create(form.Handle, 0x0100, (IntPtr)Keys.F5, IntPtr.Zero);

            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Text == "XML Format");
            Toolbox.Find<RadioButton>(tabs.SelectedTab, "_sourceSelectXml").Checked = true;
            Toolbox.Find<RichTextBox>(tabs.SelectedTab, "_sourceXml").Text = "<a><b/></a>";
            // ProcessCmdKey returns true when F5 is handled. On the XML Format page it formats the
            // source, indenting <b /> by two spaces.
            Assert.True((bool)processCmdKey.Invoke(form, new object[] { message, Keys.F5 }));
            Assert.Contains("  <b />", Toolbox.Find<RichTextBox>(tabs.SelectedTab, "_formattedXml").Text);

            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Text == "Stop Watch");
            // Stop Watch is not an executable tool, so F5 leaves its event list empty.
            processCmdKey.Invoke(form, new object[] { message, Keys.F5 });
            Assert.Empty(Toolbox.Find<ListBox>(tabs.SelectedTab, "_events").Items);
            form.Close();
        }
    }
}
