/*
 * Code-behind for the main master page. It declares the head and main content placeholders, the
 * form, the body element and a link button, and loading does nothing.
 */
using Microsoft.AspNet.FriendlyUrls.Resolvers;
using System;

namespace EBSApp
{
    public partial class SiteMaster : System.Web.UI.MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
        protected System.Web.UI.HtmlControls.HtmlGenericControl bodyCssClass;
        protected System.Web.UI.HtmlControls.HtmlForm form2;
        protected System.Web.UI.WebControls.LinkButton LinkButton1;
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
