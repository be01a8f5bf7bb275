namespace NetworkTools {
	partial class PingControl {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && _thread != null) {
				Stop();
			}
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this._address = new System.Windows.Forms.TextBox();
			this._pingButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this._results = new System.Windows.Forms.RichTextBox();
			this._resultsGraph = new DevelopersToolbox.LineGraphControl();
			this.groupBox1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _address
			// 
			this._address.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this._address.Location = new System.Drawing.Point(3, 5);
			this._address.Name = "_address";
			this._address.Size = new System.Drawing.Size(374, 20);
			this._address.TabIndex = 0;
			this._address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._address_KeyPress);
			// 
			// _pingButton
			// 
			this._pingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._pingButton.Location = new System.Drawing.Point(383, 3);
			this._pingButton.Name = "_pingButton";
			this._pingButton.Size = new System.Drawing.Size(75, 23);
			this._pingButton.TabIndex = 1;
			this._pingButton.Text = "Ping";
			this._pingButton.UseVisualStyleBackColor = true;
			this._pingButton.Click += new System.EventHandler(this._pingButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.splitContainer1);
			this.groupBox1.Location = new System.Drawing.Point(3, 31);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(455, 365);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Results";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(6, 19);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this._results);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this._resultsGraph);
			this.splitContainer1.Size = new System.Drawing.Size(443, 340);
			this.splitContainer1.SplitterDistance = 170;
			this.splitContainer1.TabIndex = 4;
			// 
			// _results
			// 
			this._results.Dock = System.Windows.Forms.DockStyle.Fill;
			this._results.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._results.Location = new System.Drawing.Point(0, 0);
			this._results.Name = "_results";
			this._results.Size = new System.Drawing.Size(443, 170);
			this._results.TabIndex = 4;
			this._results.Text = "";
			// 
			// _resultsGraph
			// 
			this._resultsGraph.BackColor = System.Drawing.SystemColors.Window;
			this._resultsGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._resultsGraph.DataSets = new DevelopersToolbox.DataSet[0];
			this._resultsGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this._resultsGraph.Location = new System.Drawing.Point(0, 0);
			this._resultsGraph.Name = "_resultsGraph";
			this._resultsGraph.Size = new System.Drawing.Size(443, 166);
			this._resultsGraph.TabIndex = 0;
			// 
			// PingControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this._pingButton);
			this.Controls.Add(this._address);
			this.Name = "PingControl";
			this.Size = new System.Drawing.Size(461, 399);
			this.groupBox1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox _address;
		private System.Windows.Forms.Button _pingButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.RichTextBox _results;
		private DevelopersToolbox.LineGraphControl _resultsGraph;
	}
}
