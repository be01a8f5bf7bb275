/*
 * A serializable list of chosen plugin pages. Each entry pairs a plugin type's assembly-qualified
 * name with a page Guid, which are the two arguments PluginLoader.GetPage uses to find the page
 * again.
 */
using System;
using System.Collections.Generic;

namespace DevelopersToolbox
{
    [Serializable]
    public class SelectedPluginPages : List<SelectedPluginPage>
    {
    }

    [Serializable]
    public class SelectedPluginPage
    {

        private string _pluginAssemblyQualifiedName;
        private Guid _pageGuid;


        public string PluginAssemblyQualifiedName
        {
            get { return _pluginAssemblyQualifiedName; }
            set { _pluginAssemblyQualifiedName = value; }
        }

        public Guid PageGuid
        {
            get { return _pageGuid; }
            set { _pageGuid = value; }
        }

    }
}
