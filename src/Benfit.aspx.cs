/*
 * Code-behind for a benefit entry page: control fields for an ID box, a name box, a status
 * checkbox, a button and a grid. It has no event logic yet.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EBSApp.BL;

namespace EBSApp
{
    public partial class Benfit : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblColumn1;
        protected System.Web.UI.WebControls.TextBox txtBenefitId;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtFirstName;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.CheckBox ChkStatus;
        /// <summary>
        /// Although the name starts with Label, this field is declared as a Button.
        /// </summary>
        protected System.Web.UI.WebControls.Button Label6;
        protected System.Web.UI.WebControls.GridView GridView1;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
