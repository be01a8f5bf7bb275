/*
 * Shows a table of character codes 0 through 254, each row with a glyph icon, decimal, hex and
 * octal text and, for codes up to 32, a name. The constructor loads an embedded glyph strip and
 * builds the list and image list in InitializeComponent. Then, for each code, it cuts the glyph
 * out with GetImage, stores it in the image list under the code's hex string and adds a row
 * showing that image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace BinaryTools
{
    public class AsciiChart : UserControl
    {
        private static readonly string[] NAMES = new string[] {
            "NULL", "Start of heading",
            "Start of text", "End of text", "End of transmission", 
            "Enquire", "Acknowlege", "Bell",
            "Backspace", "Horizontal tab",
            "NL line feed, new line", "Vertical tab", "NP form feed, new page",
            "Carriage return", "Shift out", "Shift in",
            "Data link escape", "Device control 1",
            "Device control 2", "Device control 3", "Device control 4",
            "Negative acknowlege", "Synchronous idle",
            "End of transmission block", "Cancel", "End of medium",
            "Substitute", "Escape", "File seperator", "Group seperator",
            "Record seperator", "Unit seperator", "Space"
        };

        private readonly Bitmap _charmap;
        private ListView _asciiChart;
        private ImageList _asciiImage;
        private System.ComponentModel.IContainer components = null;

        public AsciiChart()
        {
            _charmap = new Bitmap(GetType().Assembly.GetManifestResourceStream("BinaryTools.charmap.bmp"));

            // Must run before the loop, which fills the list view and image list created here.
            InitializeComponent();

            for (int i = 0; i < 255; i++)
            {
                string decimalNumber = String.Format("{0}", i);
                string hexadecimalNumber = String.Format("0x{0:X2}", i);
                // Octal is marked with a leading zero, so 8 becomes "010" and 0 becomes "00".
                string octalNumber = String.Format("0{0}", Convert.ToString(i, 8));
                // Only codes 0 to 32 have an entry in NAMES, so later codes get a blank name.
                string name = (i < NAMES.Length ? NAMES[i] : "");
                string imageKey = hexadecimalNumber;

                this._asciiImage.Images.Add(imageKey, GetImage(i));

                // The symbol column comes first, so the row text is empty and only the icon shows
                // there; the sub-items below follow the column order Decimal, Hex, Octal, Name.
                ListViewItem item = this._asciiChart.Items.Add("", imageKey);

                item.SubItems.Add(decimalNumber);
                item.SubItems.Add(hexadecimalNumber);
                item.SubItems.Add(octalNumber);
                item.SubItems.Add(name);
            }
        }

        private Image GetImage(int asciiNumber)
        {
            Bitmap bmpimg = new Bitmap(24, 24);

            using (Graphics g = Graphics.FromImage(bmpimg))
            {
                // Glyphs are spaced 19 pixels apart in the strip, so code 65 starts at x = 1235.
                // The 18 by 24 glyph lands at the left of a 24 by 24 icon, leaving its rightmost 6
                // columns empty.
                int offset = 19 * asciiNumber;
                Rectangle dest = new Rectangle(0, 0, 18, 24);
                Rectangle src = new Rectangle(offset, 0, 18, 24);

                g.DrawImage(_charmap, dest, src, GraphicsUnit.Pixel);
            }

            return bmpimg;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                _charmap.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._asciiChart = new System.Windows.Forms.ListView();
            this._asciiImage = new System.Windows.Forms.ImageList(this.components);
            System.Windows.Forms.ColumnHeader decimalColumnHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader hexadecimalColumnHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader octalColumnHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader symbolColumnHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // decimalColumnHeader
            // 
            decimalColumnHeader.Text = "Decimal";
            // 
            // hexadecimalColumnHeader
            // 
            hexadecimalColumnHeader.Text = "Hex";
            // 
            // octalColumnHeader
            // 
            octalColumnHeader.Text = "Octal";
            // 
            // symbolColumnHeader
            // 
            symbolColumnHeader.Text = "";
            // 
            // _asciiChart
            //
            this._asciiChart.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                symbolColumnHeader,
                decimalColumnHeader,
                hexadecimalColumnHeader,
                octalColumnHeader,
                nameColumnHeader});
            this._asciiChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this._asciiChart.FullRowSelect = true;
            this._asciiChart.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._asciiChart.Location = new System.Drawing.Point(0, 0);
            this._asciiChart.MultiSelect = false;
            this._asciiChart.Name = "_asciiChart";
            this._asciiChart.Size = new System.Drawing.Size(440, 324);
            this._asciiChart.SmallImageList = this._asciiImage;
            this._asciiChart.TabIndex = 0;
            this._asciiChart.UseCompatibleStateImageBehavior = false;
            this._asciiChart.View = System.Windows.Forms.View.Details;
            // 
            // _asciiImage
            // 
            this._asciiImage.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this._asciiImage.ImageSize = new System.Drawing.Size(24, 24);
            this._asciiImage.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // nameColumnHeader
            // 
            nameColumnHeader.Text = "Name";
            nameColumnHeader.Width = 156;
            // 
            // AsciiChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._asciiChart);
            this.Name = "AsciiChart";
            this.Size = new System.Drawing.Size(440, 324);
            this.ResumeLayout(false);
        }
    }
}
