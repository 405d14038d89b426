/*
 * Code-behind for the user maintenance page: a form adds users, and a GridView lists them with
 * in-place edit and delete. Each handler calls BusinessLayer and then BindGrid, which reloads the
 * whole table from the database. Edit mode is tracked only through GridView1.EditIndex, which
 * RowEditing sets and update or cancel resets to -1. Results and validation messages are shown in
 * LblErrorMsg.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EBSApp.BL;

namespace EBSApp
{
    public partial class User : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblColumn1;
        protected System.Web.UI.WebControls.TextBox txtuserId;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtPassword;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.DropDownList ddlRole;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.CheckBox ChkStatus;
        protected System.Web.UI.WebControls.Button CmdSave;
        protected System.Web.UI.WebControls.Label LblErrorMsg;
        protected System.Web.UI.WebControls.GridView GridView1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is loaded only on the first request; postbacks rely on the handlers below
            // to rebind after each change.
            if (!IsPostBack)
            {
                BindGrid();
            }
        }
        /// <summary>
        /// Fetches every user row again on each call. Any change to EditIndex must come before this
        /// call to take effect.
        /// </summary>
        private void BindGrid()
        {
            var dt = new DataTable();
            BusinessLayer objBusinessLayer = new BusinessLayer();
            dt = objBusinessLayer.GetuserDetails();
            GridView1.DataSource = dt;
            GridView1.DataBind();

        }

        protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            int AutoId;
            // The grid's data key for the row is taken as the AutoID passed to UpdateUsers.
            AutoId = Convert.ToInt32(GridView1.DataKeys[e.RowIndex].Value.ToString());
            // These IDs name the controls inside the edit template, not the top form's txtuserId
            // or ddlRole.
            TextBox txtEditUserName = (TextBox)GridView1.Rows[e.RowIndex].FindControl("txtUserName");
            TextBox txtEditPassword = (TextBox)GridView1.Rows[e.RowIndex].FindControl("txtPassword");
            DropDownList ddlEditRole = (DropDownList)GridView1.Rows[e.RowIndex].FindControl("ddlRole");


            CheckBox ChkEditStatus = (CheckBox)GridView1.Rows[e.RowIndex].FindControl("chkEditStatus");
            bool Status = false;
            if (ChkEditStatus.Checked == true)
            {
                Status = true;
            }
            BusinessLayer objBusinessLayer = new BusinessLayer();
           
            // Values from the edited row are trimmed here, because BusinessLayer.UpdateUsers does
            // not trim them.
            int i = objBusinessLayer.UpdateUsers(AutoId, txtEditUserName.Text.Trim(), txtEditPassword.Text.Trim(), ddlEditRole.SelectedValue,Status);
            // Only a result of 0 is reported. The edit mode is left and the grid reloaded either
            // way.
            if (i == 0)
            {
                LblErrorMsg.Text = "Error on while save the record...";
            }
            GridView1.EditIndex = -1;
            
            BindGrid();

        }
        /// <summary>
        /// Setting NewEditIndex and rebinding is what makes the chosen row render its edit
        /// template.
        /// </summary>
        protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
        {
            GridView1.EditIndex = e.NewEditIndex;
            BindGrid();
        }
        /// <summary>
        /// Empties the add-user form after a save attempt, whether or not it succeeded.
        /// </summary>
        protected void ClearRecords()
        {
            txtuserId.Text = "";
            txtPassword.Text = "";
        }
        /// <summary>
        /// An EditIndex of -1 returns every row to read-only display without saving.
        /// </summary>
        protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            GridView1.EditIndex = -1;
            BindGrid();
        }
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int AutoId;
            // The AutoID comes from the grid's data key for the deleted row, as in RowUpdating.
            AutoId = Convert.ToInt32(GridView1.DataKeys[e.RowIndex].Value.ToString());
            BusinessLayer objBusinessLayer = new BusinessLayer();
            int i = objBusinessLayer.DeleteUser(AutoId);
            if (i == 0)
            {
                LblErrorMsg.Text = "Error on while delete the record...";
            }
            BindGrid();

        }
        /// <summary>
        /// Checks that the user ID and password are not blank, reads the status checkbox, then
        /// inserts. On a positive row count, the grid reloads and the form clears; otherwise an
        /// error is shown and the form still clears.
        /// </summary>
        protected void CmdSave_Click(object sender, EventArgs e)
        {
            bool Status = true;
            if (txtuserId.Text.Trim() == "")
            {
                LblErrorMsg.Text = "User Name is not empty";
                return;
            }
            if (txtPassword.Text.Trim() == "")
            {
                LblErrorMsg.Text = "Password is not empty";
                return;
            }
            // An unchecked box stores Status false and leaves any earlier message in place. A
            // checked box clears the message before the insert.
            if (ChkStatus.Checked == false)
            {
                Status = false;
            }
            else
            {
                LblErrorMsg.Text = "";
            }
            BusinessLayer objBusinessLayer = new BusinessLayer();
            int i = objBusinessLayer.InsertUsers(txtuserId.Text.Trim(), txtPassword.Text.Trim(), ddlRole.SelectedValue, Status);

            // For example, 1 inserted row shows "Records Saved", while 0 from a caught exception
            // shows the error.
            if (i > 0)
            {
                LblErrorMsg.Text = "Records Saved";
                BindGrid();
                ClearRecords();
            }
            else
            {
                LblErrorMsg.Text = "Error on while save the record...";
                ClearRecords();
            }

        }
    }
}
