using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Makes a set of check boxes act as radio buttons over one value: each box stands for a
    /// value, checking a box sets Value to its value and clears the others, and setting Value
    /// checks the first box standing for it. A box cannot be cleared by clicking it; a value no box
    /// stands for clears them all. Boxes added without a value are plain radio choices: only the
    /// one checked last stays checked.
    /// </summary>
    public class CheckEditGroup<T> : INotifyPropertyChanged, IEnumerable<KeyValuePair<CheckEdit, T>>
    {
        private readonly List<KeyValuePair<CheckEdit, T>> _items = new List<KeyValuePair<CheckEdit, T>>();
        private T _value;
        private CheckEdit _chosen;
        private bool _updating;

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value
        {
            get { return _value; }
            set
            {
                var changed = !EqualityComparer<T>.Default.Equals(_value, value);
                _value = value;
                _chosen = _items.Where(x => EqualityComparer<T>.Default.Equals(x.Value, value)).Select(x => x.Key).FirstOrDefault();
                UpdateChecks();
                if (changed) OnPropertyChanged("Value");
            }
        }

        /// <summary>Adds a check box standing for no particular value.</summary>
        public void Add(CheckEdit checkEdit)
        {
            Add(checkEdit, default(T));
        }

        public void Add(CheckEdit checkEdit, T value)
        {
            if (checkEdit == null) throw new ArgumentNullException("checkEdit");
            _items.Add(new KeyValuePair<CheckEdit, T>(checkEdit, value));
            if (_chosen == null && EqualityComparer<T>.Default.Equals(value, _value))
                _chosen = checkEdit;
            checkEdit.CheckedChanged += CheckEdit_CheckedChanged;
            UpdateChecks();
        }

        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (_updating) return;
            var checkEdit = (CheckEdit)sender;
            var item = _items.First(x => x.Key == checkEdit);
            if (checkEdit.Checked)
            {
                var changed = !EqualityComparer<T>.Default.Equals(_value, item.Value);
                _value = item.Value;
                _chosen = checkEdit;
                UpdateChecks();
                if (changed) OnPropertyChanged("Value");
            }
            else if (checkEdit == _chosen)
            {
                // The chosen box stays checked: a choice is changed by checking another box.
                UpdateChecks();
            }
        }

        private void UpdateChecks()
        {
            _updating = true;
            try
            {
                foreach (var item in _items)
                    item.Key.Checked = item.Key == _chosen;
            }
            finally
            {
                _updating = false;
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public IEnumerator<KeyValuePair<CheckEdit, T>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
