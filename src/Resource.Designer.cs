using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace EvtaDex.SharePoint.Portal
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resource
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resource()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("EvtaDex.SharePoint.Portal.Resource", typeof(Resource).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string CONNECTED_TO_CONSUMER_MSG
        {
            get { return ResourceManager.GetString("CONNECTED_TO_CONSUMER_MSG", resourceCulture); }
        }

        internal static string CONNECTED_TO_FILTERCONSUMER_MSG
        {
            get { return ResourceManager.GetString("CONNECTED_TO_FILTERCONSUMER_MSG", resourceCulture); }
        }

        internal static string CONNECTED_TO_PROVIDER_MSG
        {
            get { return ResourceManager.GetString("CONNECTED_TO_PROVIDER_MSG", resourceCulture); }
        }

        internal static string NOTCONNECTED_TO_CONSUMER
        {
            get { return ResourceManager.GetString("NOTCONNECTED_TO_CONSUMER", resourceCulture); }
        }

        internal static string NOTCONNECTED_TO_FILTERCONSUMER_MSG
        {
            get { return ResourceManager.GetString("NOTCONNECTED_TO_FILTERCONSUMER_MSG", resourceCulture); }
        }

        internal static string NOTCONNECTED_TO_PROVIDER
        {
            get { return ResourceManager.GetString("NOTCONNECTED_TO_PROVIDER", resourceCulture); }
        }

        internal static string TITLE_WRAPPER_DEFAULT
        {
            get { return ResourceManager.GetString("TITLE_WRAPPER_DEFAULT", resourceCulture); }
        }

        internal static string TITLE_WRAPPER_FOR
        {
            get { return ResourceManager.GetString("TITLE_WRAPPER_FOR", resourceCulture); }
        }
    }
}
