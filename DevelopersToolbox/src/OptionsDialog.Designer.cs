namespace DevelopersToolbox
{
    partial class OptionsDialog
    {
        private System.Windows.Forms.TabControl _tabs;
        private System.Windows.Forms.TabPage _plugins;
        private System.Windows.Forms.Button _ok;
        private PluginOptions _pluginOptions;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
                
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._tabs = new System.Windows.Forms.TabControl();
            this._plugins = new System.Windows.Forms.TabPage();
            this._pluginOptions = new DevelopersToolbox.PluginOptions();
            this._ok = new System.Windows.Forms.Button();
            this._tabs.SuspendLayout();
            this._plugins.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabs
            // 
            this._tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabs.Controls.Add(this._plugins);
            this._tabs.Location = new System.Drawing.Point(12, 12);
            this._tabs.Name = "_tabs";
            this._tabs.SelectedIndex = 0;
            this._tabs.Size = new System.Drawing.Size(518, 363);
            this._tabs.TabIndex = 0;
            // 
            // _plugins
            // 
            this._plugins.Controls.Add(this._pluginOptions);
            this._plugins.Location = new System.Drawing.Point(4, 22);
            this._plugins.Name = "_plugins";
            this._plugins.Padding = new System.Windows.Forms.Padding(3);
            this._plugins.Size = new System.Drawing.Size(510, 337);
            this._plugins.TabIndex = 0;
            this._plugins.Text = "Plugins";
            this._plugins.UseVisualStyleBackColor = true;
            // 
            // _pluginOptions
            // 
            this._pluginOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pluginOptions.Location = new System.Drawing.Point(3, 3);
            this._pluginOptions.Name = "_pluginOptions";
            this._pluginOptions.Size = new System.Drawing.Size(504, 331);
            this._pluginOptions.TabIndex = 0;
            // 
            // _ok
            // 
            this._ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._ok.Location = new System.Drawing.Point(455, 381);
            this._ok.Name = "_ok";
            this._ok.Size = new System.Drawing.Size(75, 23);
            this._ok.TabIndex = 1;
            this._ok.Text = "OK";
            this._ok.UseVisualStyleBackColor = true;
            this._ok.Click += new System.EventHandler(this._ok_Click);
            // 
            // OptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 416);
            this.Controls.Add(this._ok);
            this.Controls.Add(this._tabs);
            this.Name = "OptionsDialog";
            this.Text = "Options";
            this._tabs.ResumeLayout(false);
            this._plugins.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
