/*
 * Code-behind for the mobile master page. It declares the head, featured and main placeholders and
 * the form, and loading does nothing.
 */
using System;

namespace EBSApp
{
    public partial class Site_Mobile : System.Web.UI.MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.ContentPlaceHolder FeaturedContent;
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
