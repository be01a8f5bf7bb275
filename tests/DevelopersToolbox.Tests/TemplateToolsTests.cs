/*
 * Tests the Template page and TemplateHelper. Editing the template text rebuilds one named text
 * box per field, and typing in those boxes re-renders the output. Malformed templates turn the
 * template box red, and the helper's own parsing edge cases are checked directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TemplateTools;
using Xunit;

namespace DevelopersToolbox.Tests
{
    public class TemplateToolsTests
    {
        [Fact]
        public void TemplateListsItsFieldsAndRendersTheirValues()
        {
            Control page = Toolbox.ShowPage("Template");
            TextBox template = Toolbox.Find<TextBox>(page, "_template");
            TextBox output = Toolbox.Find<TextBox>(page, "_output");

            template.Text = "Hello ${name}, ${greeting} ${name}!";
            // Each field appears once, in order of first use: the second ${name} adds no second
            // box.
            Assert.Equal(new[] { "name", "greeting" }, Toolbox.Find<TableLayoutPanel>(page, "_fields").Controls.OfType<TextBox>().Select(b => b.Name));
            Toolbox.Find<TextBox>(page, "name").Text = "Ann";
            Toolbox.Find<TextBox>(page, "greeting").Text = "hi";
            Assert.Equal("Hello Ann, hi Ann!", output.Text);

            // "{{" renders as a single "{". The name box keeps "Ann" because the field survives
            // the edit.
            template.Text = "{{${name}}";
            Assert.Equal("Ann", Toolbox.Find<TextBox>(page, "name").Text);
            Assert.Equal("{Ann}", output.Text);

            // An empty field name marks the template red, and a valid one turns it black again.
            template.Text = "${}";
            Assert.Equal(Color.Red, template.ForeColor);
            template.Text = "${greeting}";
            Assert.Equal(Color.Black, template.ForeColor);
            // The greeting value typed earlier is still used after two template edits.
            Assert.Equal("hi", output.Text);
        }

        [Fact]
        public void HelperSkipsAnUnclosedFieldAndRendersAFieldAtTheVeryEnd()
        {
            var values = new Dictionary<string, string> { { "x", "1" } };

            // A "${" with no closing brace is not a field, and Render leaves it as written.
            Assert.Empty(TemplateHelper.GetFields("a ${x"));
            Assert.Equal("a ${x", TemplateHelper.Render("a ${x", values));
            Assert.Equal("a 1", TemplateHelper.Render("a ${x}", values));
            // An unknown field renders as nothing, so the spaces on either side of it remain.
            Assert.Equal("a  b", TemplateHelper.Render("a ${y} b", values));
            // Assert.Throws passes only for exactly System.Exception, not for a subclass.
            Assert.Throws<Exception>(() => TemplateHelper.GetFields("${}"));
        }
    }
}
