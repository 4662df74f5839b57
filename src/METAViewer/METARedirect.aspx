<%@ Page Inherits="EvtaDex.SharePoint.Portal.METAViewer.METARedirect" %>
