/*
 * Options window that loads the application's default settings into the plugin options control
 * when it is built. On OK it copies the control's values back into those settings, saves them, and
 * closes with an OK result.
 */
using System;
using System.Windows.Forms;

namespace DevelopersToolbox
{
    public partial class OptionsDialog : Form
    {
        public OptionsDialog()
        {
            InitializeComponent();
            _pluginOptions.Initialize(Properties.Settings.Default);
        }

        private void _ok_Click(object sender, EventArgs e)
        {
            _pluginOptions.UpdateSettingsWithValues(Properties.Settings.Default);
            // Save runs after UpdateSettingsWithValues so that the values written to storage
            // include the edits made in the dialog.
            Properties.Settings.Default.Save();
            this.DialogResult = DialogResult.OK;
            Close();
        }

    }
}
