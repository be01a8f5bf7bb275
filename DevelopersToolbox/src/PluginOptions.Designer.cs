namespace DevelopersToolbox
{
    partial class PluginOptions
    {
        private System.Windows.Forms.TreeView _pages;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._pages = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // _pages
            // 
            this._pages.CheckBoxes = true;
            this._pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pages.Location = new System.Drawing.Point(0, 0);
            this._pages.Name = "_pages";
            this._pages.Size = new System.Drawing.Size(504, 331);
            this._pages.TabIndex = 0;
            this._pages.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this._pages_AfterCheck);
            // 
            // PluginOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pages);
            this.Name = "PluginOptions";
            this.Size = new System.Drawing.Size(504, 331);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
