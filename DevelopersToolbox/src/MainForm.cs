using System;
using System.Windows.Forms;

namespace DevelopersToolbox
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            BuildPages();
        }

        /// <summary>
        /// One tab per selected page, holding a new instance of its control. Until a choice has
        /// been saved every page of every plugin found is shown; a saved page that no longer
        /// resolves is skipped.
        /// </summary>
        private void BuildPages()
        {
            foreach (TabPage tab in _tabs.TabPages)
            {
                tab.Dispose();
            }
            _tabs.TabPages.Clear();

            SelectedPluginPages selectedPages = Properties.Settings.Default.SelectedPluginPages;
            if (selectedPages == null)
            {
                foreach (IPlugin plugin in PluginLoader.Instance.GetPlugins())
                {
                    foreach (IPage page in plugin.Pages)
                    {
                        AddPage(page);
                    }
                }
                return;
            }

            foreach (SelectedPluginPage selectedPage in selectedPages)
            {
                IPage page = PluginLoader.Instance.GetPage(selectedPage.PluginAssemblyQualifiedName, selectedPage.PageGuid);
                if (page != null)
                {
                    AddPage(page);
                }
            }
        }

        private void AddPage(IPage page)
        {
            TabPage tab = new TabPage(page.Title);
            Control control = page.CreateControl();
            control.Dock = DockStyle.Fill;
            tab.Controls.Add(control);
            _tabs.TabPages.Add(tab);
        }

        private void _options_Click(object sender, EventArgs e)
        {
            using (OptionsDialog dialog = new OptionsDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    BuildPages();
                }
            }
        }

        /// <summary>
        /// Runs the current page when it is an IExecutableTool; on any other page it does nothing.
        /// </summary>
        private void _execute_Click(object sender, EventArgs e)
        {
            TabPage tab = _tabs.SelectedTab;
            if (tab != null)
            {
                IExecutableTool tool = tab.Controls[0] as IExecutableTool;
                if (tool != null)
                {
                    tool.Execute();
                }
            }
        }

        private void _exit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
