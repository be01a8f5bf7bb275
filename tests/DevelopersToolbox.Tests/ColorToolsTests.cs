/*
 * Drives the Colors page: the RGB, HSL and HTML boxes, the hue/saturation and luminance maps, the
 * colour-theory boxes, and the screen colour finder. The two helpers set a spin box's text either
 * committed or left uncommitted, as a user's typing is. HSL values use a 0 to 240 scale.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DevelopersToolbox.Tests
{
    public class ColorToolsTests
    {
        /// <summary>
        /// Types into a spin box and leaves it, as a user does.
        /// </summary>
        private static void Type(NumericUpDown box, string text)
        {
            box.Text = text;
            // Validating commits the typed text as the box's value, which fires its change
            // handling.
            Toolbox.Call(box, "ValidateEditText");
        }

        /// <summary>
        /// Empties a spin box's text as a user's Backspace does, before the box is left.
        /// </summary>
        private static void Clear(Control page, string name)
        {
            // The inner TextBox is emptied directly, so the spin box shows no value without
            // validation putting a number back.
            Toolbox.Find<NumericUpDown>(page, name).Controls.OfType<TextBox>().First().Text = "";
        }

        private static string[] Rgb(Control page)
        {
            return new[] { Toolbox.Find<NumericUpDown>(page, "_red").Text, Toolbox.Find<NumericUpDown>(page, "_green").Text, Toolbox.Find<NumericUpDown>(page, "_blue").Text };
        }

        [Fact]
        public void RgbHslAndHtmlRewriteEachOtherAndBadHtmlTurnsRed()
        {
            Control page = Toolbox.ShowPage("Colors");
            TextBox html = Toolbox.Find<TextBox>(page, "_html");

            Type(Toolbox.Find<NumericUpDown>(page, "_red"), "255");
            Type(Toolbox.Find<NumericUpDown>(page, "_green"), "128");
            Type(Toolbox.Find<NumericUpDown>(page, "_blue"), "0");
            // 255,128,0 gives #FF8000 in upper-case hex. In HSL it is hue 30° × 240/360 = 20, full
            // saturation 240, and luminance (255+0)/2/255 × 240 = 120.
            Assert.Equal("#FF8000", html.Text);
            Assert.Equal(new[] { "20", "240", "120" }, new[] { Toolbox.Find<NumericUpDown>(page, "_hue").Text, Toolbox.Find<NumericUpDown>(page, "_sat").Text, Toolbox.Find<NumericUpDown>(page, "_lum").Text });

            html.Text = "#0080FF";
            Assert.Equal(new[] { "0", "128", "255" }, Rgb(page));
            Assert.Equal(Color.Black, html.ForeColor);

            // Three characters are too few, so the HTML box turns red and RGB keeps 0,128,255.
            html.Text = "#12";
            Assert.Equal(Color.Red, html.ForeColor);
            Assert.Equal(new[] { "0", "128", "255" }, Rgb(page));

            // A cleared box leaves the preview to repaint without a colour.
            Clear(page, "_red");
            PictureBox preview = Toolbox.Find<PictureBox>(page, "_colorPreview");
            using (Graphics g = preview.CreateGraphics())
            {
                // Record.Exception returns null when nothing is thrown, so the paint must not
                // throw with the box empty.
                Assert.Null(Record.Exception(() => Toolbox.Call(preview, "OnPaint", new PaintEventArgs(g, preview.ClientRectangle))));
            }
        }

        [Fact]
        public void ClicksOnTheMapsSetHueSatAndLumAndColorTheoryFillsItsBoxes()
        {
            Control page = Toolbox.ShowPage("Colors");
            Toolbox.Find<TextBox>(page, "_html").Text = "#FF8000";

            // 175 x 187 map: x 87 gives hue 87 * 240 / 175 = 119; y 47 gives sat 140 * 240 / 187 = 179.
            Toolbox.Call(Toolbox.Find<Control>(page, "_hueSatMap"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 87, 47, 0));
            Assert.Equal("119", Toolbox.Find<NumericUpDown>(page, "_hue").Text);
            Assert.Equal("179", Toolbox.Find<NumericUpDown>(page, "_sat").Text);
            // A hue/sat map click leaves luminance at the 120 of #FF8000.
            Assert.Equal("120", Toolbox.Find<NumericUpDown>(page, "_lum").Text);
            string html = Toolbox.Find<TextBox>(page, "_html").Text;
            Assert.NotEqual("#FF8000", html);

            PictureBox lumBar = Toolbox.Find<PictureBox>(page, "_lumMap");
            // y 0 is the top of the luminance bar, giving the full 240 and so white.
            Toolbox.Call(lumBar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 0, 0));
            Assert.Equal("240", Toolbox.Find<NumericUpDown>(page, "_lum").Text);
            Assert.Equal("#FFFFFF", Toolbox.Find<TextBox>(page, "_html").Text);

            Toolbox.Find<TextBox>(page, "_html").Text = "#FF0000";
            ComboBox kinds = Toolbox.Find<ComboBox>(page, "_colorTheoryType");
            // counts[i] holds how many of the six boxes kind i fills. Each kind puts the base
            // colour first.
            int[] counts = new int[kinds.Items.Count];
            for (int i = 0; i < kinds.Items.Count; i++)
            {
                kinds.SelectedIndex = i;
                Assert.StartsWith("#FF0000", Toolbox.Find<TextBox>(page, "_colorTheory1").Text);
                for (int box = 1; box <= 6; box++)
                {
                    counts[i] += Toolbox.Find<TextBox>(page, "_colorTheory" + box).Text == "" ? 0 : 1;
                }
            }
            kinds.SelectedIndex = 0;
            // Each box holds "#RRGGBB", a line break, then "R,G,B". At index 0, box 2 holds cyan,
            // hue 120 on the 0 to 240 scale, which is half way round from red's 0.
            Assert.Equal("#00FFFF\r\n0,255,255", Toolbox.Find<TextBox>(page, "_colorTheory2").Text);
            Assert.All(counts, c => Assert.InRange(c, 2, 6));

            // Luminance 225: the lighter analogous colour stops at white.
            Toolbox.Find<TextBox>(page, "_html").Text = "#FFE0E0";
            kinds.SelectedIndex = kinds.Items.IndexOf("Analogous");
            Assert.Equal("#FFFFFF\r\n255,255,255", Toolbox.Find<TextBox>(page, "_colorTheory4").Text);

            // With a box cleared, a map click or another kind changes nothing.
            Clear(page, "_lum");
            Toolbox.Call(Toolbox.Find<Control>(page, "_hueSatMap"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 87, 47, 0));
            // The empty luminance box turns red instead of taking the click.
            Assert.Equal(Color.Red, Toolbox.Find<NumericUpDown>(page, "_lum").ForeColor);
            Clear(page, "_red");
            kinds.SelectedIndex = 0;
            // Box 4 still holds the white from #FFE0E0, so the new kind filled nothing.
            Assert.Equal("#FFFFFF\r\n255,255,255", Toolbox.Find<TextBox>(page, "_colorTheory4").Text);
        }

        [Fact]
        public void ColorFinderDragReadsTheScreenAndAZoomCellSelectsItsColor()
        {
            Control page = Toolbox.ShowPage("Colors");
            Control zoom = Toolbox.Find<Control>(page, "_colorFinder");
            // A zoom click at 2,2 falls in the top-left cell of the zoom view.
            Toolbox.Call(zoom, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Form left = ColoredWindow(Color.FromArgb(18, 52, 86), 500);
            Form right = ColoredWindow(Color.FromArgb(200, 100, 50), 600);
            // Pumping messages lets the two windows paint before the screen is read.
            Toolbox.Pump(300);

            // A left-button move over _dragMe starts the drag.
            Toolbox.Call(Toolbox.Find<PictureBox>(page, "_dragMe"), "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, 5, 0));
            // Screen point 603,450 lies in the right window, whose x spans 600 to 700 and y 400 to
            // 500.
            Point pointer = page.PointToClient(new Point(603, 450));
            Toolbox.Call(page, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, pointer.X, pointer.Y, 0));
            Assert.Equal(new[] { "200", "100", "50" }, Rgb(page));
            // 200,100,50 in hex is C8,64,32.
            Assert.Equal("#C86432", Toolbox.Find<TextBox>(page, "_html").Text);

            // The zoom view shows 15 x 15 cells of 10 px; the top-left one is 7 px up and left of
            // the pointer, inside the left window.
            Toolbox.Call(page, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, pointer.X, pointer.Y, 0));
            Toolbox.Call(zoom, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            // 7 px up and left of 603,450 is 596,443, which lies in the left window's 500 to 600
            // span.
            Assert.Equal(new[] { "18", "52", "86" }, Rgb(page));

            // Dragged past the zoom view's edge, the nearest cell is taken: the top-right one.
            Toolbox.Call(zoom, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 1000, -40, 0));
            // x 1000, y -40 is clamped to the top row's last cell. That cell is 7 px right and up
            // of the pointer, 610,443, in the right window.
            Assert.Equal(new[] { "200", "100", "50" }, Rgb(page));
            left.Close();
            right.Close();
        }

        /// <summary>
        /// Manual placement keeps the given bounds. TopMost keeps the window above the toolbox so
        /// its colour is what the screen read sees.
        /// </summary>
        private static Form ColoredWindow(Color color, int x)
        {
            Form form = new Form();
            form.FormBorderStyle = FormBorderStyle.None;
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = new Rectangle(x, 400, 100, 100);
            form.BackColor = color;
            form.TopMost = true;
            form.Show();
            return form;
        }
    }
}
