using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Controls.Grids.Heplers
{
    /// <summary>
    /// One column of a grid bound through a GridViewBinder: the grid column, how a row's value is read, and how it is
    /// shown (FormatWith), sorted (CompareWith), searched (Search, SearchWith) and aligned. The fluent methods set these
    /// and return the binder, so a column is described in one expression.
    /// </summary>
    public class GridColumnBinder
    {
        private readonly Func<object, object> _getValue;

        public GridColumnBinder(GridColumn gridColumn, GridColumnType columnType, Func<object, object> getValue)
        {
            GridColumn = gridColumn;
            ColumnType = columnType;
            _getValue = getValue;
            IsSearchable = columnType != GridColumnType.Blank;
            // A check-box column shows its value in a check box.
            if (columnType == GridColumnType.BooleanCheckbox && gridColumn.ColumnEdit == null)
                gridColumn.ColumnEdit = new RepositoryItemCheckEdit();
        }

        public GridColumn GridColumn { get; private set; }

        public GridColumnType ColumnType { get; private set; }

        /// <summary>The formatter that makes a value's display text (null: the value's own text).</summary>
        public IFormatProvider Formatter { get; private set; }

        /// <summary>The format string handed to the formatter with each value.</summary>
        public string Format { get; private set; }

        /// <summary>The formatter that makes the text a search runs over (null: the display text).</summary>
        public IFormatProvider SearchFormatter { get; private set; }

        public IComparer Comparer { get; private set; }

        public bool IsSearchable { get; private set; }

        /// <summary>Whether the value is read by this binder (an unbound column) rather than by the grid from FieldName.</summary>
        public bool HasValueGetter
        {
            get { return _getValue != null; }
        }

        /// <summary>The value this column shows for a row item.</summary>
        public object GetValue(object item)
        {
            if (item == null) return null;
            if (_getValue != null) return _getValue(item);
            return string.IsNullOrEmpty(GridColumn.FieldName) ? null : GetMember(item, GridColumn.FieldName);
        }

        /// <summary>The text the column shows for a row item.</summary>
        public string GetDisplayText(object item)
        {
            return FormatValue(Formatter, GetValue(item));
        }

        /// <summary>The text a search matches against for a row item.</summary>
        public string GetSearchText(object item)
        {
            var text = GetDisplayText(item);
            return SearchFormatter != null ? FormatValue(SearchFormatter, text) : text;
        }

        public string FormatValue(object value)
        {
            return FormatValue(Formatter, value);
        }

        /// <summary>Shows each value as format gives it.</summary>
        public GridColumnBinder FormatWith(Func<object, string> format)
        {
            return FormatWith(new Garvanex.Infrastructure.Tools.Formatters.UniversalDelegateFormatter((f, value) => format(value)));
        }

        public GridColumnBinder FormatWith(IFormatProvider formatter)
        {
            return FormatWith(formatter, null);
        }

        public GridColumnBinder FormatWith(IFormatProvider formatter, string format)
        {
            Formatter = formatter;
            Format = format;
            return this;
        }

        public GridColumnBinder SearchWith(IFormatProvider formatter)
        {
            return SearchWith(formatter, null);
        }

        public GridColumnBinder SearchWith(IFormatProvider formatter, string format)
        {
            SearchFormatter = formatter;
            return this;
        }

        /// <summary>Sorts the column by its display text with this comparer.</summary>
        public GridColumnBinder CompareWith(IComparer<string> comparer)
        {
            return CompareWith(comparer, ColumnSortMode.DisplayText);
        }

        /// <summary>
        /// Sorts the column with this comparer: over the display texts (DisplayText, Custom) or over the values (Value).
        /// </summary>
        public GridColumnBinder CompareWith(IComparer<string> comparer, ColumnSortMode sortMode)
        {
            Comparer = comparer == null ? null : new TextComparer(comparer);
            GridColumn.SortMode = ColumnSortMode.Custom;
            return this;
        }

        public GridColumnBinder CompareWith(IComparer comparer, ColumnSortMode sortMode)
        {
            Comparer = comparer;
            GridColumn.SortMode = ColumnSortMode.Custom;
            return this;
        }

        /// <summary>Draws the cell's text as HTML, with images taken from this collection.</summary>
        public GridColumnBinder AllowHtmlDraw(ImageCollection images)
        {
            GridColumn.AllowHtmlDraw = DefaultBoolean.True;
            HtmlImages = images;
            return this;
        }

        public ImageCollection HtmlImages { get; private set; }

        /// <summary>The column keeps its width: no resizing, no best fit.</summary>
        public GridColumnBinder SetFixedWidth()
        {
            GridColumn.OptionsColumn.FixedWidth = true;
            GridColumn.OptionsColumn.AllowSize = false;
            GridColumn.MinWidth = GridColumn.Width;
            GridColumn.MaxWidth = GridColumn.Width;
            return this;
        }

        /// <summary>The column stays at the left edge when the grid scrolls sideways.</summary>
        public GridColumnBinder SetFixed()
        {
            GridColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            return this;
        }

        /// <summary>Whether a search looks into this column.</summary>
        public GridColumnBinder Search(bool isSearchable = true)
        {
            IsSearchable = isSearchable;
            return this;
        }

        /// <summary>Whether the user may sort by this column.</summary>
        public GridColumnBinder Sort(bool allowSort = true)
        {
            GridColumn.OptionsColumn.AllowSort = allowSort;
            return this;
        }

        public GridColumnBinder AlignText(HorzAlignment alignment, bool header = false)
        {
            GridColumn.AppearanceCell.TextOptions.HAlignment = alignment;
            GridColumn.AppearanceCell.Options.UseTextOptions = true;
            if (header)
            {
                GridColumn.AppearanceHeader.TextOptions.HAlignment = alignment;
                GridColumn.AppearanceHeader.Options.UseTextOptions = true;
            }
            return this;
        }

        public GridColumnBinder RightAlignContent()
        {
            return AlignText(HorzAlignment.Far);
        }

        public GridColumnBinder Readonly()
        {
            GridColumn.OptionsColumn.ReadOnly = true;
            GridColumn.OptionsColumn.AllowEdit = false;
            return this;
        }

        public GridColumnBinder Visible(bool visible)
        {
            GridColumn.Visible = visible;
            return this;
        }

        public GridColumnBinder Hide()
        {
            return Visible(false);
        }

        /// <summary>Edits the column's value with a look-up over these entries.</summary>
        public GridColumnBinder UseLookup(IEnumerable entries)
        {
            var lookup = new RepositoryItemLookUpEdit { DataSource = entries };
            GridColumn.ColumnEdit = lookup;
            return this;
        }

        public GridColumnBinder Do(Action<GridColumnBinder> action)
        {
            action(this);
            return this;
        }

        internal static object GetMember(object item, string path)
        {
            var value = item;
            foreach (var part in path.Split('.'))
            {
                if (value == null) return null;
                var property = value.GetType().GetProperty(part);
                if (property == null) return null;
                value = property.GetValue(value, null);
            }
            return value;
        }

        private string FormatValue(IFormatProvider formatter, object value)
        {
            if (value == null) return string.Empty;
            var custom = formatter == null ? null : formatter.GetFormat(typeof(ICustomFormatter)) as ICustomFormatter;
            if (custom != null) return custom.Format(Format, value, formatter);
            var formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(Format, null) : value.ToString();
        }

        private sealed class TextComparer : IComparer
        {
            private readonly IComparer<string> _comparer;

            public TextComparer(IComparer<string> comparer)
            {
                _comparer = comparer;
            }

            public int Compare(object x, object y)
            {
                return _comparer.Compare(x as string ?? Convert.ToString(x), y as string ?? Convert.ToString(y));
            }
        }
    }
}
