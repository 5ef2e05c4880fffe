using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Check boxes that act as one set of radio buttons: each stands for a value, checking one unchecks the others,
    /// and Value is the value of the checked one.
    /// </summary>
    public class CheckEditGroup<T> : IEnumerable<KeyValuePair<CheckEdit, T>>, INotifyPropertyChanged
    {
        private readonly List<KeyValuePair<CheckEdit, T>> _items = new List<KeyValuePair<CheckEdit, T>>();
        private T _value;
        private bool _updating;

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value
        {
            get { return _value; }
            set
            {
                var changed = !EqualityComparer<T>.Default.Equals(_value, value);
                _value = value;
                UpdateChecks();
                if (changed) OnPropertyChanged("Value");
            }
        }

        public void Add(CheckEdit checkEdit, T value)
        {
            _items.Add(new KeyValuePair<CheckEdit, T>(checkEdit, value));
            checkEdit.CheckedChanged += (s, e) =>
            {
                if (_updating || !checkEdit.Checked) return;
                Value = value;
            };
            UpdateChecks();
        }

        public IEnumerator<KeyValuePair<CheckEdit, T>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void UpdateChecks()
        {
            _updating = true;
            try
            {
                foreach (var item in _items)
                    item.Key.Checked = EqualityComparer<T>.Default.Equals(item.Value, _value);
            }
            finally
            {
                _updating = false;
            }
        }

        private void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }
    }
}
