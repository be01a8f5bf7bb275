/*
 * Checks that the base boxes rewrite one another and that the ASCII chart lists each code. A bad
 * entry marks only its own box red and leaves the other boxes as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DevelopersToolbox.Tests
{
    public class BinaryToolsTests
    {
        [Fact]
        public void ConversionRewritesTheOtherBasesAndMarksOnlyABadBoxRed()
        {
            Control page = Toolbox.ShowPage("Binary Conversion");
            TextBox binary = Toolbox.Find<TextBox>(page, "_binary");
            TextBox octal = Toolbox.Find<TextBox>(page, "_octal");
            TextBox dec = Toolbox.Find<TextBox>(page, "_decimal");
            TextBox hex = Toolbox.Find<TextBox>(page, "_hexadecimal");
            TextBox character = Toolbox.Find<TextBox>(page, "_character");

            hex.Text = "FF";
            // FF gives 11111111, 377 and 255, and the hex box itself is rewritten in lower case.
            Assert.Equal(new[] { "11111111", "377", "255", "ff" }, new[] { binary.Text, octal.Text, dec.Text, hex.Text });

            binary.Text = "0101";
            // The typed box is rewritten too, so a leading zero is dropped: 0101 becomes 101.
            Assert.Equal(new[] { "101", "5", "5", "5" }, new[] { binary.Text, octal.Text, dec.Text, hex.Text });

            // 9 is not an octal digit, so only the octal box turns red and decimal keeps its 5.
            octal.Text = "9";
            Assert.Equal(Color.Red, octal.ForeColor);
            Assert.Equal(Color.Black, dec.ForeColor);
            Assert.Equal("5", dec.Text);

            // A key press in the character box sets every base from the char code, 'A' = 65 =
            // 1000001.
            Toolbox.Call(character, "OnKeyPress", new KeyPressEventArgs('A'));
            Assert.Equal("65", dec.Text);
            Assert.Equal("A", character.Text);
            Assert.Equal("1000001", binary.Text);
        }

        [Fact]
        public void AsciiChartListsEveryCodeWithItsNumbersAndControlNames()
        {
            ListView chart = Toolbox.Find<ListView>(Toolbox.ShowPage("ASCII Chart"), "_asciiChart");

            // 255 rows hold codes 0 to 254, so a row's index is its code.
            Assert.Equal(255, chart.Items.Count);
            ListViewItem lineFeed = chart.Items[10];
            // The columns show the decimal code, the hex code as 0x plus two upper-case digits,
            // the octal code as three digits, and a control name.
            Assert.Equal(new[] { "10", "0x0A", "012", "NL line feed, new line" },
                new[] { lineFeed.SubItems[1].Text, lineFeed.SubItems[2].Text, lineFeed.SubItems[3].Text, lineFeed.SubItems[4].Text });
            Assert.Equal("Space", chart.Items[32].SubItems[4].Text);
            // A printable character such as 'A' has an empty name.
            Assert.Equal("", chart.Items[65].SubItems[4].Text);
            Assert.Equal("0xFE", chart.Items[254].SubItems[2].Text);
        }
    }
}
