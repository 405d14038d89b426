/*
 * Code-behind for the Default page; its load handler does nothing.
 */
using System;

namespace EBSApp
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
