namespace ColorTools
{
    public partial class ColorControl
    {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorControl));
			System.Windows.Forms.Label label1;
			System.Windows.Forms.Label label2;
			System.Windows.Forms.Label label3;
			System.Windows.Forms.Label label4;
			System.Windows.Forms.Label label5;
			System.Windows.Forms.Label label6;
			System.Windows.Forms.Label label7;
			System.Windows.Forms.GroupBox groupBox1;
			System.Windows.Forms.GroupBox groupBox2;
			System.Windows.Forms.Label label8;
			System.Windows.Forms.GroupBox groupBox3;
			this._lumMap = new DevelopersToolbox.WindowsControls.LumMapControl();
			this._hueSatMap = new DevelopersToolbox.WindowsControls.HueSatMapControl();
			this._green = new System.Windows.Forms.NumericUpDown();
			this._blue = new System.Windows.Forms.NumericUpDown();
			this._hue = new System.Windows.Forms.NumericUpDown();
			this._sat = new System.Windows.Forms.NumericUpDown();
			this._lum = new System.Windows.Forms.NumericUpDown();
			this._red = new System.Windows.Forms.NumericUpDown();
			this._colorPreview = new System.Windows.Forms.PictureBox();
			this._html = new System.Windows.Forms.TextBox();
			this._dragMe = new System.Windows.Forms.PictureBox();
			this._colorFinder = new ColorTools.ZoomControl();
			this._colorTheory6 = new System.Windows.Forms.TextBox();
			this._colorTheory3 = new System.Windows.Forms.TextBox();
			this._colorTheory2 = new System.Windows.Forms.TextBox();
			this._colorTheory5 = new System.Windows.Forms.TextBox();
			this._colorTheory1 = new System.Windows.Forms.TextBox();
			this._colorTheoryType = new System.Windows.Forms.ComboBox();
			this._colorTheory4 = new System.Windows.Forms.TextBox();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			groupBox1 = new System.Windows.Forms.GroupBox();
			groupBox2 = new System.Windows.Forms.GroupBox();
			label8 = new System.Windows.Forms.Label();
			groupBox3 = new System.Windows.Forms.GroupBox();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._green)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._blue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._sat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._red)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._colorPreview)).BeginInit();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dragMe)).BeginInit();
			groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(14, 21);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(30, 13);
			label1.TabIndex = 0;
			label1.Text = "Red:";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(4, 99);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(40, 13);
			label2.TabIndex = 2;
			label2.Text = "HTML:";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(106, 73);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(30, 13);
			label3.TabIndex = 3;
			label3.Text = "Lum:";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(110, 47);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(26, 13);
			label4.TabIndex = 4;
			label4.Text = "Sat:";
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(106, 21);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(30, 13);
			label5.TabIndex = 5;
			label5.Text = "Hue:";
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(13, 73);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(31, 13);
			label6.TabIndex = 6;
			label6.Text = "Blue:";
			label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(5, 47);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(39, 13);
			label7.TabIndex = 7;
			label7.Text = "Green:";
			label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(this._lumMap);
			groupBox1.Controls.Add(this._hueSatMap);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(this._green);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(this._blue);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(this._hue);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(this._sat);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(this._lum);
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(this._red);
			groupBox1.Controls.Add(label7);
			groupBox1.Controls.Add(this._colorPreview);
			groupBox1.Controls.Add(this._html);
			groupBox1.Location = new System.Drawing.Point(3, 3);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(407, 217);
			groupBox1.TabIndex = 24;
			groupBox1.TabStop = false;
			groupBox1.Text = "Color Picker";
			// 
			// _lumMap
			// 
			this._lumMap.Location = new System.Drawing.Point(374, 14);
			this._lumMap.Lum = 0;
			this._lumMap.MaximumSize = new System.Drawing.Size(26, 197);
			this._lumMap.MinimumSize = new System.Drawing.Size(26, 197);
			this._lumMap.Name = "_lumMap";
			this._lumMap.Size = new System.Drawing.Size(26, 197);
			this._lumMap.TabIndex = 25;
			this._lumMap.LumChange += new System.EventHandler<DevelopersToolbox.WindowsControls.LumChangeEventArgs>(this._lumMap_LumChange);
			// 
			// _hueSatMap
			// 
			this._hueSatMap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_hueSatMap.BackgroundImage")));
			this._hueSatMap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._hueSatMap.Hue = 0;
			this._hueSatMap.Location = new System.Drawing.Point(193, 19);
			this._hueSatMap.MaximumSize = new System.Drawing.Size(175, 187);
			this._hueSatMap.MinimumSize = new System.Drawing.Size(175, 187);
			this._hueSatMap.Name = "_hueSatMap";
			this._hueSatMap.Sat = 0;
			this._hueSatMap.Size = new System.Drawing.Size(175, 187);
			this._hueSatMap.TabIndex = 24;
			this._hueSatMap.HueSatChange += new System.EventHandler<DevelopersToolbox.WindowsControls.HueSatChangeArgs>(this._hueSatMap_HueSatChange);
			// 
			// _green
			// 
			this._green.Location = new System.Drawing.Point(50, 44);
			this._green.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this._green.Name = "_green";
			this._green.Size = new System.Drawing.Size(50, 20);
			this._green.TabIndex = 1;
			this._green.ValueChanged += new System.EventHandler(this._green_TextChanged);
			// 
			// _blue
			// 
			this._blue.Location = new System.Drawing.Point(50, 70);
			this._blue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this._blue.Name = "_blue";
			this._blue.Size = new System.Drawing.Size(50, 20);
			this._blue.TabIndex = 2;
			this._blue.ValueChanged += new System.EventHandler(this._blue_TextChanged);
			// 
			// _hue
			// 
			this._hue.Location = new System.Drawing.Point(137, 19);
			this._hue.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
			this._hue.Name = "_hue";
			this._hue.Size = new System.Drawing.Size(50, 20);
			this._hue.TabIndex = 3;
			this._hue.ValueChanged += new System.EventHandler(this._hue_TextChanged);
			// 
			// _sat
			// 
			this._sat.Location = new System.Drawing.Point(137, 44);
			this._sat.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
			this._sat.Name = "_sat";
			this._sat.Size = new System.Drawing.Size(50, 20);
			this._sat.TabIndex = 4;
			this._sat.ValueChanged += new System.EventHandler(this._sat_TextChanged);
			// 
			// _lum
			// 
			this._lum.Location = new System.Drawing.Point(137, 70);
			this._lum.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
			this._lum.Name = "_lum";
			this._lum.Size = new System.Drawing.Size(50, 20);
			this._lum.TabIndex = 5;
			this._lum.ValueChanged += new System.EventHandler(this._lum_TextChanged);
			// 
			// _red
			// 
			this._red.Location = new System.Drawing.Point(50, 19);
			this._red.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this._red.Name = "_red";
			this._red.Size = new System.Drawing.Size(50, 20);
			this._red.TabIndex = 0;
			this._red.ValueChanged += new System.EventHandler(this._red_TextChanged);
			// 
			// _colorPreview
			// 
			this._colorPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._colorPreview.Location = new System.Drawing.Point(50, 122);
			this._colorPreview.Name = "_colorPreview";
			this._colorPreview.Size = new System.Drawing.Size(50, 50);
			this._colorPreview.TabIndex = 16;
			this._colorPreview.TabStop = false;
			this._colorPreview.Paint += new System.Windows.Forms.PaintEventHandler(this._colorPreview_Paint);
			// 
			// _html
			// 
			this._html.Location = new System.Drawing.Point(50, 96);
			this._html.Name = "_html";
			this._html.Size = new System.Drawing.Size(137, 20);
			this._html.TabIndex = 6;
			this._html.Text = "#000000";
			this._html.TextChanged += new System.EventHandler(this._html_TextChanged);
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(this._dragMe);
			groupBox2.Controls.Add(label8);
			groupBox2.Controls.Add(this._colorFinder);
			groupBox2.Location = new System.Drawing.Point(3, 226);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(221, 178);
			groupBox2.TabIndex = 25;
			groupBox2.TabStop = false;
			groupBox2.Text = "Color Finder";
			// 
			// _dragMe
			// 
			this._dragMe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._dragMe.Image = global::ColorTools.Properties.Resources.BullsEye;
			this._dragMe.InitialImage = global::ColorTools.Properties.Resources.BullsEye;
			this._dragMe.Location = new System.Drawing.Point(169, 19);
			this._dragMe.MaximumSize = new System.Drawing.Size(35, 35);
			this._dragMe.MinimumSize = new System.Drawing.Size(35, 35);
			this._dragMe.Name = "_dragMe";
			this._dragMe.Size = new System.Drawing.Size(35, 35);
			this._dragMe.TabIndex = 4;
			this._dragMe.TabStop = false;
			this._dragMe.MouseMove += new System.Windows.Forms.MouseEventHandler(this._dragMe_MouseMove);
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(162, 57);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(48, 13);
			label8.TabIndex = 2;
			label8.Text = "Drag Me";
			// 
			// _colorFinder
			// 
			this._colorFinder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._colorFinder.Location = new System.Drawing.Point(6, 19);
			this._colorFinder.Name = "_colorFinder";
			this._colorFinder.Size = new System.Drawing.Size(150, 150);
			this._colorFinder.TabIndex = 0;
			this._colorFinder.TabStop = false;
			this._colorFinder.ColorSelected += new System.EventHandler<ColorTools.ColorSelectedEventArgs>(this._colorFinder_ColorSelected);
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(this._colorTheory6);
			groupBox3.Controls.Add(this._colorTheory3);
			groupBox3.Controls.Add(this._colorTheory2);
			groupBox3.Controls.Add(this._colorTheory5);
			groupBox3.Controls.Add(this._colorTheory1);
			groupBox3.Controls.Add(this._colorTheoryType);
			groupBox3.Controls.Add(this._colorTheory4);
			groupBox3.Location = new System.Drawing.Point(230, 226);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(180, 178);
			groupBox3.TabIndex = 26;
			groupBox3.TabStop = false;
			groupBox3.Text = "Color Theory";
			// 
			// _colorTheory6
			// 
			this._colorTheory6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._colorTheory6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this._colorTheory6.Location = new System.Drawing.Point(92, 128);
			this._colorTheory6.Multiline = true;
			this._colorTheory6.Name = "_colorTheory6";
			this._colorTheory6.Size = new System.Drawing.Size(80, 35);
			this._colorTheory6.TabIndex = 6;
			this._colorTheory6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// _colorTheory3
			// 
			this._colorTheory3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._colorTheory3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this._colorTheory3.Location = new System.Drawing.Point(6, 87);
			this._colorTheory3.Multiline = true;
			this._colorTheory3.Name = "_colorTheory3";
			this._colorTheory3.Size = new System.Drawing.Size(80, 35);
			this._colorTheory3.TabIndex = 3;
			this._colorTheory3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// _colorTheory2
			// 
			this._colorTheory2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._colorTheory2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this._colorTheory2.Location = new System.Drawing.Point(92, 46);
			this._colorTheory2.Multiline = true;
			this._colorTheory2.Name = "_colorTheory2";
			this._colorTheory2.Size = new System.Drawing.Size(80, 35);
			this._colorTheory2.TabIndex = 2;
			this._colorTheory2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// _colorTheory5
			// 
			this._colorTheory5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._colorTheory5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this._colorTheory5.Location = new System.Drawing.Point(6, 128);
			this._colorTheory5.Multiline = true;
			this._colorTheory5.Name = "_colorTheory5";
			this._colorTheory5.Size = new System.Drawing.Size(80, 35);
			this._colorTheory5.TabIndex = 5;
			this._colorTheory5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// _colorTheory1
			// 
			this._colorTheory1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._colorTheory1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this._colorTheory1.Location = new System.Drawing.Point(6, 46);
			this._colorTheory1.Multiline = true;
			this._colorTheory1.Name = "_colorTheory1";
			this._colorTheory1.Size = new System.Drawing.Size(80, 35);
			this._colorTheory1.TabIndex = 1;
			this._colorTheory1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// _colorTheoryType
			// 
			this._colorTheoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._colorTheoryType.FormattingEnabled = true;
			this._colorTheoryType.Items.AddRange(new object[] {
            "Compimentary",
            "Monocromatic",
            "Analogous",
            "Triadic",
            "Tetradic",
            "Split Complimentary"});
			this._colorTheoryType.Location = new System.Drawing.Point(6, 19);
			this._colorTheoryType.Name = "_colorTheoryType";
			this._colorTheoryType.Size = new System.Drawing.Size(162, 21);
			this._colorTheoryType.TabIndex = 0;
			this._colorTheoryType.SelectedIndexChanged += new System.EventHandler(this._colorTheoryType_SelectedIndexChanged);
			// 
			// _colorTheory4
			// 
			this._colorTheory4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._colorTheory4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this._colorTheory4.Location = new System.Drawing.Point(92, 87);
			this._colorTheory4.Multiline = true;
			this._colorTheory4.Name = "_colorTheory4";
			this._colorTheory4.Size = new System.Drawing.Size(80, 35);
			this._colorTheory4.TabIndex = 4;
			this._colorTheory4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ColorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(groupBox3);
			this.Controls.Add(groupBox2);
			this.Controls.Add(groupBox1);
			this.Name = "ColorControl";
			this.Size = new System.Drawing.Size(416, 411);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColorControl_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ColorControl_MouseUp);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._green)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._blue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._sat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._red)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._colorPreview)).EndInit();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._dragMe)).EndInit();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox _html;
        private System.Windows.Forms.PictureBox _colorPreview;
        private System.Windows.Forms.NumericUpDown _red;
        private System.Windows.Forms.NumericUpDown _lum;
        private System.Windows.Forms.NumericUpDown _sat;
        private System.Windows.Forms.NumericUpDown _hue;
        private System.Windows.Forms.NumericUpDown _blue;
        private System.Windows.Forms.NumericUpDown _green;
        private ColorTools.ZoomControl _colorFinder;
        private System.Windows.Forms.ComboBox _colorTheoryType;
        private System.Windows.Forms.TextBox _colorTheory6;
        private System.Windows.Forms.TextBox _colorTheory5;
        private System.Windows.Forms.TextBox _colorTheory4;
        private System.Windows.Forms.TextBox _colorTheory3;
        private System.Windows.Forms.TextBox _colorTheory2;
        private System.Windows.Forms.TextBox _colorTheory1;
        private System.Windows.Forms.PictureBox _dragMe;
        private DevelopersToolbox.WindowsControls.HueSatMapControl _hueSatMap;
        private DevelopersToolbox.WindowsControls.LumMapControl _lumMap;
    }
}
