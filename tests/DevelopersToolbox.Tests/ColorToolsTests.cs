using System;
using System.Drawing;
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
            Toolbox.Call(box, "ValidateEditText");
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
            Assert.Equal("#FF8000", html.Text);
            Assert.Equal(new[] { "20", "240", "120" }, new[] { Toolbox.Find<NumericUpDown>(page, "_hue").Text, Toolbox.Find<NumericUpDown>(page, "_sat").Text, Toolbox.Find<NumericUpDown>(page, "_lum").Text });

            html.Text = "#0080FF";
            Assert.Equal(new[] { "0", "128", "255" }, Rgb(page));
            Assert.Equal(Color.Black, html.ForeColor);

            html.Text = "#12";
            Assert.Equal(Color.Red, html.ForeColor);
            Assert.Equal(new[] { "0", "128", "255" }, Rgb(page));
        }
    }
}
