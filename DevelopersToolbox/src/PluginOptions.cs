using System;
using System.Windows.Forms;

namespace DevelopersToolbox
{
    /// <summary>
    /// Lists every plugin that PluginLoader finds, each with its pages and a check box per page.
    /// </summary>
    internal partial class PluginOptions : UserControl
    {
        public PluginOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the saved pages; until a choice has been saved every page is checked, as the
        /// main window then shows them all. A plugin's row is checked when all its pages are.
        /// </summary>
        public void Initialize(Properties.Settings settings)
        {
            SelectedPluginPages selectedPages = settings.SelectedPluginPages;
            _pages.Nodes.Clear();
            foreach (IPlugin plugin in PluginLoader.Instance.GetPlugins())
            {
                TreeNode pluginNode = _pages.Nodes.Add(plugin.Name);
                bool allChecked = true;
                foreach (IPage page in plugin.Pages)
                {
                    SelectedPluginPage pluginPage = new SelectedPluginPage();
                    pluginPage.PluginAssemblyQualifiedName = plugin.GetType().AssemblyQualifiedName;
                    pluginPage.PageGuid = page.Guid;

                    TreeNode pageNode = pluginNode.Nodes.Add(page.Title);
                    pageNode.Tag = pluginPage;
                    pageNode.Checked = (selectedPages == null) || IsSelected(selectedPages, pluginPage);
                    allChecked &= pageNode.Checked;
                }
                pluginNode.Checked = allChecked;
                pluginNode.Expand();
            }
        }

        /// <summary>
        /// Writes the checked pages back, in the order shown.
        /// </summary>
        public void UpdateSettingsWithValues(Properties.Settings settings)
        {
            SelectedPluginPages selectedPages = new SelectedPluginPages();
            foreach (TreeNode pluginNode in _pages.Nodes)
            {
                foreach (TreeNode pageNode in pluginNode.Nodes)
                {
                    if (pageNode.Checked)
                    {
                        selectedPages.Add((SelectedPluginPage)pageNode.Tag);
                    }
                }
            }
            settings.SelectedPluginPages = selectedPages;
        }

        /// <summary>
        /// A plugin's row checked or cleared by the user sets all its pages the same; rows set
        /// here by code raise no action, so this does not run again for them.
        /// </summary>
        private void _pages_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                foreach (TreeNode pageNode in e.Node.Nodes)
                {
                    pageNode.Checked = e.Node.Checked;
                }
            }
        }

        private static bool IsSelected(SelectedPluginPages selectedPages, SelectedPluginPage pluginPage)
        {
            foreach (SelectedPluginPage selectedPage in selectedPages)
            {
                if (selectedPage.PluginAssemblyQualifiedName == pluginPage.PluginAssemblyQualifiedName &&
                    selectedPage.PageGuid == pluginPage.PageGuid)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
