/*
 * Employee grid page that applies VisualGuard rules per row. As each data row binds, a permission
 * lookup decides whether that row stays editable. A HideSalary property lets callers hide the
 * salary column. Page load and the add button do nothing here.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Talmerex.VisualGuard.Security;

public partial class EmployeesList : System.Web.UI.Page
{
    private bool hideSalary = false;
    protected void Page_Load(object sender, EventArgs e)
    {


    }
    protected void addButton_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Initializes the component.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent() // Handles the events.
    {
    }       // InitializeComponent()


    protected void EmployeesDataList_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            VGIPermission permission = Talmerex.VisualGuard.Security.VGSecurityManager.Principal.GetPermission(@"\Employees\Disallow to edit employees of other countries");
            // A user with no such permission can edit every row. Otherwise only rows whose Country
            // matches the permission's Country stay enabled. For example, a permission with
            // "France" disables a "Germany" row.
            bool isEditable = permission == null || (String)permission["Country"] == (String)((DataRowView)e.Row.DataItem)["Country"];
            e.Row.Enabled = isEditable;
        }
    }

    public bool HideSalary
    {
        get { return this.hideSalary; }
        set
        {
            // Column 5 is the salary column by position, so the setter changes the grid directly
            // as well as storing the flag.
            EmployeesDataList.Columns[5].Visible = !value;
            this.hideSalary = value;
        }
    }

}
