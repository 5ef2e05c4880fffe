/*
 * Shows IResource items in a read-only DevExpress grid with icon, title, id and type columns,
 * filters them by search text and reports the double-clicked item. The constructor builds the grid
 * in InitializeComponent and then wraps its GridView in a GridViewBinder, which defines the
 * columns and asks GetIsRowVisible about every row. Search stores the criteria in the binder, and
 * the row filter reads them back as SearchWords. Icon and id cells are unbound and are filled on
 * request by the CustomUnboundColumnData handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CentralServer;
using DevExpress.Data;

namespace Garvanex.Shell.Views.Common
{
    public class ResourceGridControl : DevExpress.XtraEditors.XtraUserControl, ISearchable, IInputEventPerformer
    {
        #region Fields

        private readonly GridViewBinder _gridViewBinder;
        private readonly GridViewHandler _gridViewHandler;
        /// <summary>
        /// Each accessor yields one text per row for the search filter: the title, the id written
        /// with the invariant culture, and the display name looked up for the resource type.
        /// </summary>
        private readonly List<Func<IResource, string>> _searchPropertyAccessors = new List<Func<IResource, string>>
                                                                                      {
                                                                                          x => x.Title,
                                                                                          x => x.Id.ToString(CultureInfo.InvariantCulture),
                                                                                          x => ServerModelHelpers.GetCsObjectInfo(x.Type).Name
                                                                                      };
        /// <summary>
        /// Kept so the unbound-data handler can tell which column a cell request is for.
        /// </summary>
        private readonly GridColumnBinder _idColumn;
        private readonly GridColumnBinder _imageColumn;
        private IContainer components;

        #endregion

        #region Events

        public class ItemDoubleClickEventArgs : EventArgs
        {
            #region Constructors

            public ItemDoubleClickEventArgs(IResource resource)
            {
                Resource = resource;
            }

            #endregion

            #region Properties

            public IResource Resource { get; private set; }

            #endregion
        }

        public event EventHandler<ItemDoubleClickEventArgs> ItemDoubleClick;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, since it creates the GridView that DefaultUi, the
        /// binder and the handler all work on.
        /// </summary>
        public ResourceGridControl()
        {
            InitializeComponent();

            GridView.DefaultUi();

            // create grid view binder

            _gridViewBinder = new GridViewBinder(GridView);

            _gridViewHandler = new GridViewHandler(GridView);

            // create columns

            _imageColumn = _gridViewBinder.NewColumn(GridColumnType.Icon, null, 30, UnboundColumnType.Integer)
                                     .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                     .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                                     .SetFixedWidth()
                                     .Search(false)
                                     .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName((IResource o) => o.Type));

            // Id cells come from the unbound-data handler; whether the column is visible is read
            // from Settings.Default.ShowIds only once, here.
            _idColumn = _gridViewBinder.NewColumn<int>(GridColumnType.Common, Resources.ResourceGridControl_UnboundColumnId_Caption, 75, UnboundColumnType.Integer)
                .FormatWith(Globals.Formatters.IdFormatter)
                .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds);

            // The icon column comes first, 30 px fixed and excluded from search; its integer cells
            // hold an ImageType that the formatter turns into HTML drawn from the 16-pixel image
            // store, and FieldNameSortGroup makes sorting and grouping use Type instead. The type
            // column's formatter casts ResourceType to CSObjectTypes by value to find its name,
            // and SetRowVisibility hands each row to GetIsRowVisible.
            _gridViewBinder.AddColumn(_imageColumn)
                .AddColumn(c => c.NewColumn<IResource, string>(GridColumnType.Common, Resources.ResourceGridControl_TitleColumn_Caption, 200, x => x.Title)
                                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(_idColumn)
                .AddColumn(c => c.NewColumn<IResource, ResourceType>(GridColumnType.Common, Resources.ResourceGridControl_TypeColumn_Caption, 200, x => x.Type)
                                .FormatWith(x => ServerModelHelpers.GetCsObjectInfo((CSObjectTypes)x).Name)
                                .AlignText(DevExpress.Utils.HorzAlignment.Near, true))
                .SetRowVisibility(GetIsRowVisible);

            // Read-only; several rows can be selected (a user of the grid may make it single-select).
            GridView.Readonly()
                .MultiSelect(false)
                .CapitalizeColumnCaptions()
                .ColumnAutoWidth(true);

            GridView.CustomUnboundColumnData += _gridView_CustomUnboundColumnData;
            GridView.DoubleClick += _gridView_DoubleClick;
        }

        #endregion

        #region Properties

        public GridViewBinder GridViewBinder
        {
            get { return _gridViewBinder; }
        }

        public GridViewHandler GridViewHandler
        {
            get { return _gridViewHandler; }
        }

        public Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl GridControl { get; private set; }

        public Garvanex.Controls.Grids.CustomGrid.GarvanexGridView GridView { get; private set; }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// Forwards the key to the grid and marks it handled even if the grid did nothing with it.
        /// </summary>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            GridControl.PerformKeyDown(e);
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return GridControl.CanPerformKeyDown(e);
        }

        #endregion

        /// <summary>
        /// Only stores the criteria in the binder; GetIsRowVisible then reads them back through
        /// SearchWords.
        /// </summary>
        public void Search(string criteria)
        {
            _gridViewBinder.SetSearchString(criteria);
        }

        /// <summary>
        /// Builds the three search texts for the row and lets SearchHelpers.GetIsVisibleAll judge
        /// them against the current search words; the row is cast to IResource, so any other row
        /// type throws here.
        /// </summary>
        private bool GetIsRowVisible(object resource)
        {
            List<string> searchStrings = _searchPropertyAccessors == null ? null : _searchPropertyAccessors.Select(x => x((IResource)resource)).ToList();
            bool isVisible = SearchHelpers.GetIsVisibleAll(searchStrings, _gridViewBinder.SearchWords);
            return isVisible;
        }

        #region Event Handlers

        /// <summary>
        /// Set requests (IsGetData false) are ignored, so values written into these unbound columns
        /// are dropped; other columns get no value here.
        /// </summary>
        private void _gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (!e.IsGetData) return;

            if (e.Column == _imageColumn.GridColumn)
            {
                var resource = (IResource)e.Row;

                // grid can't handle bitmaps, need to get string representation and 
                // set ui global image collection for image store on grid

                ImageType icon = resource.GetImageType();
                e.Value = icon;
            }
            else if (e.Column == _idColumn.GridColumn)
            {
                var resource = (IResource)e.Row;
                e.Value = resource.Id;
            }
        }

        /// <summary>
        /// The mouse position is turned into grid client coordinates and hit-tested; where no data
        /// row lies, GetRow gives null and no event is raised.
        /// </summary>
        private void _gridView_DoubleClick(object sender, EventArgs e)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            Point pt = view.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo info = view.CalcHitInfo(pt);
            object row = view.GetRow(info.RowHandle);
            var c = (IResource)row;

            if (c != null)
            {
                // call event args

                OnItemDoubleClick(new ItemDoubleClickEventArgs(c));
            }
        }

        protected virtual void OnItemDoubleClick(ItemDoubleClickEventArgs e)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null reference.
            var handler = ItemDoubleClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Releases the component container only on explicit disposal; the base class handles child
        /// controls such as the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the grid setup so its settings are applied together, and
        /// the view is both the grid's MainView and a member of its ViewCollection.
        /// </summary>
        private void InitializeComponent()
        {
            this.GridControl = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
            this.GridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
            ((ISupportInitialize)(this.GridControl)).BeginInit();
            ((ISupportInitialize)(this.GridView)).BeginInit();
            this.SuspendLayout();
            // 
            // GridControl
            // 
            this.GridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControl.Location = new System.Drawing.Point(0, 0);
            this.GridControl.MainView = this.GridView;
            this.GridControl.Name = "GridControl";
            this.GridControl.Size = new System.Drawing.Size(647, 447);
            this.GridControl.TabIndex = 0;
            this.GridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView});
            // 
            // GridView
            // 
            this.GridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this.GridView.GridControl = this.GridControl;
            this.GridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this.GridView.IsAllGroupSelectedOnGroupClick = false;
            this.GridView.IsGroupHotTrackEnabled = true;
            this.GridView.IsHotTrackEnabled = true;
            this.GridView.MinRowHeight = 0;
            this.GridView.Name = "GridView";
            // 
            // ResourceGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.GridControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ResourceGridControl";
            this.Size = new System.Drawing.Size(647, 447);
            ((ISupportInitialize)(this.GridControl)).EndInit();
            ((ISupportInitialize)(this.GridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
