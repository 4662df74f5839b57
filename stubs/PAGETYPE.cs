// Stand-in for SharePoint's form page types, not SharePoint itself: only the display form is called.
namespace Microsoft.SharePoint.WebControls
{
    public enum PAGETYPE
    {
        PAGE_DISPLAYFORM
    }
}
