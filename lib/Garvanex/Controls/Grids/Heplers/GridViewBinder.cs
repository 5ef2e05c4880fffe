using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Controls.Grids.Heplers
{
    /// <summary>
    /// Builds and runs the columns of a grid view from the row items' properties: each column is described by a
    /// GridColumnBinder (value, display text, sorting, search). The binder shows each row's formatted text, sorts with the
    /// columns' comparers, and decides which rows are visible (a row visibility rule, or the search words over the
    /// searchable columns).
    /// </summary>
    public class GridViewBinder
    {
        private readonly List<GridColumnBinder> _columns = new List<GridColumnBinder>();
        private Func<object, bool> _rowVisibility;
        private Func<int, bool> _rowVisibilityByIndex;
        private bool _isDefaultRowVisibility;
        private int _unboundCount;

        public GridViewBinder(GridView gridView)
        {
            GridView = gridView;
            SearchWords = new string[0];
            GridView.CustomColumnDisplayText += GridView_CustomColumnDisplayText;
            GridView.CustomUnboundColumnData += GridView_CustomUnboundColumnData;
            GridView.CustomColumnSort += GridView_CustomColumnSort;
            GridView.CustomRowFilter += GridView_CustomRowFilter;
        }

        public GridView GridView { get; private set; }

        /// <summary>The words of the present search; a row shows when each word is found in one of its searchable columns.</summary>
        public string[] SearchWords { get; private set; }

        public IEnumerable<GridColumnBinder> Columns
        {
            get { return _columns; }
        }

        public GridViewBinder AddColumn(Func<GridViewBinder, GridColumnBinder> create)
        {
            return AddColumn(create(this));
        }

        public GridViewBinder AddColumn(GridColumnBinder column)
        {
            if (!_columns.Contains(column)) _columns.Add(column);
            if (!GridView.Columns.Contains(column.GridColumn))
            {
                GridView.Columns.Add(column.GridColumn);
            }
            if (column.GridColumn.Visible)
            {
                column.GridColumn.VisibleIndex = GridView.Columns
                    .Where(x => x != column.GridColumn && x.Visible)
                    .Select(x => x.VisibleIndex).DefaultIfEmpty(-1).Max() + 1;
            }
            return this;
        }

        public GridColumnBinder NewColumn<T, TValue>(string caption, int width, Expression<Func<T, TValue>> expression)
        {
            return NewColumn(GridColumnType.Default, caption, width, expression);
        }

        public GridColumnBinder NewColumn<T, TValue>(Expression<Func<T, TValue>> expression, string caption, int width)
        {
            return NewColumn(GridColumnType.Default, caption, width, expression);
        }

        public GridColumnBinder NewColumn<T, TValue>(Expression<Func<T, TValue>> expression, GridColumnType type, string caption, int width)
        {
            return NewColumn(type, caption, width, expression);
        }

        /// <summary>A column whose caption is the icon of this image type.</summary>
        public GridColumnBinder NewColumn<T, TValue>(ImageType captionImage, Expression<Func<T, TValue>> expression, int width)
        {
            var binder = CreateColumn(GridColumnType.ImageType, string.Empty, width, expression);
            var images = UiGlobals.ImageStore16;
            if (images != null && images.Contains(captionImage)) binder.GridColumn.AppearanceHeader.Image = images[captionImage];
            return binder;
        }

        /// <summary>A column without a caption showing getter's value.</summary>
        public GridColumnBinder NewColumn<T, TValue>(GridColumnType type, int width, Expression<Func<T, TValue>> getter)
        {
            return NewColumn(type, null, width, getter);
        }

        public GridColumnBinder NewColumn<T, TValue>(GridColumnType type, string caption = null, int width = 100, Expression<Func<T, TValue>> expression = null)
        {
            return CreateColumn(type, caption, width, expression);
        }

        /// <summary>An unbound column: its values come from the grid's CustomUnboundColumnData handlers.</summary>
        public GridColumnBinder NewColumn<TValue>(GridColumnType type, string caption, int width, UnboundColumnType unboundType)
        {
            return NewColumn(type, caption, width, unboundType);
        }

        /// <summary>An unbound column with this field name (its values come from CustomUnboundColumnData).</summary>
        public GridColumnBinder NewColumn(GridColumnType type, string caption, int width, UnboundColumnType unboundType, string fieldName)
        {
            var binder = NewColumn(type, caption, width, unboundType);
            binder.GridColumn.FieldName = fieldName;
            return binder;
        }

        /// <summary>A column bound to this field of the row items.</summary>
        public GridColumnBinder NewColumn(GridColumnType type, string caption, int width, string fieldName)
        {
            var column = new GarvanexGridColumn { Caption = caption ?? string.Empty, Width = width, Visible = true, FieldName = fieldName };
            return new GridColumnBinder(column, type, null);
        }

        /// <summary>A column showing this property of the row items, filled by the binder as an unbound column of the given type.</summary>
        public GridColumnBinder NewColumn<T, TValue>(GridColumnType type, string caption, int width, UnboundColumnType unboundType, Expression<Func<T, TValue>> expression)
        {
            var getter = expression.Compile();
            var column = new GarvanexGridColumn
            {
                Caption = caption ?? string.Empty,
                Width = width,
                Visible = true,
                FieldName = (GetMemberPath(expression.Body) ?? "_unbound") + "_" + (_unboundCount++),
                UnboundType = unboundType
            };
            return new GridColumnBinder(column, type, x => x is T ? (object)getter((T)x) : null);
        }

        public GridColumnBinder NewColumn(GridColumnType type, string caption, int width, UnboundColumnType unboundType)
        {
            var column = new GarvanexGridColumn
            {
                Caption = caption ?? string.Empty,
                FieldName = "_unbound" + (_unboundCount++),
                UnboundType = unboundType,
                Width = width,
                Visible = true
            };
            return new GridColumnBinder(column, type, null);
        }

        public GridColumnBinder NewTextColumn<T, TValue>(string caption, int width, Expression<Func<T, TValue>> expression)
        {
            return CreateColumn(GridColumnType.Text, caption, width, expression);
        }

        public GridColumnBinder NewTextColumn<T, TValue>(Expression<Func<T, TValue>> expression, string caption, int width)
        {
            return CreateColumn(GridColumnType.Text, caption, width, expression);
        }

        /// <summary>An empty column that takes the width the others leave over, taking none of the given user actions.</summary>
        public GridColumnBinder NewFillerColumn(ColumnAllowEvents allowEvents, string name = "_filler")
        {
            var binder = NewFillerColumn(0, name);
            if (allowEvents == ColumnAllowEvents.None)
            {
                binder.GridColumn.OptionsColumn.AllowSize = false;
                binder.GridColumn.OptionsColumn.AllowMove = false;
            }
            return binder;
        }

        /// <summary>An empty column that takes the width the others leave over.</summary>
        public GridColumnBinder NewFillerColumn(int width = 0, string name = "_filler")
        {
            var column = new GarvanexAutoFillGridColumn
            {
                Name = name,
                FieldName = name,
                Caption = string.Empty,
                UnboundType = UnboundColumnType.String,
                IsAutoFill = true,
                Width = width,
                Visible = true
            };
            column.OptionsColumn.AllowSort = false;
            column.OptionsColumn.AllowEdit = false;
            column.OptionsColumn.ShowCaption = false;
            return new GridColumnBinder(column, GridColumnType.Blank, x => null).Search(false);
        }

        /// <summary>Binds an existing (designer-made) column to a property of the row items.</summary>
        public GridColumnBinder UseColumn<T, TValue>(GridColumn column, GridColumnType type, Expression<Func<T, TValue>> expression)
        {
            var binder = Bind(column, type, expression);
            _columns.Add(binder);
            return binder;
        }

        /// <summary>The grid column showing this property (null if none does).</summary>
        public GridColumn GetColumn<T, TValue>(Expression<Func<T, TValue>> expression)
        {
            return GetColumn(GetMemberPath(expression.Body));
        }

        /// <summary>The grid column bound to this field (null if none is).</summary>
        public GridColumn GetColumn(string fieldName)
        {
            var binder = _columns.FirstOrDefault(x => x.GridColumn.FieldName == fieldName);
            return binder != null ? binder.GridColumn : GridView.Columns.ColumnByFieldName(fieldName);
        }

        /// <summary>
        /// A narrow, editable check-box column (selecting rows by a bool property); not searched. In a view made
        /// read-only (Readonly(), which edits no cell) the box still ticks: a click on its cell or Space on the
        /// focused row turns the value over.
        /// </summary>
        public GridColumnBinder NewCheckedColumn<T, TValue>(Expression<Func<T, TValue>> expression)
        {
            var binder = CreateColumn(GridColumnType.BooleanCheckbox, string.Empty, 30, expression);
            var column = binder.GridColumn;
            column.ColumnEdit = new RepositoryItemCheckEdit();
            column.OptionsColumn.AllowEdit = true;
            column.OptionsColumn.ReadOnly = false;
            GridView.RowClick += (s, e) =>
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left && e.HitInfo.Column == column) ToggleCheck(column, e.RowHandle);
            };
            GridView.KeyDown += (s, e) =>
            {
                // A grid with its own Space handling (GridViewShortKeyHandler) has ticked already.
                if (!e.Handled && e.KeyCode == System.Windows.Forms.Keys.Space && ToggleCheck(column, GridView.FocusedRowHandle)) e.Handled = true;
            };
            return binder.SetFixedWidth().Search(false);
        }

        private bool ToggleCheck(GridColumn column, int rowHandle)
        {
            if (GridView.OptionsBehavior.Editable && !GridView.OptionsBehavior.ReadOnly || !GridView.IsDataRow(rowHandle))
                return false;
            GridView.SetRowCellValue(rowHandle, column, !Equals(GridView.GetRowCellValue(rowHandle, column), true));
            return true;
        }

        /// <summary>Rows show when this rule says so (the search words are not applied).</summary>
        public GridViewBinder SetRowVisibility(Func<object, bool> isVisible)
        {
            _rowVisibility = isVisible;
            _isDefaultRowVisibility = false;
            return this;
        }

        /// <summary>Rows show when this rule, given the row's index in the data source, says so.</summary>
        public GridViewBinder SetRowVisibilityByDataSourceRowIndex(Func<int, bool> isVisible)
        {
            _rowVisibilityByIndex = isVisible;
            _isDefaultRowVisibility = false;
            return this;
        }

        /// <summary>Rows show when they match the search words (SetSearchString).</summary>
        public GridViewBinder SetDefaultRowVisibility()
        {
            _rowVisibility = null;
            _rowVisibilityByIndex = null;
            _isDefaultRowVisibility = true;
            return this;
        }

        /// <summary>Decides each row's visibility again.</summary>
        public void ResetVisibility()
        {
            GridView.RefreshFilter();
        }

        public void SetSearchString(string search)
        {
            SetSearchString(search, true);
        }

        public void SetSearchString(string search, bool refresh)
        {
            SearchWords = string.IsNullOrWhiteSpace(search)
                ? new string[0]
                : search.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (refresh) ResetVisibility();
        }

        /// <summary>For each searchable column, the delegate giving a row item's text in that column.</summary>
        public IEnumerable<Func<object, string>> GetSearchableColumnTextDelegates()
        {
            return _columns.Where(x => x.IsSearchable).Select(x => (Func<object, string>)x.GetSearchText).ToList();
        }

        /// <summary>Whether every search word is found in the searchable texts of the item.</summary>
        public bool GetMatchesSearch(object item)
        {
            if (SearchWords.Length == 0) return true;
            var texts = GetSearchableColumnTextDelegates().Select(x => x(item) ?? string.Empty).ToList();
            return SearchWords.All(word => texts.Any(text => text.IndexOf(word, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }

        private GridColumnBinder CreateColumn<T, TValue>(GridColumnType type, string caption, int width, Expression<Func<T, TValue>> expression)
        {
            var column = new GarvanexGridColumn { Caption = caption ?? string.Empty, Width = width, Visible = true };
            // A text column shows its value through a text editor (callers set the editor's export mode).
            if (type == GridColumnType.Text)
                column.ColumnEdit = new RepositoryItemTextEdit();
            return Bind(column, type, expression);
        }

        private GridColumnBinder Bind<T, TValue>(GridColumn column, GridColumnType type, Expression<Func<T, TValue>> expression)
        {
            if (expression == null)
            {
                column.FieldName = "_unbound" + (_unboundCount++);
                column.UnboundType = UnboundColumnType.Object;
                return new GridColumnBinder(column, type, x => null);
            }

            var path = GetMemberPath(expression.Body);
            if (path != null)
            {
                column.FieldName = path;
                column.UnboundType = UnboundColumnType.Bound;
                return new GridColumnBinder(column, type, null);
            }

            var getter = expression.Compile();
            column.FieldName = "_unbound" + (_unboundCount++);
            column.UnboundType = UnboundColumnType.Object;
            return new GridColumnBinder(column, type, x => x is T ? (object)getter((T)x) : null);
        }

        /// <summary>The property path of x => x.A.B ("A.B"), or null when the expression is not a plain property chain.</summary>
        private static string GetMemberPath(Expression body)
        {
            while (body.NodeType == ExpressionType.Convert || body.NodeType == ExpressionType.ConvertChecked)
                body = ((UnaryExpression)body).Operand;
            var parts = new List<string>();
            while (body is MemberExpression)
            {
                var member = (MemberExpression)body;
                if (!(member.Member is System.Reflection.PropertyInfo)) return null;
                parts.Insert(0, member.Member.Name);
                body = member.Expression;
            }
            return body is ParameterExpression && parts.Count > 0 ? string.Join(".", parts) : null;
        }

        private GridColumnBinder Find(GridColumn column)
        {
            for (var i = 0; i < _columns.Count; i++)
                if (_columns[i].GridColumn == column) return _columns[i];
            return null;
        }

        private object GetListItem(int listSourceRow)
        {
            var list = GridView.DataSource as IList ?? (GridView.GridControl != null ? GridView.GridControl.DataSource as IList : null);
            return list != null && listSourceRow >= 0 && listSourceRow < list.Count ? list[listSourceRow] : null;
        }

        private void GridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            var binder = Find(e.Column);
            if (binder == null || binder.Formatter == null) return;
            e.DisplayText = binder.FormatValue(e.Value);
        }

        private void GridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (!e.IsGetData) return;
            var binder = Find(e.Column);
            if (binder == null || !binder.HasValueGetter) return;
            e.Value = binder.GetValue(e.Row);
        }

        private void GridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            var binder = Find(e.Column);
            if (binder == null || binder.Comparer == null) return;
            var x = e.RowObject1 != null ? binder.GetDisplayText(e.RowObject1) : binder.FormatValue(e.Value1);
            var y = e.RowObject2 != null ? binder.GetDisplayText(e.RowObject2) : binder.FormatValue(e.Value2);
            e.Result = binder.Comparer.Compare(x, y);
            e.Handled = true;
        }

        private void GridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            if (_rowVisibilityByIndex != null)
            {
                e.Visible = _rowVisibilityByIndex(e.ListSourceRow);
                e.Handled = true;
                return;
            }

            var item = GetListItem(e.ListSourceRow);
            if (_rowVisibility != null)
            {
                e.Visible = item != null && _rowVisibility(item);
                e.Handled = true;
            }
            else if (_isDefaultRowVisibility)
            {
                e.Visible = item != null && GetMatchesSearch(item);
                e.Handled = true;
            }
        }
    }
}
