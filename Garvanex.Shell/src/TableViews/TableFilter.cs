/*
 * A bindable table filter. An item is shown when either GetIsVisible or GetIsVisibleNoCount
 * returns true, but only GetIsVisible matches are counted, so a filter can show items without
 * adding them to its count. IsActive, IsEnabled and Text raise change notifications through
 * SetProperty.
 */
using System;
using System.ComponentModel;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews
{
    [Localizable(false)]
    public class TableFilter<T> : ViewModel where T : ITableItem
    {
        #region IsEnabled
        /// <summary>
        /// Filters start enabled; IsActive starts false.
        /// </summary>
        private bool _isEnabled = true;
        #endregion

        #region GetIsVisible
        public Func<T, bool> GetIsVisible { get; set; }
        #endregion

        #region GetIsVisibleNoCount
        public Func<T, bool> GetIsVisibleNoCount { get; set; }
        #endregion

        public bool GetIsItemVisible(T item)
        {
            // An unset delegate counts as false, so with neither set no item is visible. For
            // example, GetIsVisible false and GetIsVisibleNoCount true shows the item, while
            // GetIsItemCounted returns false for it.
            return GetIsVisible?.Invoke(item) == true || GetIsVisibleNoCount?.Invoke(item) == true;
        }

        public bool GetIsItemCounted(T item)
        {
            return GetIsVisible?.Invoke(item) == true;
        }

        #region ComposeText
        public Func<int, string> ComposeText { get; set; }
        #endregion

        #region IsActive
        private bool _isActive;
        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value);
        }
        #endregion

        #region IsEnabled
        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
        }
        #endregion

        #region Text
        private string _text;
        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }
        #endregion
    }
}
