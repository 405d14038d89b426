/*
 * Code-behind for the Home page; its load handler does nothing.
 */
using System;

namespace EBSApp
{
    public partial class Home : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
