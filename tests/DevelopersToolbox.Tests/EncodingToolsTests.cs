/*
 * Drives the Encoding page: Base64 encoding of typed text or a file, decoding into the text and
 * hex views, and the marking of bad input. A failed step leaves the last good output in place.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DevelopersToolbox.Tests
{
    public class EncodingToolsTests
    {
        [Fact]
        public void Base64EncodesTypedTextOrAFileAndDecodesToTextAndBinary()
        {
            Control page = Toolbox.ShowPage("Encoding");
            TextBox output = Toolbox.Find<TextBox>(page, "_text");

            Toolbox.Find<TextBox>(page, "_sourceText").Text = "Man";
            Toolbox.Click(page, "_encode");
            // The three bytes of "Man" become the four characters TWFu.
            Assert.Equal("TWFu", output.Text);

            Toolbox.Find<TextBox>(page, "_sourceText").Text = "TWFu";
            Toolbox.Click(page, "_decode");
            Assert.Equal("Man", output.Text);
            // The binary view shows each byte as two hex digits separated by spaces.
            Assert.Equal("4D 61 6E", Toolbox.Find<TextBox>(page, "_binary").Text);

            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 0, 255 });
            Toolbox.Find<RadioButton>(page, "_sourceSelectFileName").Checked = true;
            Toolbox.Find<ComboBox>(page, "_sourceFileName").Text = file;
            Toolbox.Click(page, "_encode");
            // Bytes 0 and 255 fill only three Base64 characters, so one = pads the result to four.
            Assert.Equal("AP8=", output.Text);
            File.Delete(file);
        }

        [Fact]
        public void BadBase64OrAMissingFileTurnsTheSourceRedAndKeepsTheOutput()
        {
            Control page = Toolbox.ShowPage("Encoding");
            Control source = Toolbox.Find<Control>(page, "_source");
            TextBox sourceText = Toolbox.Find<TextBox>(page, "_sourceText");
            TextBox output = Toolbox.Find<TextBox>(page, "_text");

            sourceText.Text = "Man";
            Toolbox.Click(page, "_encode");
            // $ is outside the Base64 alphabet, so the decode fails, the source turns red, and the
            // earlier TWFu stays.
            sourceText.Text = "abc$";
            Toolbox.Click(page, "_decode");
            Assert.Equal(Color.Red, sourceText.ForeColor);
            Assert.Equal("TWFu", output.Text);

            Toolbox.Find<RadioButton>(page, "_sourceSelectFileName").Checked = true;
            // A fresh Guid names a file that does not exist in the temp folder, so encoding marks
            // the file box red.
            Toolbox.Find<ComboBox>(page, "_sourceFileName").Text = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            sourceText.Text = "Man";
            Toolbox.Click(page, "_encode");
            Assert.Equal(Color.Red, Toolbox.Find<ComboBox>(page, "_sourceFileName").ForeColor);
            Assert.Equal("TWFu", output.Text);

            Toolbox.Find<RadioButton>(page, "_sourceSelectText").Checked = true;
            sourceText.Text = "T2s=";
            Toolbox.Click(page, "_decode");
            Assert.Equal("Ok", output.Text);
            // A good decode after the failures puts both source colours back to black.
            Assert.Equal(Color.Black, source.ForeColor);
            Assert.Equal(Color.Black, sourceText.ForeColor);
        }

        [Fact]
        public void EditorTakesInputOnlyWhereAllowedAndMarksBadHexRed()
        {
            Control page = Toolbox.ShowPage("Encoding");
            TextBox text = Toolbox.Find<TextBox>(page, "_text");
            TextBox binary = Toolbox.Find<TextBox>(page, "_binary");

            binary.Text = "48 69";
            Assert.Equal("Hi", text.Text);
            // G is not a hex digit, so the binary box turns red and the text keeps "Hi".
            binary.Text = "48 6G";
            Assert.Equal(Color.Red, binary.ForeColor);
            Assert.Equal("Hi", text.Text);
            text.Text = "Ok";
            Assert.Equal("4F 6B", binary.Text);
            // An edit of the text rewrites the binary view and clears its red.
            Assert.Equal(Color.Black, binary.ForeColor);

            Control editor = Toolbox.Find<Control>(page, "_output");
            // The property is set by reflection on the editor control behind _output.
            editor.GetType().GetProperty("TextInputAllowed").SetValue(editor, false);
            Assert.True(text.ReadOnly);
            text.Text = "No";
            // With input disallowed, a change of the text no longer rewrites the binary view.
            Assert.Equal("4F 6B", binary.Text);
        }
    }
}
