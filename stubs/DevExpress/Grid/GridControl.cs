// Stand-in for DevExpress.XtraGrid.GridControl: a control that hosts a Windows Forms DataGridView
// and shows the rows of its DataSource through its MainView (a GridView).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        public const int NewItemRowHandle = -2147483647;
        public const int AutoFilterRowHandle = -2147483646;

        private object dataSource;
        private string dataMember = "";
        private BaseView mainView;

        internal readonly DataGridView Grid;

        public GridControl()
        {
            Grid = new GridDataGridView { Dock = DockStyle.Fill };
            Controls.Add(Grid);
            Grid.MouseDown += (s, e) => OnMouseDown(e);
            Grid.MouseUp += (s, e) => OnMouseUp(e);
            Grid.MouseMove += (s, e) => OnMouseMove(e);
            Grid.MouseClick += (s, e) => OnMouseClick(e);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            Grid.MouseEnter += (s, e) => OnMouseEnter(e);
            Grid.MouseLeave += (s, e) => OnMouseLeave(e);
            Grid.GotFocus += (s, e) => OnGotFocus(e);
            Grid.DragEnter += (s, e) => OnDragEnter(e);
            Grid.DragOver += (s, e) => OnDragOver(e);
            Grid.DragDrop += (s, e) => OnDragDrop(e);
            Grid.DragLeave += (s, e) => OnDragLeave(e);
            Grid.GiveFeedback += (s, e) => OnGiveFeedback(e);
            Grid.QueryContinueDrag += (s, e) => OnQueryContinueDrag(e);
        }

        /// <summary>A DataGridView whose double buffering is on, as the painted rows flicker without it.</summary>
        internal class GridDataGridView : DataGridView
        {
            public GridDataGridView() { DoubleBuffered = true; }

            /// <summary>Asked first on a mouse press; true when the view handled it (check-box row selection).</summary>
            internal Func<MouseEventArgs, bool> MouseDownFirst;

            protected override void OnMouseDown(MouseEventArgs e)
            {
                // A press takes the keyboard to the grid, as the real grid does (Mono's DataGridView does not).
                if (CanFocus && !Focused) Focus();
                if (MouseDownFirst != null && MouseDownFirst(e)) return;
                base.OnMouseDown(e);
            }

            private int rowsRemoved;

            protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
            {
                rowsRemoved++;
                base.OnRowsRemoved(e);
            }

            // Mono's DataGridView reads the clicked cell again after raising the cell click; when a
            // handler of that click took the row away (a row removed from a list), the cell is gone.
            protected override void OnMouseClick(MouseEventArgs e)
            {
                int before = rowsRemoved;
                try { base.OnMouseClick(e); }
                catch (ArgumentOutOfRangeException) when (rowsRemoved != before) { }
            }

            protected override void OnMouseDoubleClick(MouseEventArgs e)
            {
                int before = rowsRemoved;
                try { base.OnMouseDoubleClick(e); }
                catch (ArgumentOutOfRangeException) when (rowsRemoved != before) { }
            }
        }

        public override bool AllowDrop { get => base.AllowDrop; set { base.AllowDrop = value; Grid.AllowDrop = value; } }

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; RefreshDataSource(); }
        }

        public string DataMember
        {
            get => dataMember;
            set { dataMember = value ?? ""; RefreshDataSource(); }
        }

        internal BaseView MainViewField => mainView;

        /// <summary>The view that shows the rows; a grid made in code gets a GridView of its own.</summary>
        public BaseView MainView
        {
            get
            {
                if (mainView == null) MainView = new DevExpress.XtraGrid.Views.Grid.GridView();
                return mainView;
            }
            set
            {
                if (mainView == value) return;
                mainView?.Detach();
                mainView = value;
                if (mainView != null)
                {
                    if (!ViewCollection.Contains(mainView)) ViewCollection.Add(mainView);
                    mainView.Attach(this);
                }
            }
        }

        public BaseView DefaultView => mainView;
        /// <summary>
        /// Reads always give the main view and a set is ignored. In the real GridControl, setting
        /// it moves focus to the given view.
        /// </summary>
        public BaseView FocusedView { get => mainView; set { } }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<BaseView> Views => ViewCollection;

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public GridLevelNode LevelTree { get; } = new GridLevelNode();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        private ToolTipController toolTipController;
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Hook(this); } }

        public bool EnableBestView { get; set; }
        public DevExpress.XtraEditors.ControlNavigator EmbeddedNavigator { get; } = new DevExpress.XtraEditors.ControlNavigator();

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        private int updateCount;

        public void BeginUpdate() { updateCount++; Grid.SuspendLayout(); }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            Grid.ResumeLayout();
            if (updateCount == 0) RefreshDataSource();
        }

        internal bool IsUpdateLocked => updateCount > 0 || initializing;

        /// <summary>Reads the data source again and redraws the rows.</summary>
        public void RefreshDataSource()
        {
            if (IsUpdateLocked) return;
            mainView?.LoadData();
        }

        public void ShowPrintPreview() => mainView?.ShowPrintPreview();
        public void Print() => mainView?.Print();
        /// <summary>
        /// Writes the xlsx format even when asked for XLS, whereas the real method writes the older
        /// binary XLS format.
        /// </summary>
        public void ExportToXls(string path) => ExportToXlsx(path);
        public void ExportToXlsx(string path) => (MainView as DevExpress.XtraGrid.Views.Grid.GridView)?.ExportToXlsx(path);
        public void ExportToXlsx(string path, DevExpress.XtraPrinting.XlsxExportOptions options) => (MainView as DevExpress.XtraGrid.Views.Grid.GridView)?.ExportToXlsx(path, options);
        public void ExportToPdf(string path) => (MainView as DevExpress.XtraGrid.Views.Grid.GridView)?.ExportToPdf(path);
        public void ExportToText(string path) => mainView?.ExportToText(path, "\t");

        private bool initializing;
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; RefreshDataSource(); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (mainView != null && !mainView.IsLoaded) RefreshDataSource();
        }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : List<GridLevelNode> { }

    public enum ColumnFilterMode { Value, DisplayText }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
}
