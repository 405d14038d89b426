/*
 * Holds control fields for a master page with title and main content placeholders and a form,
 * declared in its own namespace.
 */
using Microsoft.AspNet.FriendlyUrls.Resolvers;

namespace YourNamespace
{
    public partial class MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder TitleContent;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
