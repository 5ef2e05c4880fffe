/*
 * Drives a drop-down button from an ordered list of user actions. The first visible action becomes
 * the button's own command and caption, and every further visible action appears as an item in a
 * popup menu. Any change of an action's properties or can-execute state runs Update, which
 * recounts the visible actions, refreshes Text and Count, drops the cached menu and raises
 * CanExecuteChanged and Updated. The menu is built lazily when the button opens its drop-down, so
 * it reflects the visible set at that moment. Dispose detaches the event handlers and frees the
 * menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;

namespace Garvanex.Shell.Views.TableViews
{
    public class UserActionGroupHandler : PropertyChangedNotifier, ICommand, IRaiseCanExecuteChanged, IDisposable
    {
        private readonly GarvanexDropDownButton _dropDownButton;
        private readonly List<UserAction> _userActions;
        private string _text;
        private DXPopupMenu _dxCreatePopupMenu;
        private int _count;
        /// <summary>
        /// Bindings created for the menu items; DeleteMenu disposes and clears them along with the
        /// menu.
        /// </summary>
        private readonly List<BindingBase> _bindings = new List<BindingBase>();
        private readonly ControlBindings _controlBindings;

        public UserActionGroupHandler(ControlBindings controlBindings, GarvanexDropDownButton dropDownButton, IEnumerable<UserAction> actions)
        {
            _controlBindings = controlBindings;
            _dropDownButton = dropDownButton;
            _userActions = new List<UserAction>();

            Subscribe(actions);
        }

        /// <summary>
        /// Copies the actions in their given order, because that order decides which action is the
        /// button's own. The Count binding hides the drop-down arrow when exactly one action is
        /// visible, while two visible actions keep the arrow. The final Update sets the initial
        /// Text and Count before any event fires.
        /// </summary>
        private void Subscribe(IEnumerable<UserAction> userActions)
        {
            _dropDownButton.ShowDropDownControl += createDropDownButton_ShowDropDownControl;

            foreach (var userAction in userActions)
            {
                _userActions.Add(userAction);
                userAction.CanExecuteChanged += userAction_CanExecuteChanged;
                userAction.PropertyChanged += userAction_PropertyChanged;
            }

            _controlBindings.AddBinding(_dropDownButton, x => x.Text, this, x => x.Text, DataSourceUpdateMode.OnPropertyChanged);
            _controlBindings.AddActionBinding(_dropDownButton, this, x => x.Count, (button, handler) => button.DropDownArrowStyle = handler.Count == 1 ? DevExpress.XtraEditors.DropDownArrowStyle.Hide : DevExpress.XtraEditors.DropDownArrowStyle.Show);
            _controlBindings.AddCommandBinding(_dropDownButton, this, BindingOptions.Visible, null);

            Update();
        }

        private void userAction_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Update();
        }

        private void userAction_CanExecuteChanged(object sender, EventArgs e)
        {
            Update();
        }

        /// <summary>
        /// If no action is visible, Count becomes 0 and Text keeps its last value. The menu is
        /// dropped rather than patched, so the next drop-down rebuilds it from the current visible
        /// set.
        /// </summary>
        private void Update()
        {
            var visibleUserActions = GetVisibleUserActions().ToList();

            Count = visibleUserActions.Count;

            var userAction = visibleUserActions.FirstOrDefault();
            if (userAction != null) Text = userAction.Text;

            DeleteMenu();

            RaiseCanExecuteChanged();
            OnUpdated();
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// CanExecute and Execute both pick the first action that is visible under a null argument,
        /// then test or run it with the caller's parameter.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            var userAction = GetVisibleUserActions().FirstOrDefault();
            return userAction != null && userAction.CanExecute(parameter);
        }

        /// <summary>
        /// An action counts as visible if it has no binding option or can execute with a null
        /// argument. The list order is kept, so the first match is the button's own action.
        /// </summary>
        private IEnumerable<UserAction> GetVisibleUserActions(object arg = null)
        {
            return _userActions.Where(userAction => userAction.BindingOption == BindingOptions.None ||
                                                      userAction.CanExecute(arg));
        }

        public void Execute(object parameter)
        {
            var userAction = GetVisibleUserActions().FirstOrDefault();
            if (userAction != null) userAction.Execute(parameter);
        }

        public event EventHandler Updated;

        public void RaiseCanExecuteChanged()
        {
            OnCanExecuteChanged();
        }

        public string Text
        {
            get { return _text; }
            set { SetProperty(ref _text, value); }
        }

        public int Count
        {
            get { return _count; }
            set { SetProperty(ref _count, value); }
        }

        protected virtual void OnUpdated()
        {
            EventHandler handler = Updated;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected virtual void OnCanExecuteChanged()
        {
            EventHandler handler = CanExecuteChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds the menu on the first opening after each Update. With no actions at all no menu
        /// exists and nothing is shown. The point (0, Height + 1) places the menu one pixel below
        /// the button's left edge.
        /// </summary>
        private void createDropDownButton_ShowDropDownControl(object sender, DevExpress.XtraEditors.ShowDropDownControlEventArgs e)
        {
            if (_dxCreatePopupMenu == null) InitializePopupMenu();

            if (_dxCreatePopupMenu != null)
            {
                var defaultLook = UserLookAndFeel.Default;
                var control = (DevExpress.XtraEditors.DropDownButton) sender;
                var point = new System.Drawing.Point(0, control.Height + 1);
                ((IDXDropDownControl) _dxCreatePopupMenu).Show(new SkinMenuManager(defaultLook), control, point);
            }
        }

        /// <summary>
        /// Skips the first visible action because the button itself runs it, so with one visible
        /// action the menu has no items. Each item's visibility and caption are bound to its
        /// action, and the bindings are kept so DeleteMenu can release them.
        /// </summary>
        private void InitializePopupMenu()
        {
            DeleteMenu();

            if (_userActions.Any())
            {
                _dxCreatePopupMenu = new DXPopupMenu();

                foreach (var userAction in GetVisibleUserActions().Skip(1))
                {
                    var dxMenuItem = new DXMenuItem();

                    _bindings.Add(_controlBindings.AddCommandBinding(dxMenuItem, userAction, BindingOptions.Visible, null));
                    _bindings.Add(_controlBindings.AddNotifyPropertyChangedBinding(dxMenuItem, x => x.Caption, userAction, x => x.Text));

                    _dxCreatePopupMenu.Items.Add(dxMenuItem);
                }

                _dxCreatePopupMenu.MenuViewType = MenuViewType.Menu;
            }
        }

        private void DeleteMenu()
        {
            if (_dxCreatePopupMenu != null)
            {
                _dxCreatePopupMenu.Dispose();

                foreach (var binding in _bindings)
                {
                    binding.Dispose();
                }

                _bindings.Clear();

                _dxCreatePopupMenu = null;
            }
        }

        /// <summary>
        /// Guarded by IsDisposed, so repeated calls do nothing. Unhooks the button and action
        /// events so the actions no longer call back into this handler.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;

            _dropDownButton.ShowDropDownControl -= createDropDownButton_ShowDropDownControl;

            foreach (var userAction in _userActions)
            {
                userAction.CanExecuteChanged -= userAction_CanExecuteChanged;
                userAction.PropertyChanged -= userAction_PropertyChanged;
            }

            DeleteMenu();
        }

        public bool IsDisposed { get; private set; }
    }
}
