/*
 * Checks that a scan of the program folder finds the seven tool plugins, and that a page can be
 * found again from its plugin's assembly-qualified type name and its Guid. A bad Guid or an
 * unknown type name must yield null. A DLL that is not a .NET assembly must not change the count.
 */
using System;
using System.IO;
using System.Linq;
using DevelopersToolbox;
using Xunit;

namespace DevelopersToolbox.Tests
{
    public class PluginLoaderTests
    {
        [Fact]
        public void ScanFindsEveryPartsPluginAndItsPagesAgainByName()
        {
            IPlugin[] plugins = Toolbox.Plugins();

            // Names are sorted before comparing, so the order in which plugins load does not
            // matter.
            Assert.Equal(new[] { "Binary Tools", "Color Tools", "Encoding Tools", "Network Tools", "Template Tools", "Time Tools", "XML Tools" },
                plugins.Select(p => p.Name).OrderBy(n => n).ToArray());
            IPlugin xml = plugins.Single(p => p.Name == "XML Tools");
            IPage xsl = xml.Pages.Single(p => p.Title == "XSL");

            // GetPage must return the same page instance, not an equal copy.
            Assert.Same(xsl, PluginLoader.Instance.GetPage(xml.GetType().AssemblyQualifiedName, xsl.Guid));
            Assert.Null(PluginLoader.Instance.GetPage(xml.GetType().AssemblyQualifiedName, Guid.NewGuid()));
            Assert.Null(PluginLoader.Instance.GetPage("Gone.GonePlugin, GoneTools", xsl.Guid));

            // A DLL that is not a .NET assembly, such as a native library, is passed over.
            File.WriteAllText("native.dll", "not an assembly");
            try
            {
                Assert.Equal(plugins.Length, Toolbox.Plugins().Length);
            }
            finally
            {
                // The file is removed in finally, so later scans never see it, even when the
                // assertion fails.
                File.Delete("native.dll");
            }
        }
    }
}
