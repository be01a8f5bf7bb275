/*
 * A Windows Forms user control that keeps three views of one colour in step: the red, green and
 * blue boxes, the hue, saturation and luminance boxes, and the HTML text box. It also draws a
 * preview swatch, fills six colour-theory suggestion boxes, and samples screen pixels while the
 * bulls-eye is dragged. Every edit handler parses the boxes and calls SetColorRGB or SetColorHSL.
 * These check the range, write the other view's boxes, then call ClearErrors to repaint the
 * preview, the suggestions and both maps. The shared _isUpdating flag makes nested calls do
 * nothing while one update is writing boxes. Any parse or range failure turns the edited box's
 * text red until the next update succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevelopersToolbox;
using DevelopersToolbox.WindowsControls;
using DevelopersToolbox.Util;

namespace ColorTools
{
    public partial class ColorControl : UserControl
    {
        #region Fields
        #region Constants
        /// <summary>
        /// Used only in the constructor to round the finder's size down to a whole multiple of
        /// these values.
        /// </summary>
        private const int _captureWidth = 15;
        private const int _captureHeight = 15;
        /// <summary>
        /// The Win32 SRCCOPY raster operation, which makes BitBlt copy source pixels unchanged.
        /// </summary>
        private const int _srcCopy = 0x00CC0020;
        #endregion
        /// <summary>
        /// Set while SetColorRGB or SetColorHSL writes other boxes, so change events raised by
        /// those writes re-enter SetColorRGB or SetColorHSL as no-ops instead of recursing.
        /// </summary>
        private bool _isUpdating = false; 
        /// <summary>
        /// True from a left-button drag that starts on the bulls-eye until MouseUp; while it is
        /// set, MouseMove samples the screen.
        /// </summary>
        private bool _isDragging = false;
        private readonly Cursor _bullsEyeCursor;
        #endregion

        #region Constructor
        public ColorControl()
        {
            InitializeComponent();
            // Trims the width to a multiple of 15: 150 stays 150, and 152 would become 150.
            _colorFinder.Width = _colorFinder.Width - (_colorFinder.Width % _captureWidth);
            _colorFinder.Height = _colorFinder.Height - (_colorFinder.Height % _captureHeight);
            // Selecting an entry raises SelectedIndexChanged, so the suggestion boxes are filled
            // before first display.
            _colorTheoryType.SelectedIndex = 0;
            // Loads the drag cursor from an embedded resource by its manifest name; a wrong name
            // makes the stream null and the constructor fails.
            _bullsEyeCursor = new Cursor(this.GetType().Assembly.GetManifestResourceStream("ColorTools.BullsEye.cur"));
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// The six box handlers share one pattern: parse all three boxes of the edited group, and
        /// on any failure colour only the box that raised the event red.
        /// </summary>
        private void _red_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetColorRGB(_red.Text, _green.Text, _blue.Text);
            }
            catch
            {
                _red.ForeColor = Color.Red;
            }
        }

        private void _green_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetColorRGB(_red.Text, _green.Text, _blue.Text);
            }
            catch
            {
                _green.ForeColor = Color.Red;
            }
        }

        private void _blue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetColorRGB(_red.Text, _green.Text, _blue.Text);
            }
            catch
            {
                _blue.ForeColor = Color.Red;
            }
        }

        private void _html_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetColorHTML(_html.Text);
            }
            catch
            {
                _html.ForeColor = Color.Red;
            }
        }

        private void _hue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetColorHSL(_hue.Text, _sat.Text, _lum.Text);
            }
            catch
            {
                _hue.ForeColor = Color.Red;
            }
        }

        private void _sat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetColorHSL(_hue.Text, _sat.Text, _lum.Text);
            }
            catch
            {
                _sat.ForeColor = Color.Red;
            }
        }

        private void _lum_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetColorHSL(_hue.Text, _sat.Text, _lum.Text);
            }
            catch
            {
                _lum.ForeColor = Color.Red;
            }
        }

        private void _colorPreview_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Color.FromArgb throws for a component outside 0 to 255, and the Red, Green and
                // Blue getters throw on text that is not a number.
                using (Brush b = new SolidBrush(Color.FromArgb(Red, Green, Blue)))
                {
                    e.Graphics.FillRectangle(b, 0, 0, _colorPreview.Width, _colorPreview.Height);
                }
            }
            catch
            {
                // A cleared or mistyped box, such as 300, has no colour to show; it is red already.
            }
        }

        private void ColorControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (_isDragging)
            {
                _isDragging = false;
                this.Cursor = Cursors.Default;
                // Releases the mouse capture taken in _dragMe_MouseMove.
                this.Capture = false;
            }
        }

        private void ColorControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isDragging)
            {
                // Capture was set when the drag began, so moves arrive here even outside the
                // control; converting to screen coordinates lets the sampled point lie anywhere on
                // the desktop.
                Point point = this.PointToScreen(e.Location);
                // Offsets by 8 so the 17×17 block runs from the cursor minus 8 to the cursor plus
                // 8, centring the cursor pixel.
                int x = point.X - 8;
                int y = point.Y - 8;
                int hDC = User32.GetWindowDC(User32.GetDesktopWindow());
                int hMemDC = GDI32.CreateCompatibleDC(hDC);
                int hBitmap = GDI32.CreateCompatibleBitmap(hDC, 17, 17);
                GDI32.SelectObject(hMemDC, hBitmap);
                GDI32.BitBlt(hMemDC, 0, 0, 17, 17, hDC, x, y, _srcCopy);
                _colorFinder.SetImage(Image.FromHbitmap(new IntPtr(hBitmap)));
                // The handles are released only after the bitmap has been handed to the finder
                // through Image.FromHbitmap.
                User32.ReleaseDC(User32.GetDesktopWindow(), hDC);
                GDI32.DeleteDC(hMemDC);
                GDI32.DeleteObject(hBitmap);
                Color color = _colorFinder.GetColorAt(7, 7);
                // Writes the sampled values into the RGB boxes first, because SetColorRGB below
                // reads them back through the Red, Green and Blue getters.
                _red.Text = color.R.ToString();
                _green.Text = color.G.ToString();
                _blue.Text = color.B.ToString();
                SetColorRGB(Red, Green, Blue);
            }
        }

        /// <summary>
        /// Each label is an entry of the drop-down list; for any other text the six suggestion
        /// boxes keep their previous contents.
        /// </summary>
        private void UpdateColorTheory()
        {
            // Stays null when the combo text matches no case, which skips the box updates.
            IList<DevColor> colorTheory = null;
            DevColor color = DevColor.FromRGB(Red, Green, Blue);
            switch (_colorTheoryType.Text)
            {
                case "Compimentary" : colorTheory = ColorTheory.Compimentary(color); break;
                case "Monocromatic": colorTheory = ColorTheory.Monocromatic(color); break;
                case "Analogous": colorTheory = ColorTheory.Analogous(color); break;
                case "Triadic": colorTheory = ColorTheory.Triadic(color); break;
                case "Tetradic": colorTheory = ColorTheory.Tetradic(color); break;
                case "Split Complimentary": colorTheory = ColorTheory.SplitComplimentary(color); break;
            }
            if (colorTheory != null)
            {
                // A scheme that returns fewer than six colours blanks the remaining boxes; a list
                // of three, for example, clears boxes 4 to 6 to white with empty text.
                SetColorTheory(_colorTheory1, colorTheory.Count >= 1 ? colorTheory[0] : null);
                SetColorTheory(_colorTheory2, colorTheory.Count >= 2 ? colorTheory[1] : null);
                SetColorTheory(_colorTheory3, colorTheory.Count >= 3 ? colorTheory[2] : null);
                SetColorTheory(_colorTheory4, colorTheory.Count >= 4 ? colorTheory[3] : null);
                SetColorTheory(_colorTheory5, colorTheory.Count >= 5 ? colorTheory[4] : null);
                SetColorTheory(_colorTheory6, colorTheory.Count >= 6 ? colorTheory[5] : null);
            }
        }

        private void SetColorTheory(TextBox colorTheoryTextBox, DevColor color)
        {
            if (color == null)
            {
                colorTheoryTextBox.BackColor = Color.White;
                colorTheoryTextBox.Text = "";
            }
            else
            {
                colorTheoryTextBox.BackColor = color.Color;
                // 120 is half the 0 to 240 luminance range used by the boxes: at luminance 100 the
                // text is white, and at 120 or more it is black.
                if (color.Lum < 120)
                {
                    colorTheoryTextBox.ForeColor = Color.White;
                }
                else
                {
                    colorTheoryTextBox.ForeColor = Color.Black;
                }
                colorTheoryTextBox.Text = string.Format("{0}\r\n{1},{2},{3}", 
                    color.HTML, color.Red, color.Green, color.Blue);
            }
        }
        #endregion

        #region Events
        private void _dragMe_MouseMove(object sender, MouseEventArgs e)
        {
            // The first left-button move over the bulls-eye starts the drag; later moves are
            // ignored until MouseUp clears the flag.
            if (!_isDragging && (e.Button == MouseButtons.Left))
            {
                _isDragging = true;
                this.Cursor = _bullsEyeCursor;
                this.Capture = true;
            }
        }

        private void _hueSatMap_HueSatChange(object sender, HueSatChangeArgs e)
        {
            _hue.Text = e.Hue.ToString();
            _sat.Text = e.Sat.ToString();
            // Hue and saturation were just written from integers, so the luminance box is the one
            // marked red on failure.
            try
            {
                SetColorHSL(Hue, Sat, Lum);
            }
            catch
            {
                _lum.ForeColor = Color.Red;
            }
        }

        private void _lumMap_LumChange(object sender, LumChangeEventArgs e)
        {
            _lum.Text = e.Lum.ToString();
            try
            {
                SetColorHSL(Hue, Sat, Lum);
            }
            catch
            {
                // A cleared or mistyped hue or saturation box leaves the colour as it was.
            }
        }

        private void _colorFinder_ColorSelected(object sender, ColorSelectedEventArgs e)
        {
            _red.Text = e.Color.R.ToString();
            _green.Text = e.Color.G.ToString();
            _blue.Text = e.Color.B.ToString();
            // Not wrapped in try, so a parse or range failure here propagates out of the event.
            SetColorRGB(Red, Green, Blue);
        }
        private void _colorTheoryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateColorTheory();
            }
            catch
            {
                // A cleared or mistyped RGB box, red already, leaves the suggestions as they were.
            }
        }
        #endregion

        #region Public Methods
        public void SetColorRGB(string red, string green, string blue)
        {
            // Int32.Parse throws FormatException for empty or non-numeric text and
            // OverflowException for too many digits; the box handlers catch both.
            SetColorRGB(Int32.Parse(red), Int32.Parse(green), Int32.Parse(blue));
        }

        public void SetColorHSL(string hue, string sat, string lum)
        {
            SetColorHSL(Int32.Parse(hue), Int32.Parse(sat), Int32.Parse(lum));
        }

        public void SetColorHTML(string html)
        {
            // Strips '#', spaces and tabs from both ends, so "#1A2B3C" and "1A2B3C" give red 26,
            // green 43, blue 60.
            html = html.Trim(new char[] { '#', ' ', '\t' });
            // Text shorter than six characters makes Substring throw, and non-hex digits make
            // Convert.ToInt32 throw; characters after the sixth are ignored.
            string red = html.Substring(0, 2);
            string green = html.Substring(2, 2);
            string blue = html.Substring(4, 2);

            int iRed = Convert.ToInt32(red, 16);
            int iGreen = Convert.ToInt32(green, 16);
            int iBlue = Convert.ToInt32(blue, 16);

            // Runs before the RGB boxes are written, so the HSL and HTML boxes are already updated
            // when the RGB writes happen.
            SetColorRGB(iRed, iGreen, iBlue);
            _red.Text = iRed.ToString();
            _green.Text = iGreen.ToString();
            _blue.Text = iBlue.ToString();
            ClearErrors();            
        }
        #endregion

        #region Private Methods
        private void SetColorRGB(int red, int green, int blue)
        {
            // When another update is in progress, the call returns at once, with no range check
            // and no refresh.
            if (!_isUpdating)
            {
                try
                {
                    _isUpdating = true;
                    // Out-of-range values throw after the flag is set; the finally block clears it
                    // again, so one bad value cannot leave the control ignoring every later edit.
                    if ((red < 0) || (red > DevColor.RGBMAX)) throw new Exception("Number out of range.");
                    if ((green < 0) || (green > DevColor.RGBMAX)) throw new Exception("Number out of range.");
                    if ((blue < 0) || (blue > DevColor.RGBMAX)) throw new Exception("Number out of range.");

                    DevColor color = DevColor.FromRGB(red, green, blue);
                    // Each write can raise the box's change event, which re-enters these methods
                    // and is stopped by _isUpdating.
                    _hue.Text = color.Hue.ToString();
                    _sat.Text = color.Sat.ToString();
                    _lum.Text = color.Lum.ToString();
                    _html.Text = color.HTML;
                    ClearErrors();
                }
                finally
                {
                    _isUpdating = false;
                }
            }
        }

        private void SetColorHSL(int hue, int sat, int lum)
        {
            if (!_isUpdating)
            {
                try
                {
                    _isUpdating = true;
                    if ((hue < 0) || (hue > DevColor.HLSMAX)) throw new Exception("Number out of range.");
                    if ((sat < 0) || (sat > DevColor.HLSMAX)) throw new Exception("Number out of range.");
                    if ((lum < 0) || (lum > DevColor.HLSMAX)) throw new Exception("Number out of range.");

                    DevColor color = DevColor.FromHLS(hue, sat, lum);
                    _red.Text = color.Red.ToString();
                    _green.Text = color.Green.ToString();
                    _blue.Text = color.Blue.ToString();
                    _html.Text = color.HTML;
                    ClearErrors();
                }
                finally
                {
                    _isUpdating = false;
                }
            }
        }

        /// <summary>
        /// Besides resetting the error colours, it refreshes every derived view; it parses the
        /// boxes again, so it can throw if any box still holds invalid text.
        /// </summary>
        private void ClearErrors()
        {
            _red.ForeColor = Color.Black;
            _green.ForeColor = Color.Black;
            _blue.ForeColor = Color.Black;
            _hue.ForeColor = Color.Black;
            _sat.ForeColor = Color.Black;
            _lum.ForeColor = Color.Black;
            _html.ForeColor = Color.Black;

            UpdateColorTheory();
            // Refresh repaints the preview right away through _colorPreview_Paint, which reads the
            // current RGB boxes.
            _colorPreview.Refresh();
            _hueSatMap.SetHueSat(Hue, Sat);
            _lumMap.SetColor(Hue, Sat, Lum);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The six getters parse the box text on every read and cache nothing, so they throw
        /// whenever a box is empty or holds non-numeric text.
        /// </summary>
        private int Red
        {
            get { return Int32.Parse(_red.Text); }
        }

        private int Green
        {
            get { return Int32.Parse(_green.Text); }
        }

        private int Blue
        {
            get { return Int32.Parse(_blue.Text); }
        }

        private int Hue
        {
            get { return Int32.Parse(_hue.Text); }
        }

        private int Sat
        {
            get { return Int32.Parse(_sat.Text); }
        }

        private int Lum
        {
            get { return Int32.Parse(_lum.Text); }
        }
        #endregion 
    }
}
