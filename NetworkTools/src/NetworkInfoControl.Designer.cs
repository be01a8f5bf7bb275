namespace NetworkTools {
	partial class NetworkInfoControl {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this._refresh = new System.Windows.Forms.Button();
			this._info = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// _refresh
			// 
			this._refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._refresh.Location = new System.Drawing.Point(612, 419);
			this._refresh.Name = "_refresh";
			this._refresh.Size = new System.Drawing.Size(75, 23);
			this._refresh.TabIndex = 0;
			this._refresh.Text = "Refresh";
			this._refresh.UseVisualStyleBackColor = true;
			this._refresh.Click += new System.EventHandler(this._refresh_Click);
			// 
			// _info
			// 
			this._info.Location = new System.Drawing.Point(3, 3);
			this._info.MinimumSize = new System.Drawing.Size(20, 20);
			this._info.Name = "_info";
			this._info.Size = new System.Drawing.Size(684, 410);
			this._info.TabIndex = 1;
			// 
			// NetworkInfoControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._info);
			this.Controls.Add(this._refresh);
			this.Name = "NetworkInfoControl";
			this.Size = new System.Drawing.Size(690, 445);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.NetworkInfoControl_Paint);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button _refresh;
		private System.Windows.Forms.WebBrowser _info;
	}
}
