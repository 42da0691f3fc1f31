using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;

public partial class CustomersList : System.Web.UI.Page
{

    private DataConnection ObjConn = new DataConnection();
    private SortDirection _currentSortDirection;
    private string _currentSortExpression;
    private int _currentPageIndex;

    // These members are used to control the access to some columns according to VisualGuard permissions.
    private bool _isColumnFaxVisible = true;
    private bool _isColumnPhoneVisible = true;

    protected void Page_Load(object sender, EventArgs e)
    {
        NorthwindData connection = NorthwindData.GetNorthwindData();
        // The access to the columns is controlled by VisualGuard permissions.
        if (!IsColumnPhone_Visible)
        {
               // Indexes 8 and 9 are positions in the grid's column collection, so reordering the
               // columns in the markup must update them.
               CustomersDataList.Columns[8].Visible = false;
        }
        // Each flag is read only here, so setting it after Page_Load has run no longer changes the
        // grid.
        if (!IsColumnFax_Visible)
        {
            CustomersDataList.Columns[9].Visible = false;
        }
    }



    /// <summary>
    /// Initializes the component.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        // Handlers are attached before base.OnInit runs, so they are in place for every event that
        // follows init.
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent() // Handles the events.
    {
        // Handles the type of action on the DataGrid.
        this.CustomersDataList.RowCommand += new System.Web.UI.WebControls.GridViewCommandEventHandler(this.CustomersDataList_RowCommand);

        CurrentPageIndex = 0; // Initialize the current page index.
    }       // InitializeComponent()



    private void CustomersDataList_RowCommand(// Handles the CustomersDataList.RowCommand event.
        Object sender,
        GridViewCommandEventArgs e)
    { // Modifies the DataGrid according to the user's actions.

        // Command names are lower-cased so the match ignores case.
        switch (e.CommandName.ToLower())
        {
            case "select": // Allows customers to be selected.
                break;
            case "sort": // Allows all the columns to be sorted.
                break;
            case "page": // Allows all the pages to be navigated.
                int IndexPage;

                switch (e.CommandArgument.ToString().ToLower())
                {
                    case "first":
                        IndexPage = 0;
                        break;
                    case "last":
                        IndexPage = CustomersDataList.PageCount;
                        break;
                    default:
                        // Numeric arguments are 1-based page numbers, e.g. "3" gives index 2.
                        // Convert.ToInt16 throws on non-numeric text and on values above 32767.
                        IndexPage = Convert.ToInt16(e.CommandArgument) - 1;
                        break;
                }
                // The index is only stored here; it reaches the grid when ShowCustomers copies it
                // to PageIndex.
                CurrentPageIndex = IndexPage;
                break;
        }
    }       // CustomersDataList_RowCommand()

    /// <summary>
    /// Backed by a plain field, so the value lasts only for the current request.
    /// </summary>
    private int CurrentPageIndex
    {
        get { return _currentPageIndex; }
        set { _currentPageIndex = value; }
    }


    private SortDirection CurrentSortDirection
    {
        get { return _currentSortDirection; }
        set { _currentSortDirection = value; }
    }

    private string CurrentSortExpression
    {
        get { return _currentSortExpression; }
        set { _currentSortExpression = value; }
    }


    /// <summary> 
    /// Shows the customers list.
    /// </summary>
    private void ShowCustomers()
    {
        // Shows the customers in a DataGrid.
        CustomersDataList.PageIndex = CurrentPageIndex;
        // -1 clears any selected row.
        CustomersDataList.SelectedIndex = -1;
       
    }       // ShowCustomers()

    public bool IsColumnFax_Visible
    {
        get
        {
            return _isColumnFaxVisible;
        }
        set
        {
            _isColumnFaxVisible = value;
        }
    }
    public bool IsColumnPhone_Visible
    {
        get
        {
            return _isColumnPhoneVisible;
        }
        set
        {
            _isColumnPhoneVisible = value; ;
        }
    }
}
