// Stand-in for SharePoint's URL and redirect utilities, not SharePoint itself.
using System.Web;

namespace Microsoft.SharePoint.Utilities
{
    public enum SPRedirectFlags
    {
        Default
    }

    public static class SPUrlUtility
    {
        // Joins the two parts with exactly one slash between them.
        public static string CombineUrl(string baseUrl, string relativeUrl)
        {
            return baseUrl.TrimEnd('/') + "/" + relativeUrl.TrimStart('/');
        }
    }

    public static class SPUtility
    {
        // Answers 302 with url as Location and lets the page finish normally.
        public static void Redirect(string url, SPRedirectFlags flags, HttpContext context)
        {
            context.Response.Redirect(url, false);
        }
    }
}
