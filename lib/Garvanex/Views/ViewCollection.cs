using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views
{
    /// <summary>
    /// A panel holding several views of which one is shown at a time: Views lists them, ActiveViewIndex (or
    /// ActivateView) chooses the one that fills the panel.
    /// </summary>
    public class ViewCollection : Panel, INotifyPropertyChanged
    {
        private int _activeViewIndex = -1;
        private IView _activeView;

        public ViewCollection()
        {
            Views = new ObservableCollection<IView>();
            Views.CollectionChanged += Views_CollectionChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler ActiveViewChanged;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ObservableCollection<IView> Views { get; private set; }

        /// <summary>The index of the shown view in Views (-1: none); an index outside Views shows none.</summary>
        [DefaultValue(-1)]
        public int ActiveViewIndex
        {
            get { return _activeViewIndex; }
            set
            {
                var view = value >= 0 && value < Views.Count ? Views[value] : null;
                if (_activeViewIndex == value && _activeView == view) return;
                _activeViewIndex = value;
                _activeView = view;
                ShowActiveView();
                OnPropertyChanged("ActiveViewIndex");
                OnPropertyChanged("ActiveView");
                var handler = ActiveViewChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        /// <summary>The view last activated: one put in its place in Views becomes active only when activated.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IView ActiveView
        {
            get { return _activeView ?? ViewAtIndex; }
        }

        private IView ViewAtIndex
        {
            get { return _activeViewIndex >= 0 && _activeViewIndex < Views.Count ? Views[_activeViewIndex] : null; }
        }

        /// <summary>Shows this view (it must be one of Views).</summary>
        public void ActivateView(IView view)
        {
            ActiveViewIndex = Views.IndexOf(view);
        }

        private void Views_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    var control = item as Control;
                    if (control != null && Controls.Contains(control) && !Views.Contains((IView)item)) Controls.Remove(control);
                }
            }
            ShowActiveView();
        }

        private void ShowActiveView()
        {
            var active = ViewAtIndex as Control;
            SuspendLayout();
            try
            {
                foreach (var view in Views)
                {
                    var control = view as Control;
                    if (control == null || control == active) continue;
                    control.Visible = false;
                }

                if (active != null)
                {
                    if (!Controls.Contains(active))
                    {
                        active.Dock = DockStyle.Fill;
                        Controls.Add(active);
                    }
                    active.Visible = true;
                    active.BringToFront();
                    // The shown view binds (on its handle's creation) before its view model is activated, also when
                    // the window activates its first view before it is itself shown.
                    if (!active.IsHandleCreated) active.Handle.ToInt32();
                }
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
