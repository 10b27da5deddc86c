// Stand-in for DevExpress's GridControl, which no registry here serves: a grid bound to its
// DataSource, shown through a WinForms DataGridView.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Its columns are the main view's visible columns in VisibleIndex order, bound by FieldName,
    /// or one per property of the rows when the view has none. Rows follow the data source.
    /// </summary>
    public class GridControl : Panel, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            BackgroundColor = Color.White,
            MultiSelect = false
        };
        private bool initializing;
        private Views.Base.BaseView mainView;

        public GridControl()
        {
            Controls.Add(grid);
            // Mono's grid never asks for error texts, so they are set as each cell is formatted.
            grid.CellFormatting += (s, e) =>
            {
                var row = RowObject(e.RowIndex) as IDXDataErrorInfo;
                if (row == null) return;
                var cellError = new ErrorInfo();
                row.GetPropertyError(grid.Columns[e.ColumnIndex].DataPropertyName, cellError);
                var rowError = new ErrorInfo();
                row.GetError(rowError);
                var gridRow = grid.Rows[e.RowIndex];
                if (gridRow.Cells[e.ColumnIndex].ErrorText != (cellError.ErrorText ?? "")) gridRow.Cells[e.ColumnIndex].ErrorText = cellError.ErrorText;
                if (gridRow.ErrorText != (rowError.ErrorText ?? "")) gridRow.ErrorText = rowError.ErrorText;
            };
        }

        internal DataGridView Grid => grid;

        public object DataSource
        {
            get { return grid.DataSource; }
            set { grid.DataSource = value; }
        }

        public Views.Base.BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                mainView.GridControl = this;
                RefreshView();
            }
        }

        public ItemCollection<Views.Base.BaseView> ViewCollection { get; } = new ItemCollection<Views.Base.BaseView>();
        /// <summary>
        /// Repository items are kept but never used as cell editors, so every column here is a
        /// plain text box column. DevExpress lets a column edit its cells through one of these
        /// items.
        /// </summary>
        public ItemCollection<RepositoryItem> RepositoryItems { get; } = new ItemCollection<RepositoryItem>();

        private object RowObject(int rowIndex) => rowIndex >= 0 && rowIndex < grid.Rows.Count ? grid.Rows[rowIndex].DataBoundItem : null;

        /// <summary>
        /// Applies the view's columns and options; called again whenever one of them changes.
        /// </summary>
        internal void RefreshView()
        {
            var view = mainView as GridView;
            if (initializing || view == null) return;
            var columns = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            grid.AutoGenerateColumns = columns.Count == 0;
            if (columns.Count > 0)
            {
                grid.Columns.Clear();
                foreach (var column in columns)
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        DataPropertyName = column.FieldName,
                        HeaderText = Regex.Replace(column.FieldName, "(?<=[a-z])(?=[A-Z])", " "),
                        ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly,
                        DefaultCellStyle = { BackColor = column.AppearanceCell.BackColor }
                    });
                }
                // Bound again, so that the new columns read the rows.
                var source = grid.DataSource;
                grid.DataSource = null;
                grid.DataSource = source;
            }
            grid.ReadOnly = view.OptionsBehavior.ReadOnly;
            grid.ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders;
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            RefreshView();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Options whose changes the grid applies at once.
    /// </summary>
    public abstract class ViewOptions
    {
        internal event Action Changed;

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            Changed?.Invoke();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : Views.Base.BaseView
    {
        public GridView()
        {
            Columns.Changed += () =>
            {
                foreach (var column in Columns) column.View = this;
                GridControl?.RefreshView();
            };
            OptionsBehavior.Changed += () => GridControl?.RefreshView();
            OptionsView.Changed += () => GridControl?.RefreshView();
        }

        public ItemCollection<GridColumn> Columns { get; } = new ItemCollection<GridColumn>();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public int RowHeight { get; set; }

        private DataGridView Grid => GridControl.Grid;

        public object GetFocusedRow() => Grid.CurrentRow?.DataBoundItem;

        /// <summary>
        /// int.MinValue when no row is focused.
        /// </summary>
        public int FocusedRowHandle => Grid.CurrentRow?.Index ?? int.MinValue;

        /// <summary>
        /// The grid shows the rows in their data source order, so a row handle is the row's data
        /// source index; -1 for no row.
        /// </summary>
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < Grid.Rows.Count ? rowHandle : -1;

        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex;

        public void MakeRowVisible(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < Grid.Rows.Count) Grid.FirstDisplayedScrollingRowIndex = rowHandle;
        }
    }

    public class GridViewAppearances
    {
        /// <summary>
        /// This stub never reads the header or row appearances. Only each column's AppearanceCell
        /// back color reaches the grid, while DevExpress applies these appearances to headers and
        /// rows.
        /// </summary>
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior : Views.Base.ViewOptions
    {
        private bool readOnly;

        public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
    }

    public class GridOptionsView : Views.Base.ViewOptions
    {
        private bool showColumnHeaders = true;

        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { Set(ref showColumnHeaders, value); } }
        public bool ShowGroupPanel { get; set; }
        /// <summary>
        /// ShowIndicator, ShowGroupPanel and RowAutoHeight are stored but ignored, so the
        /// DataGridView's row header column stays visible. DevExpress hides the indicator column
        /// when ShowIndicator is false.
        /// </summary>
        public bool ShowIndicator { get; set; }
        public bool RowAutoHeight { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public GridColumn()
        {
            OptionsColumn.Changed += () => View?.GridControl?.RefreshView();
            AppearanceCell.Changed += (s, e) => View?.GridControl?.RefreshView();
        }

        internal GridView View { get; set; }

        public string FieldName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Visible and VisibleIndex are independent here, and changing either after EndInit does
        /// not refresh the grid. In DevExpress, showing a column gives it a visible index, a
        /// VisibleIndex of -1 hides it, and the grid updates at once.
        /// </summary>
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
    }

    public class OptionsColumn : Views.Base.ViewOptions
    {
        private bool allowEdit = true;
        private bool readOnly;

        public bool AllowEdit { get { return allowEdit; } set { Set(ref allowEdit, value); } }
        public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
        public bool TabStop { get; set; }
    }
}
