/*
 * Finds plugins by loading each DLL in the current directory and creating one instance of every
 * exported type assignable to IPlugin. Instances are cached by type in a single shared loader.
 * Repeated scans, and lookups through an assembly-qualified name, therefore return the same object
 * for a given type. Pages are then located within a plugin by matching their Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

namespace DevelopersToolbox
{
    public class PluginLoader
    {

        private static PluginLoader s_instance;

        private static readonly Type PLUGIN_TYPE = typeof(IPlugin);

        /// <summary>
        /// Holds one instance per plugin type. Only types that were successfully constructed are
        /// stored here.
        /// </summary>
        private Dictionary<Type, IPlugin> _loadedPlugins = new Dictionary<Type, IPlugin>();

        protected PluginLoader()
        {
        }

        /// <summary>
        /// The instance is created on first access and reused after that.
        /// </summary>
        public static PluginLoader Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new PluginLoader();
                }
                return s_instance;
            }
        }

        public IPlugin[] GetPlugins()
        {

            List<IPlugin> allKnownPlugins = new List<IPlugin>();
            string[] dllNames = GetPossiblePluginFileNames();
            foreach (string assemblyFile in dllNames)
            {

                IPlugin[] plugins = GetPlugins(assemblyFile);
                allKnownPlugins.AddRange(plugins);
            }

            return allKnownPlugins.ToArray();

        }

        private IPlugin[] GetPlugins(string fileName)
        {
            List<IPlugin> allKnownPlugins = new List<IPlugin>();

            Assembly assembly;
            try
            {
                assembly = Assembly.LoadFrom(fileName);
            }
            catch (BadImageFormatException)
            {
                // A file that is not a .NET assembly, such as a native library, holds no plugins.
                return allKnownPlugins.ToArray();
            }
            // Only public types are examined.
            Type[] allTypes = assembly.GetExportedTypes();

            foreach (Type type in allTypes)
            {

                // This is true for any exported type implementing IPlugin, whether directly or
                // through a base class.
                if (PLUGIN_TYPE.IsAssignableFrom(type))
                {
                    IPlugin plugin = CreatePlugin(type);
                    if (plugin != null)
                    {
                        allKnownPlugins.Add(plugin);
                    }
                }

            }

            return allKnownPlugins.ToArray();

        }

        private IPlugin CreatePlugin(Type pluginType)
        {
            IPlugin plugin;

            if (!_loadedPlugins.TryGetValue(pluginType, out plugin))
            {
                // Type.EmptyTypes asks for a public parameterless instance constructor. A type
                // without one yields null, is skipped, and is not cached, so it is checked again
                // on every scan.
                ConstructorInfo con = pluginType.GetConstructor(Type.EmptyTypes);
                if (con == null)
                {
                    return null;
                }

                plugin = (IPlugin)con.Invoke(new object[0]);
                _loadedPlugins.Add(pluginType, plugin);
            }

            return plugin;
        }

        private string[] GetPossiblePluginFileNames()
        {
            // Searches only the top level of the process's current directory, which can differ
            // from the executable's folder.
            List<string> fileNames = new List<string>(Directory.GetFiles(".", "*.dll"));
            // The loop walks a copy, because removing items from a list while enumerating that
            // same list would throw.
            foreach (string fileName in fileNames.ToArray())
            {
                string fileNameOnly = Path.GetFileNameWithoutExtension(fileName);
                // The comparison ignores case, so "developerstoolbox.dll" and
                // "DevelopersToolboxLib.DLL" are both dropped.
                if (fileNameOnly.Equals("DevelopersToolbox", StringComparison.InvariantCultureIgnoreCase) ||
                    fileNameOnly.Equals("DevelopersToolboxLib", StringComparison.InvariantCultureIgnoreCase)
                    )
                {
                    fileNames.Remove(fileName);
                }
            }
            return fileNames.ToArray();
        }

        public IPlugin GetPlugin(string pluginAssemblyQualifiedName)
        {
            // Passing false makes GetType return null instead of throwing when the name cannot be
            // resolved.
            Type pluginType = Type.GetType(pluginAssemblyQualifiedName, false);
            if (pluginType == null)
            {
                return null;
            }
            return CreatePlugin(pluginType);
        }

        public IPage GetPage(IPlugin plugin, Guid pageGuid)
        {
            // Returns the first page whose Guid matches, or null if none does.
            foreach (IPage page in plugin.Pages)
            {
                if (page.Guid == pageGuid)
                {
                    return page;
                }
            }

            return null;
        }

        public IPage GetPage(string pluginAssemblyQualifiedName, Guid pageGuid)
        {
            IPlugin plugin = GetPlugin(pluginAssemblyQualifiedName);
            if (plugin == null)
            {
                return null;
            }
            return GetPage(plugin, pageGuid);
        }


    }
}
