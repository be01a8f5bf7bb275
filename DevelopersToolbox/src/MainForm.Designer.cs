namespace DevelopersToolbox
{
    partial class MainForm
    {
        private System.Windows.Forms.MenuStrip _menu;
        private System.Windows.Forms.ToolStripMenuItem _file;
        private System.Windows.Forms.ToolStripMenuItem _options;
        private System.Windows.Forms.ToolStripMenuItem _execute;
        private System.Windows.Forms.ToolStripSeparator _fileSeparator;
        private System.Windows.Forms.ToolStripMenuItem _exit;
        private System.Windows.Forms.TabControl _tabs;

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
            this._menu = new System.Windows.Forms.MenuStrip();
            this._file = new System.Windows.Forms.ToolStripMenuItem();
            this._options = new System.Windows.Forms.ToolStripMenuItem();
            this._execute = new System.Windows.Forms.ToolStripMenuItem();
            this._fileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this._exit = new System.Windows.Forms.ToolStripMenuItem();
            this._tabs = new System.Windows.Forms.TabControl();
            this._menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _menu
            // 
            this._menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._file});
            this._menu.Location = new System.Drawing.Point(0, 0);
            this._menu.Name = "_menu";
            this._menu.Size = new System.Drawing.Size(700, 24);
            this._menu.TabIndex = 0;
            // 
            // _file
            // 
            this._file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._options,
            this._execute,
            this._fileSeparator,
            this._exit});
            this._file.Name = "_file";
            this._file.Size = new System.Drawing.Size(37, 20);
            this._file.Text = "&File";
            // 
            // _options
            // 
            this._options.Name = "_options";
            this._options.Size = new System.Drawing.Size(152, 22);
            this._options.Text = "&Options...";
            this._options.Click += new System.EventHandler(this._options_Click);
            // 
            // _execute
            // 
            this._execute.Name = "_execute";
            this._execute.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this._execute.Size = new System.Drawing.Size(152, 22);
            this._execute.Text = "&Execute";
            this._execute.Click += new System.EventHandler(this._execute_Click);
            // 
            // _fileSeparator
            // 
            this._fileSeparator.Name = "_fileSeparator";
            this._fileSeparator.Size = new System.Drawing.Size(149, 6);
            // 
            // _exit
            // 
            this._exit.Name = "_exit";
            this._exit.Size = new System.Drawing.Size(152, 22);
            this._exit.Text = "E&xit";
            this._exit.Click += new System.EventHandler(this._exit_Click);
            // 
            // _tabs
            // 
            this._tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabs.Location = new System.Drawing.Point(0, 24);
            this._tabs.Name = "_tabs";
            this._tabs.SelectedIndex = 0;
            this._tabs.Size = new System.Drawing.Size(700, 536);
            this._tabs.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 560);
            this.Controls.Add(this._tabs);
            this.Controls.Add(this._menu);
            this.MainMenuStrip = this._menu;
            this.Name = "MainForm";
            this.Text = "Developer's Toolbox";
            this._menu.ResumeLayout(false);
            this._menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
