/*
 * A fixed-size vertical luminance picker. One strip paints every luminance for the current hue and
 * saturation, bright at the top and dark at the bottom, and a track beside it draws a pointer
 * image at the current luminance. A press with any mouse button, or a left-button drag, on either
 * picture box turns the mouse y into a luminance clamped to 0–240 and raises LumChange. The
 * control does not store that value itself. A host moves the pointer and recolors the strip by
 * setting Lum or calling SetColor, and both of these store the values and repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Reflection;
using System.ComponentModel;
using ColorTools;

namespace DevelopersToolbox.WindowsControls
{
    public class LumMapControl : UserControl
    {
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public event EventHandler<LumChangeEventArgs> LumChange;

        private readonly Image _lumPointerImage;

        private int _lum;
        private int _hue;
        private int _sat;

        private PictureBox _lumPointerTrack;
        private PictureBox _lumMap;

        private IContainer components = null;

        public LumMapControl()
        {
            InitializeComponent();
            // This runs after InitializeComponent because the picture boxes used here are created
            // there; the next line replaces the track's FixedSingle border set there with no
            // border.
            _lumPointerImage = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("ColorTools.LumPointer.bmp"));
            _lumPointerTrack.BorderStyle = BorderStyle.None;
        }

        public int Lum 
        {
            get { return _lum; }

            set 
            { 
                this._lum = value;
                this.Refresh();
            }
        }

        private void _lumMap_Paint(object sender, PaintEventArgs e)
        {
            // The strip is redrawn in full on every paint: each row is a single luminance from
            // GetLumFromLumMapY, turned into a Color through DevColor.
            using (Bitmap b = new Bitmap(_lumMap.Width, _lumMap.Height))
            {
                for (int y = 0; y < _lumMap.ClientSize.Height; y++)
                {
                    int lum = GetLumFromLumMapY(y);
                    DevColor color = DevColor.FromHLS(_hue, _sat, lum);
                    Color c = color.Color;
                    for (int x = 0; x < b.Width; x++)
                    {
                        b.SetPixel(x, y, c);
                    }
                }

                e.Graphics.DrawImage(b, 0, 0);
            }
        }

        private void _lumPointerTrack_Paint(object sender, PaintEventArgs e)
        {
            int y = GetLumMapYFromLum(Lum);

            ImageAttributes a = new ImageAttributes();
            // White pixels of the pointer bitmap are keyed out so the track shows through.
            a.SetColorKey(Color.White, Color.White);

            Rectangle target = new Rectangle(3, y, _lumPointerImage.Width, _lumPointerImage.Height);
            e.Graphics.DrawImage(_lumPointerImage, target, 0, 0, _lumPointerImage.Width, _lumPointerImage.Height, GraphicsUnit.Pixel, a);
            a.Dispose();
        }

        private int GetLumMapYFromLum(int lum)
        {
            // This is the inverse of GetLumFromLumMapY: with a client height of 185, lum 240 maps
            // to y 0 and lum 0 maps to y 185.
            return _lumMap.ClientSize.Height - lum * _lumMap.ClientSize.Height / DevColor.HLSMAX;
        }

        private int GetLumFromLumMapY(int y)
        {
            // Row 0 gives 240, and with a client height of 185, row 92 gives 93*240/185 = 120.
            // Rows below the map give negative values, which ProcessLumMouseMove clamps.
            return (_lumMap.ClientSize.Height - y) * DevColor.HLSMAX / _lumMap.ClientSize.Height;
        }

        private void _lumPointerTrack_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Track coordinates are shifted down by half the pointer image height before being
                // read as map rows.
                ProcessLumMouseMove(e.Y + _lumPointerImage.Height/2);
            }
        }

        private void _lumMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ProcessLumMouseMove(e.Y);
            }
        }

        private void ProcessLumMouseMove(int y)
        {
            // A drag above or below the map is held at 240 or 0.
            int lum = Math.Max(0, Math.Min(DevColor.HLSMAX, GetLumFromLumMapY(y)));
            // Copying the delegate first means a handler removed after the null check cannot lead
            // to a call on null.
            EventHandler<LumChangeEventArgs> handler = LumChange;
            if (handler != null)
            {
                handler(this, new LumChangeEventArgs(lum));
            }
        }

        private void _lumMap_MouseDown(object sender, MouseEventArgs e)
        {
            ProcessLumMouseMove(e.Y);
        }

        private void _lumPointerTrack_MouseDown(object sender, MouseEventArgs e)
        {
            ProcessLumMouseMove(e.Y + _lumPointerImage.Height / 2);
        }

        public void SetColor(int hue, int sat, int lum)
        {
            _hue = hue;
            _sat = sat;
            _lum = lum;

            this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._lumPointerTrack = new PictureBox();
            this._lumMap = new PictureBox();
            ((ISupportInitialize)(this._lumPointerTrack)).BeginInit();
            ((ISupportInitialize)(this._lumMap)).BeginInit();
            this.SuspendLayout();
            // 
            // _lumPointerTrack
            // 
            this._lumPointerTrack.BorderStyle = BorderStyle.FixedSingle;
            this._lumPointerTrack.Location = new Point(12, 0);
            this._lumPointerTrack.Name = "_lumPointerTrack";
            this._lumPointerTrack.Size = new Size(13, 196);
            this._lumPointerTrack.TabIndex = 25;
            this._lumPointerTrack.TabStop = false;
            this._lumPointerTrack.MouseMove += new MouseEventHandler(this._lumPointerTrack_MouseMove);
            this._lumPointerTrack.MouseDown += new MouseEventHandler(this._lumPointerTrack_MouseDown);
            this._lumPointerTrack.Paint += new PaintEventHandler(this._lumPointerTrack_Paint);
            // 
            // _lumMap
            // 
            this._lumMap.BorderStyle = BorderStyle.FixedSingle;
            this._lumMap.Location = new Point(0, 5);
            this._lumMap.Name = "_lumMap";
            this._lumMap.Size = new Size(13, 187);
            this._lumMap.TabIndex = 24;
            this._lumMap.TabStop = false;
            this._lumMap.MouseMove += new MouseEventHandler(this._lumMap_MouseMove);
            this._lumMap.MouseDown += new MouseEventHandler(this._lumMap_MouseDown);
            this._lumMap.Paint += new PaintEventHandler(this._lumMap_Paint);
            // 
            // LumMapControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._lumMap);
            this.Controls.Add(this._lumPointerTrack);
            this.MaximumSize = new Size(26, 197);
            this.MinimumSize = new Size(26, 197);
            this.Name = "LumMapControl";
            this.Size = new Size(26, 197);
            ((ISupportInitialize)(this._lumPointerTrack)).EndInit();
            ((ISupportInitialize)(this._lumMap)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries a luminance that ProcessLumMouseMove has already clamped to 0–240.
    /// </summary>
    public class LumChangeEventArgs : EventArgs
    {
        private readonly int _lum;

        public LumChangeEventArgs(int lum)
        {
            _lum = lum;
        }

        public int Lum { get { return _lum; } }
    }
}
