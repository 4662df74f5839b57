// Stand-in for SharePoint's site, web and list objects, not SharePoint itself. A web's lists come from
// the web application's appSettings: each key is a list id, its value that list's display-form URL.
using System;
using System.Collections.Generic;
using System.Web.Configuration;
using Microsoft.SharePoint.WebControls;

namespace Microsoft.SharePoint
{
    public class SPSite : IDisposable
    {
        public SPSite(string url)
        {
        }

        public SPWeb OpenWeb()
        {
            return new SPWeb();
        }

        public void Dispose()
        {
        }
    }

    public class SPWeb : IDisposable
    {
        // A list id that is not here throws KeyNotFoundException, as a missing list does.
        public readonly Dictionary<Guid, SPList> Lists = new Dictionary<Guid, SPList>();

        public SPWeb()
        {
            foreach (string key in WebConfigurationManager.AppSettings)
            {
                Lists[new Guid(key)] = new SPList(WebConfigurationManager.AppSettings[key]);
            }
        }

        public void Dispose()
        {
        }
    }

    public class SPList
    {
        public readonly Dictionary<PAGETYPE, SPForm> Forms = new Dictionary<PAGETYPE, SPForm>();

        public SPList(string displayFormUrl)
        {
            Forms[PAGETYPE.PAGE_DISPLAYFORM] = new SPForm { Url = displayFormUrl };
        }
    }

    public class SPForm
    {
        public string Url { get; set; }
    }
}
