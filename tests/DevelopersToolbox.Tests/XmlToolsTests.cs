/*
 * Tests the XML Format, XPath and XSL pages. Each test feeds XML in as pasted text or through file
 * names and clicks the page's button. Valid input must give the expected text. Malformed input
 * must put the exception text, starting with its type name, into the output box. The XPath and XSL
 * pages must also keep the last used query or file name at the top of their history lists.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DevelopersToolbox.Tests
{
    public class XmlToolsTests
    {
        /// <summary>
        /// Works on any control that contains these two names: a whole page, or one source box of
        /// the XSL page.
        /// </summary>
        private static void Paste(Control source, string xml)
        {
            // Choosing the XML radio button makes the source read the pasted text rather than a
            // file.
            Toolbox.Find<RadioButton>(source, "_sourceSelectXml").Checked = true;
            Toolbox.Find<RichTextBox>(source, "_sourceXml").Text = xml;
        }

        [Fact]
        public void FormatIndentsTheXmlAndShowsTheErrorOfMalformedXml()
        {
            Control page = Toolbox.ShowPage("XML Format");
            RichTextBox output = Toolbox.Find<RichTextBox>(page, "_formattedXml");

            Paste(page, "<a><b>1</b></a>");
            Toolbox.Click(page, "_formatXmlButton");
            // Line endings are normalised, so the check holds whether the output uses "\r\n" or
            // "\n".
            Assert.Contains("<a>\n  <b>1</b>\n</a>", output.Text.Replace("\r\n", "\n"));

            Paste(page, "<a><b></a>");
            Toolbox.Click(page, "_formatXmlButton");
            Assert.StartsWith("System.Xml.XmlException", output.Text);
        }

        [Fact]
        public void XPathListsEachMatchUnderItsHeaderAndRemembersTheQuery()
        {
            Control page = Toolbox.ShowPage("XPath");
            TextBox results = Toolbox.Find<TextBox>(page, "_results");
            ComboBox xpath = Toolbox.Find<ComboBox>(page, "_xpath");

            Paste(page, "<a><b>1</b><c/><b>2</b></a>");
            xpath.Text = "//b";
            Toolbox.Click(page, "_evaluate");
            string[] lines = results.Text.Replace("\r\n", "\n").Split('\n');
            // Each match gets a header line "- (index/count) ---", followed by the match's XML.
            Assert.StartsWith("- (1/2) ---", lines[0]);
            Assert.Equal("<b>1</b>", lines[1]);
            Assert.StartsWith("- (2/2) ---", lines[2]);
            Assert.Equal("<b>2</b>", lines[3]);
            // The query just run is placed first in the combo box's history.
            Assert.Equal("//b", xpath.Items[0]);

            xpath.Text = "//[";
            Toolbox.Click(page, "_evaluate");
            Assert.StartsWith("System.Xml.XPath.XPathException", results.Text);
            // The query that failed is not added, so the history still holds only "//b".
            Assert.Single(xpath.Items);
        }

        [Fact]
        public void XslTransformsXmlFromFilesAndShowsTheErrorOfAMalformedStylesheet()
        {
            Control page = Toolbox.ShowPage("XSL");
            TextBox results = Toolbox.Find<TextBox>(page, "_results");
            // Each of the two source boxes holds its own _sourceFileName combo, so each one is
            // searched inside its own box.
            Control xml = Toolbox.Find<UserControl>(page, "_sourceXml");
            Control xsl = Toolbox.Find<UserControl>(page, "_sourceXsl");
            string xmlFile = Path.GetTempFileName();
            string xslFile = Path.GetTempFileName();
            File.WriteAllText(xmlFile, "<names><n>Ann</n><n>Bo</n></names>");
            File.WriteAllText(xslFile, "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                "<xsl:output method='text'/><xsl:template match='/'><xsl:for-each select='//n'>[<xsl:value-of select='.'/>]</xsl:for-each></xsl:template></xsl:stylesheet>");

            // Setting only the file name text is enough for the page to read these files when
            // transforming.
            Toolbox.Find<ComboBox>(xml, "_sourceFileName").Text = xmlFile;
            Toolbox.Find<ComboBox>(xsl, "_sourceFileName").Text = xslFile;
            Toolbox.Click(page, "_transform");
            Assert.Equal("[Ann][Bo]", results.Text);
            // The stylesheet's file name is remembered first in that box's history.
            Assert.Equal(xslFile, Toolbox.Find<ComboBox>(xsl, "_sourceFileName").Items[0]);

            // Pasting into the XSL box switches it from the file to text. The unclosed stylesheet
            // must raise an XmlException, which is shown in the results.
            Paste(xsl, "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'><xsl:template>");
            Toolbox.Click(page, "_transform");
            Assert.StartsWith("System.Xml.XmlException", results.Text);
            File.Delete(xmlFile);
            File.Delete(xslFile);
        }
    }
}
