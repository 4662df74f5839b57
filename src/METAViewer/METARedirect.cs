/*
 * Turns a request carrying item, list and site query values into a redirect to a fixed viewer
 * page. Values still holding their literal placeholder tokens are treated as empty. OnLoad always
 * passes an encoded url. It adds a metaurl only when GetListUrl finds the list's display form and
 * GetMetaUrl can add a valid item ID to it. Any exception is written to the response as an
 * HTML-encoded message instead of redirecting.
 */
using System;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Utilities;
using System.Web;

namespace EvtaDex.SharePoint.Portal.METAViewer
{
    public class METARedirect : System.Web.UI.Page
    {
        /// <summary>
        /// Server-relative viewer page that every successful request is redirected to.
        /// </summary>
        private const string METAREDIRECT_PAGE = @"/ssp/admin/Content/metaviewer.aspx";

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                string itemId, itemUrl, listId, siteUrl, recurrenceId;
                string url = string.Empty;
                string metaUrl = string.Empty;

                if (null == Request.QueryString)
                {
                    throw new ArgumentNullException("SiteUrl", "Invalid reference to the site.");
                }

                // A value equal to its braced token name means the caller never filled it in, so
                // it counts as missing.
                itemId = Request.QueryString["ItemId"];
                if ( itemId == "{ItemId}") itemId = string.Empty;
                
                itemUrl = Request.QueryString["ItemUrl"];
                if (itemUrl == "{ItemUrl}") itemUrl = string.Empty;
                
                listId = Request.QueryString["ListId"];
                if (listId == "{ListId}") listId = string.Empty;
                
                siteUrl = Request.QueryString["SiteUrl"];
                if (siteUrl == "{SiteUrl}") siteUrl = string.Empty;
                
                recurrenceId = Request.QueryString["RecurrenceId"];
                if (recurrenceId == "{RecurrenceId}") recurrenceId = string.Empty;
                
                url = siteUrl + itemUrl;

                // Without both an item ID and an item URL, only the site URL is passed on. A
                // missing list ID keeps the full URL but leaves metaUrl empty.
                if (!string.IsNullOrEmpty(itemId) && !string.IsNullOrEmpty(itemUrl))
                {
                    if (!string.IsNullOrEmpty(listId))
                    {
                        string listUrl = GetListUrl(SPUrlUtility.CombineUrl( siteUrl, itemUrl), listId);
                        metaUrl = GetMetaUrl(listUrl, itemId);
                    }
                }
                else
                {
                    url = siteUrl;
                }
                
                string navigateTo = METAREDIRECT_PAGE + "?url=" + HttpUtility.UrlEncode(url);

                if (!string.IsNullOrEmpty(metaUrl))
                {
                    // The display-form URL from the list is relative, so it is joined to the site URL
                    // before encoding.
                    navigateTo += "&metaurl=" + HttpUtility.UrlEncode(SPUrlUtility.CombineUrl(siteUrl, metaUrl));
                }
                SPUtility.Redirect(navigateTo, SPRedirectFlags.Default, this.Context);
            }
            catch (Exception ex)
            {
                Response.Write(HttpUtility.HtmlEncode(ex.Message));
            }
        }

        private string GetListUrl(string itemUrl, string listId)
        {
            string listUrl = string.Empty;
            // Any failure, such as a bad GUID or an unknown list, is swallowed and yields an empty
            // string, so no metaurl is added.
            try {
                Guid id = new Guid(listId);
                // Both the site and the web are disposed when this block ends.
                using (SPSite site = new SPSite(itemUrl))
                {
                    using (SPWeb web = site.OpenWeb())
                    {
                        SPList list = web.Lists[id];
                        listUrl = list.Forms[PAGETYPE.PAGE_DISPLAYFORM].Url;
                    }
                }
            }
            catch {
                
            }
            return HttpUtility.UrlDecode( listUrl);
        }

        private string GetMetaUrl(string listUrl, string itemId)
        {
            string metaUrl = string.Empty;
            int id = 0;
            // Only positive integer ids produce a display-form address; "0", negatives or
            // non-numeric ids leave it empty, e.g. "12" gives listUrl + "?ID=12"; an empty listUrl (no list found) leaves it empty too.
            if (int.TryParse(itemId, out id) == true && id >0 && !string.IsNullOrEmpty(listUrl))
                metaUrl = HttpUtility.UrlDecode(listUrl + "?ID=" + itemId);

            return metaUrl;
        }

    }
}
