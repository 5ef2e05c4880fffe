/*
 * Hosts a read-only grid over a table view model's items. A command strip sits above the grid and
 * a filter strip below it, and both are built from the model's actions and filters when the model
 * is bound. BindViewModel subscribes to the model's update, search, filter, list and activation
 * events and registers button bindings in ControlBindings. UnbindViewModel detaches those
 * handlers, disposes the generated controls and clears the bindings, so the two calls must come in
 * pairs. The model's IsUpdating flag drives two UI timers, which show a centered progress panel
 * only for slow updates. An optional banner made by BannerDelegate covers the grid's row area
 * while the model is disabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Activator = System.Activator;
using Exception = System.Exception;
using Control = System.Windows.Forms.Control;
using Label = System.Windows.Forms.Label;
using Line = Garvanex.Controls.Shapes.Line;
using Orientation = Garvanex.Controls.Editors.Orientation;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// The view model type must derive from TableViewModel&lt;T&gt;, because both the constructor
    /// and the TableViewModel property cast to that type. Each T supplies the IsVisible flag that
    /// decides whether its row is shown.
    /// </summary>
    public class TableView<T, TViewModel> : GarvanexXtraView, IInputEventPerformer where T : class, ITableItem where TViewModel : ITableViewModel
    {
        /// <summary>
        /// One-shot delay of 100 ms after an update starts. The busy panel appears only if the
        /// model is still updating when this timer fires.
        /// </summary>
        private readonly Timer _loadingTimer;
        /// <summary>
        /// Ticks every 400 ms once the busy panel is shown. The panel stays up until a tick finds
        /// the update finished, so it never disappears right after appearing.
        /// </summary>
        private readonly Timer _showTimer;
        /// <summary>
        /// Dropdown handlers for grouped Other actions. This view owns them and disposes them in
        /// UnbindViewModel.
        /// </summary>
        private readonly List<UserActionGroupHandler> _userActionGroupHandlers = new List<UserActionGroupHandler>();
        /// <summary>
        /// Contructor.
        /// </summary>
        public TableView()
        {
            InitializeComponent();

            _gridView.DefaultUi();

            ViewModelType = typeof (TViewModel);

            GridViewBinder = new GridViewBinder(_gridView);
            // Rows are shown only while their item's IsVisible is true. The row object is cast to
            // T, so the bound list must hold T items. The extra filler column is excluded from
            // printing.
            GridViewBinder
                .SetRowVisibility(x => { var item = (T) x; return item.IsVisible; })
                .AddColumn(c => c
                    .NewFillerColumn(0, "_dummy")
                    .Do(x => x.GridColumn.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.False));

            // Several rows can be selected (bulk edit, delete); the grid is read-only.
            _gridView.MultiSelect(false).Readonly();

            GridViewHandler = new GridViewHandler(_gridView);

            _filterFlowLayoutPanel.BackColor = UiGlobals.FooterBackColor;

            _loadingTimer = new Timer
            {
                Interval = 100,
            };

            _showTimer = new Timer
            {
                Interval = 400,
            };

            Resize += Parent_Resize;
            _grid.Invalidated += _grid_Invalidated;
            _progressPanel.Caption = Resources.TableView_Progress_Caption;
            _progressPanel.Description = Resources.TableView_Progress_Description;
            // The view model is created through its parameterless constructor. The cast throws
            // InvalidCastException if TViewModel is not a TableViewModel<T>. Events and controls
            // are wired later, in BindViewModel.
            ViewModel = (TableViewModel<T>) Activator.CreateInstance(typeof (TViewModel));
        }


        /// <summary>
        /// Typed view of the base ViewModel. It is valid from the end of the constructor onward.
        /// </summary>
        protected TableViewModel<T> TableViewModel => (TableViewModel<T>)ViewModel;

        /// <summary>
        /// Banner factory. Its result is cast to Control when the banner is shown, so it must
        /// return a Control that also implements IView.
        /// </summary>
        public Func<IView> BannerDelegate { get; set; }

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            // Forwards a key from an outer input router to the grid and marks it handled, so the
            // caller does not process it a second time. Callers are expected to ask
            // CanPerformOnKeyDown first.
            _grid.PerformKeyDown(e);
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _grid.CanPerformKeyDown(e);
        }

        private void Actions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The command strip and the line under it are visible only while the model has at
            // least one action.
            _commandFlowLayoutPanel.Visible = _headerLine.Visible = TableViewModel.Actions.Count > 0;
        }

        private void Filters_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The filter strip and its line are visible only while the model has at least one
            // filter.
            _filterFlowLayoutPanel.Visible = _bottomLine.Visible = TableViewModel.Filters.Count > 0;
        }

        private void _grid_Invalidated(object sender, InvalidateEventArgs e)
        {
            // Each grid invalidation (scrolling, resizing, refreshed data) repositions the banner
            // so it keeps covering the row area.
            UpdateBanner();
        }

    

        private void Parent_Resize(object sender, EventArgs e)
        {
            // Keeps the progress panel centered when the view is resized.
            _progressPanel.Center();
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }


        private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            // Double-clicks that carry no item are ignored. Otherwise the model's default item
            // command runs with the clicked item.
            if (e.Item != null)
            {
                OnItemDoubleClick(e.Item);
            }
        }

        /// <summary>
        /// Creates control for bound <paramref name="action"/>.
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        protected virtual Control CreateControlForAction(UserAction action)
        {
            // Default control for Other and Navigation actions: an autosizing secondary-style
            // button. Its text follows the action's Text, and null values are not pushed. Its
            // trigger comes from the action's BindingOption. Overrides may return null, and
            // callers then skip that action.
            var control = new GarvanexSimpleButton
            {
                AllowFocus = true,
                Visible = true,
                GarvanexControlProperties =
                {
                    ControlStyle = ControlStyleKind.Secondary
                },
                AutoSize = true,
            };

            control.ApplyControlStyle();
            ControlBindings.AddOneWayBinding<GarvanexSimpleButton, string, UserAction, string>(control, x => x.Text, action, x => x.Text, includeNullValues: false);
            ControlBindings.AddCommandBinding(control, action, action.BindingOption);
            control.Visible = true;
            return control;
        }

        protected override void UnbindViewModel()
        {
            // Undoes BindViewModel group by group: event handlers, data sources, generated
            // controls, the create button, group handlers, bindings and the banner. A skipped step
            // would leave the old model referenced by a handler or binding.
            _gridView.RowStyle -= Handle_StatusItem;
            _gridView.RowDoubleClicked -= GridViewManagerRowDoubleClicked;
            _showTimer.Tick -= _showTimer_Tick;
            _loadingTimer.Tick -= _loadingTimer_Tick;
            TableViewModel.Searching -= TableViewModel_Searching;
            TableViewModel.FilterChanged -= ViewModel_FilterChanged;
            TableViewModel.Items.ListChanged -= Items_ListChanged;
            TableViewModel.Activated -= TableViewModel_Activated;

            TableViewModel.Filters.CollectionChanged -= Filters_CollectionChanged;
            TableViewModel.Actions.CollectionChanged -= Actions_CollectionChanged;

            TableViewModel.BeginUpdate -= TableViewModel_BeginUpdate;
            TableViewModel.EndUpdate -= TableViewModel_EndUpdate;

            _grid.DataSource = null;
            GridViewHandler.DataSource = null;

            // ToList takes a snapshot first. Disposing a control removes it from its parent's
            // Controls collection, which would otherwise change during the loop.
            foreach (var control in _filterFlowLayoutPanel.Controls.OfType<Control>().ToList())
            {
                control.Dispose();
            }

            foreach (var control in _commandFlowLayoutPanel.Controls.OfType<Control>().ToList())
            {
                control.Dispose();
            }

            // The create button is already disposed with the other command strip controls. Here
            // only its drop-down handler and the field are released.
            if (_createDropDownButton != null)
            {
                _createDropDownButton.ShowDropDownControl -= createDropDownButton_ShowDropDownControl;
                _createDropDownButton = null;
            }

            foreach (var UserActionGroupHandler in _userActionGroupHandlers)
            {
                UserActionGroupHandler.Dispose();
            }


            _userActionGroupHandlers.Clear();
            // Releases every binding registered in BindViewModel and InitializeCreatePopupMenu,
            // including the popup menu registration.
            ControlBindings.Clear();
            HideBanner();
        }

        private IContainer components;

        private GarvanexProgressPanel _progressPanel;

        private GarvanexPanel _panel;

        /// <summary> 
        /// Inner grid helper control.
        /// </summary>
        protected GarvanexGridControl _grid;

        /// <summary>
        /// Inner grid control.
        /// </summary>
        protected GarvanexGridView _gridView;

        protected GarvanexFlowLayoutPanel _commandFlowLayoutPanel;

        protected GarvanexFlowLayoutPanel _filterFlowLayoutPanel;

        private GarvanexLine _bottomLine;

        private GarvanexLine _headerLine;

        /// <summary>
        /// Handler.
        /// </summary>
        protected readonly GridViewBinder GridViewBinder;

        /// <summary>
        /// Handler.
        /// </summary>
        [UsedImplicitly]
        protected readonly GridViewHandler GridViewHandler;

        /// <summary>
        /// Is loaded (first time)?
        /// </summary>
        private bool _isAutoFit;

        /// <summary>
        /// Is updateing?
        /// </summary>
        private bool _isUpdating;

        /// <summary>
        /// Banner.
        /// </summary>
        private IView _banner;

        #region Form

        /// <summary>
        /// Builds the UI for the current model and subscribes to its events. The command strip is
        /// filled in this order: create dropdown, edit button, grouped Other actions, single Other
        /// actions, Navigation actions, delete, clear selection. The filter strip gets one toggle
        /// per filter, then a clear-all button. UnbindViewModel must run before another model is
        /// bound.
        /// </summary>
        protected override void BindViewModel()
        {
            _gridView.CapitalizeColumnCaptions();

            _gridView.RowStyle += Handle_StatusItem;
            _gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;
            _showTimer.Tick += _showTimer_Tick;
            _loadingTimer.Tick += _loadingTimer_Tick;

            // IsUpdating changes go through the delayed progress logic instead of showing the busy
            // panel at once.
            ControlBindings.AddActionBinding<TableView<T, TViewModel>, TableViewModel<T>, bool>(this,
              TableViewModel, x => x.IsUpdating,
              (view, model) =>
                  {
                      if (model.IsUpdating)
                      {
                          ShowProgress();
                      }
                      else
                      {
                          HideProgress();
                      }
                  });


            TableViewModel.Searching += TableViewModel_Searching;
            TableViewModel.FilterChanged += ViewModel_FilterChanged;
            TableViewModel.Items.ListChanged += Items_ListChanged;
            TableViewModel.Activated += TableViewModel_Activated;

            TableViewModel.Filters.CollectionChanged += Filters_CollectionChanged;
            TableViewModel.Actions.CollectionChanged += Actions_CollectionChanged;

            TableViewModel.BeginUpdate += TableViewModel_BeginUpdate;
            TableViewModel.EndUpdate += TableViewModel_EndUpdate;

            // The grid displays the Items list, while the handler receives the whole model.
            _grid.DataSource = TableViewModel.Items;
            GridViewHandler.DataSource = TableViewModel;

            foreach (var filter in TableViewModel.Filters)
            {
                var tableFilter = filter;
                // Text and enabled state flow one way from the filter. Checked is bound both ways
                // to IsActive, so clicking the button toggles the filter and filter changes update
                // the button.
                var control = new GarvanexCheckButton
                {
                    GarvanexControlProperties =
                    {
                        ControlStyle = ControlStyleKind.Secondary,
                        UiStyleConrtollerStyle = Style.Black,
                    },
                    AllowFocus = true,
                    AutoSize = true,
                };
                control.ApplyControlStyle().ScaleToContainer(this);
                ControlBindings.AddOneWayBinding<GarvanexCheckButton, string, TableFilter<T>, string>(control, x => x.Text, tableFilter,
                    x => x.Text, includeNullValues: false);

                ControlBindings.AddOneWayBinding<GarvanexCheckButton, bool, TableFilter<T>, bool>(control, x => x.Enabled, tableFilter,
                    x => x.IsEnabled, includeNullValues: false);

                ControlBindings.AddBinding<GarvanexCheckButton, bool, TableFilter<T>, bool>(control, x => x.Checked, tableFilter,
                    x => x.IsActive);
                _filterFlowLayoutPanel.Controls.Add(control);
            }



            // The clear-all button starts hidden and is added after every filter toggle, so it
            // sits at the end of the strip.
            var clearAllFilersControl = new GarvanexSimpleButton
            {
                AllowFocus = true,
                Image = Images.icon_16_reset,
                ImageLocation = ImageLocation.TopRight,
                Visible = false,
                GarvanexControlProperties =
                    {
                        ControlStyle = ControlStyleKind.Secondary,
                        UiStyleConrtollerStyle = Style.Black,
                    },
                AutoSize = true
            };
            clearAllFilersControl.ApplyControlStyle().ScaleToContainer(this);
            ControlBindings.AddOneWayBinding<GarvanexSimpleButton, string, IUiCommand, string>(clearAllFilersControl, x => x.Text, TableViewModel.ClearAllFiltersCommand, x => x.Text, includeNullValues: false);
            ControlBindings.AddCommandBinding(clearAllFilersControl, TableViewModel.ClearAllFiltersCommand, BindingOptions.OnClick);
            _filterFlowLayoutPanel.Controls.Add(clearAllFilersControl);

            var createActions = TableViewModel.Actions.Where(x => x.ActionType == UserActionType.Create).ToList();
            if (createActions.Count > 0)
            {
                // The default create action is the first one marked IsDefault, or else the first
                // create action. Example: with A, B (default) and C, the button runs B and the
                // popup lists A and C. With a single create action the arrow is hidden and no
                // popup is built.
                var defaultAction = createActions.FirstOrDefault(x => x.IsDefault) ?? createActions.First();

                _createDropDownButton = new GarvanexDropDownButton
                {
                    AllowFocus = true,
                    Image = Images.icon_16_add,
                    Text = defaultAction.Text,
                    DropDownArrowStyle = createActions.Count == 1 ? DropDownArrowStyle.Hide : DropDownArrowStyle.Show,
                    GarvanexControlProperties =
                         {
                             UiStyleConrtollerStyle = Style.Black,
                             ControlStyle = ControlStyleKind.Secondary,
                         },
                    AutoSize = true,
                };
                _createDropDownButton.ApplyControlStyle().ScaleToContainer(this);
                _commandFlowLayoutPanel.Controls.Add(_createDropDownButton);
                ControlBindings.AddBinding<GarvanexDropDownButton, string, UserAction, string>(_createDropDownButton, x => x.Text, defaultAction, x => x.Text);
                ControlBindings.AddCommandBinding(_createDropDownButton, defaultAction, BindingOptions.Default);
                // The popup receives every create action except the default one.
                InitializeCreatePopupMenu(createActions.Where(x => !Equals(x, defaultAction)));
                _createDropDownButton.ShowDropDownControl += createDropDownButton_ShowDropDownControl;
            }

            // SingleOrDefault throws InvalidOperationException if the model has more than one Edit
            // action. The same holds below for Delete and ClearSelection.
            var updateAction = TableViewModel.Actions.SingleOrDefault(x => x.ActionType == UserActionType.Edit);
            if (updateAction != null)
            {
                var control = new GarvanexSimpleButton
                {
                    AllowFocus = true,
                    Visible = true,
                    GarvanexControlProperties =
                        {
                            ControlStyle = ControlStyleKind.Secondary,
                        },
                    AutoSize = true,
                };
                control.ApplyControlStyle().ScaleToContainer(this);
                ControlBindings.AddBinding<GarvanexSimpleButton, string, UserAction, string>(control, x => x.Text, updateAction, x => x.Text);
                ControlBindings.AddCommandBinding(control, updateAction, BindingOptions.OnDoubleClick);
                _commandFlowLayoutPanel.Controls.Add(control);
            }

            var otherActions = TableViewModel.Actions.Where(x => x.ActionType == UserActionType.Other).ToList();
            var otherActionsGroups = otherActions.Select(x => x.Group).Distinct().ToList();
            // Negative group numbers are never merged and keep one button per action. A group with
            // two or more actions becomes one dropdown handled by a UserActionGroupHandler, and
            // those actions leave otherActions. A group with a single action stays in the list.
            // Example: groups 0, 0, 1, -1 give one dropdown for group 0 plus single buttons for
            // the group 1 and group -1 actions.
            foreach (var group in otherActionsGroups.Where(x => x >= 0).ToList())
            {
                var itemActions = otherActions.Where(x => x.Group == group).ToList();
                if (itemActions.Count > 1)
                {
                    var control = new GarvanexDropDownButton
                    {
                        AllowFocus = true,
                        Image = null,
                        GarvanexControlProperties =
                            {
                                UiStyleConrtollerStyle = Style.Black,
                                ControlStyle = ControlStyleKind.Secondary,
                            },
                        AutoSize = true
                    };
                    control.ApplyControlStyle().ScaleToContainer(this);
                    _commandFlowLayoutPanel.Controls.Add(control);
                    var handler = new UserActionGroupHandler(ControlBindings, control, itemActions);
                    _userActionGroupHandlers.Add(handler);
                    foreach (var action in itemActions)
                    {
                        otherActions.Remove(action);
                    }
                }
            }

            // The remaining Other actions get single buttons from the overridable factory. Null
            // results are skipped.
            foreach (var action in otherActions)
            {
                var control = CreateControlForAction(action);
                if (control == null)
                {
                    continue;
                }
                control.ScaleToContainer(this);
                _commandFlowLayoutPanel.Controls.Add(control);
            }

            var navigationActions = TableViewModel.Actions.Where(x => x.ActionType == UserActionType.Navigation).ToList();
            foreach (var control in navigationActions.Select(CreateControlForAction).Where(control => control != null))
            {
                control.ScaleToContainer(this);
                _commandFlowLayoutPanel.Controls.Add(control);
            }

            // The delete button starts hidden, as does the clear-selection button below.
            var deleteAction = TableViewModel.Actions.SingleOrDefault(x => x.ActionType == UserActionType.Delete);
            if (deleteAction != null)
            {
                var control = new GarvanexSimpleButton
                {
                    AllowFocus = true,
                    Image = Images.icon_16_delete,
                    ImageLocation = ImageLocation.TopLeft,
                    Visible = false,
                    GarvanexControlProperties =
                        {
                            ControlStyle = ControlStyleKind.Secondary,
                        },
                    AutoSize = true,
                };
                control.ApplyControlStyle().ScaleToContainer(this);
                ControlBindings.AddBinding<GarvanexSimpleButton, string, UserAction, string>(control, sb => sb.Text, deleteAction, x => x.Text);
                ControlBindings.AddCommandBinding(control, deleteAction, BindingOptions.OnClick);
                _commandFlowLayoutPanel.Controls.Add(control);
            }

            var clearSelectionActions = TableViewModel.Actions.SingleOrDefault(x => x.ActionType == UserActionType.ClearSelection);
            if (clearSelectionActions != null)
            {
                var control = new GarvanexSimpleButton
                {
                    Image = Images.icon_16_reset,
                    Visible = false,
                    GarvanexControlProperties =
                        {
                            ControlStyle = ControlStyleKind.Secondary,
                        },
                    AutoSize = true,
                };
                control.ApplyControlStyle().ScaleToContainer(this);
                ControlBindings.AddBinding<GarvanexSimpleButton, string, UserAction, string>(control, sb => sb.Text, clearSelectionActions, x => x.Text);
                ControlBindings.AddCommandBinding(control, clearSelectionActions, BindingOptions.OnClick);
                _commandFlowLayoutPanel.Controls.Add(control);
            }

            // Sets the initial visibility from the current counts, because the CollectionChanged
            // handlers only react to later changes.
            _panel.Enabled = TableViewModel.IsEnabled;
            _commandFlowLayoutPanel.Visible = _headerLine.Visible = TableViewModel.Actions.Count > 0;
            _filterFlowLayoutPanel.Visible = _bottomLine.Visible = TableViewModel.Filters.Count > 0;
        }

        /// <summary>
        /// Runs the best fit once, as soon as the grid has at least one data row, so widths are
        /// fitted to real data. Later data changes keep those widths. Called on list changes, on
        /// activation and when the busy state ends.
        /// </summary>
        private void CheckUpdateAutoFit()
        {
            //Once loaded again, we need to update auto fit if it is still not (or add the changes).
            if (_isAutoFit == false && _gridView.DataRowCount > 0)
            {
                _gridView.BestFitColumns();
                _isAutoFit = true;
            }
        }

        private Control _focusedControl;

        /// <summary>
        /// Pairs with TableViewModel_BeginUpdate: restores the focus captured when the update began
        /// and ends the redraw suspension.
        /// </summary>
        private void TableViewModel_EndUpdate(object sender, EventArgs e)
        {
            // restore focused control
            if (_focusedControl != null)
            {
                try
                {
                    // Any exception from setting ActiveControl is swallowed, so a control that no
                    // longer belongs to the view cannot break the end of an update.
                    ActiveControl = _focusedControl;
                }
                catch
                {
                    // ignored
                }
            }
            _focusedControl = null;

            // The using statement captures the field's value before it is cleared, so the
            // suspension started in BeginUpdate is still disposed. A null value, from an EndUpdate
            // with no matching BeginUpdate, is skipped.
            using (_noredraw)
            {
                _noredraw = null;
            }
        }

        private IDisposable _noredraw;

        private void TableViewModel_BeginUpdate(object sender, EventArgs e)
        {
            // Suspends painting for the whole model update and records focus, because rebuilding
            // the data can move it.
            _noredraw = this.NoRedraw();
            _focusedControl = ActiveControl;
        }

        private void TableViewModel_Searching(object sender, SearchingEventArgs e)
        {
            // The model's search matches against the text of the searchable grid columns, as
            // reported by the binder.
            e.SearchDelegates = GridViewBinder.GetSearchableColumnTextDelegates().ToList();
        }

        private void TableViewModel_Activated(object sender, EventArgs e)
        {
            // Fits columns if data has arrived, then shows the banner only while the model is
            // disabled. UpdateBanner positions it afterwards.
            CheckUpdateAutoFit();
            if (TableViewModel.IsEnabled)
            {
                HideBanner();
            }
            else
            {
                DisplayBanner();
            }

            UpdateBanner();
        }

        protected void HideProgress()
        {
            // If the show timer is off, the busy panel was never shown and the normal state
            // returns at once. Otherwise the show timer's next tick restores it, so a panel that
            // has appeared stays until that tick.
            _isUpdating = false;
            if (_showTimer.Enabled == false)
            {
                ShowNormal();
            }
        }

        protected void OnItemDoubleClick(object item)
        {
            TableViewModel.ItemDefaultCommand.Execute(item);
        }

        private void ShowProgress()
        {
            // Only records the state and arms the delay; no UI changes until the loading timer
            // fires.
            _isUpdating = true;
            _loadingTimer.Enabled = true;
        }

        /// <summary>
        /// Example: an update lasting 50 ms has ended by the 100 ms tick, so nothing is shown. An
        /// update lasting 300 ms shows the panel at 100 ms and starts the show timer; HideProgress
        /// at 300 ms leaves the panel, and the 500 ms tick restores the view.
        /// </summary>
        private void _loadingTimer_Tick(object sender, EventArgs e)
        {
            _loadingTimer.Enabled = false;
            if (_isUpdating)
            {
                _showTimer.Enabled = true;
                ShowBusy();
            }
        }

        private void _showTimer_Tick(object sender, EventArgs e)
        {
            // A tick during an ongoing update does nothing, and the timer keeps running until an
            // update-free tick.
            if (_isUpdating)
            {
                return;
            }

            _showTimer.Enabled = false;
            ShowNormal();
        }

        private DXPopupMenu _dxCreatePopupMenu;

        private void createDropDownButton_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            // Opens the popup one pixel below the button's bottom edge, using the default look and
            // feel. Nothing opens when no popup was built.
            if (_dxCreatePopupMenu != null)
            {
                var look = UserLookAndFeel.Default;
                var c = (Control)sender;
                var p = new Point(0, c.Height + 1);
                _dxCreatePopupMenu.Show(new SkinMenuManager(look), c, p);
            }
        }

        private GarvanexDropDownButton _createDropDownButton;
        
        /// <summary>
        /// Builds the popup only when at least one non-default create action exists. Each item runs
        /// its action on click, and its caption follows the action's Text.
        /// </summary>
        private void InitializeCreatePopupMenu(IEnumerable<UserAction> actions)
        {
            var actionList = actions as IList<UserAction> ?? actions.ToList();
            if (actionList.Any())
            {
                _dxCreatePopupMenu = new DXPopupMenu();
                ControlBindings.Register(_dxCreatePopupMenu);
                foreach (var action in actionList)
                {
                    var dxMenuItem = new DXMenuItem();
                    ControlBindings.AddCommandBinding(dxMenuItem, action, BindingOptions.OnItemClick);
                    ControlBindings.AddNotifyPropertyChangedBinding<DXMenuItem, string, UserAction, string>(dxMenuItem, x => x.Caption, action, x => x.Text);
                    _dxCreatePopupMenu.Items.Add(dxMenuItem);
                }

                _dxCreatePopupMenu.MenuViewType = MenuViewType.Menu;
            }
        }

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The first list change that brings rows triggers the one-time column fit.
            CheckUpdateAutoFit();
        }

        /// <summary>
        /// Disabling the whole panel blocks input to the grid and both strips while busy. Painting
        /// is suspended so the changes appear together.
        /// </summary>
        private void ShowBusy()
        {
            using (this.NoRedraw())
            {
                _panel.Enabled = false;
                _progressPanel.Enabled = true;
                _progressPanel.Center();
                _progressPanel.Visible = true;
            }
        }

        /// <summary>
        /// Leaves the busy state and then asks the model to Update. If the model reports an error,
        /// it skips that call and keeps the panel disabled.
        /// </summary>
        private void ShowNormal()
        {
            using (this.NoRedraw())
            {
                CheckUpdateAutoFit();
                _progressPanel.Visible = false;
                _panel.Enabled = true;
                if (TableViewModel.IsError)
                {
                    _panel.Enabled = false;
                }
                else
                {
                    TableViewModel.Update();
                }
            }
        }

        #endregion

        private void ViewModel_FilterChanged(object sender, EventArgs e)
        {
            // Makes the grid re-read the item list after the filters change.
            _grid.RefreshDataSource();
        }

        #region Banner

        /// <summary>
        /// Creates the banner only when none exists; repeated calls just reposition it. Without a
        /// BannerDelegate nothing is shown. It is added directly to the view and brought to front,
        /// so it is drawn above the panel and grid.
        /// </summary>
        public void DisplayBanner()
        {
            if (_banner == null && BannerDelegate != null)
            {
                _banner = BannerDelegate();
                var control = (Control)_banner;
                Controls.Add(control);
                control.Enabled = true;
                control.BringToFront();
            }

            UpdateBanner();
        }

        public void HideBanner()
        {
            // Removes and disposes the banner, so the next DisplayBanner builds a fresh one.
            if (_banner != null)
            {
                var control = (Control)_banner;
                Controls.Remove(control);
                control.Dispose();
                _banner = null;
            }
        }

        private void UpdateBanner()
        {
            // Fits the banner to the grid's rows rectangle. That rectangle is in grid coordinates,
            // so the grid's location is added. Example: rows at (0, 25) sized 1000 by 400 in a
            // grid located at (0, 61) give bounds (0, 86, 1000, 399).
            if (_banner != null)
            {
                GridViewInfo gridViewInfo = _gridView.GridViewInfo;
                Rectangle rect = gridViewInfo.ViewRects.Rows;

                var control = (Control)_banner;
                control.SetBounds(rect.X + _grid.Location.X, rect.Y + _grid.Location.Y, rect.Width, rect.Height - 1);
            }
        }

        #endregion

        /// <summary>
        /// Rows whose item implements IStatusItem with Critical status get the notification fore
        /// color. HighPriority makes this color win over focused and selected row appearances. All
        /// other rows keep the default look.
        /// </summary>
        public static void Handle_StatusItem(object sender, RowStyleEventArgs e)
        {
            var gridView = (GridView)sender;
            var tableItem = gridView.GetRow(e.RowHandle) as IStatusItem;
            if (tableItem == null)
            {
                return;
            }

            if (tableItem.TableItemStatus == TableItemStatus.Critical)
            {
                e.Appearance.ForeColor = UiGlobals.NotificationColor;
                e.HighPriority = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the generated controls go with the
            // view's control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout inside the fill panel: the command strip and header line dock at the
        /// top, the filter strip and bottom line at the bottom, and the grid fills the rest. The
        /// progress panel is a hidden child of the same panel. The grid view is read-only, without
        /// grouping, filtering, find panel or column moving. Column auto width is off, so columns
        /// keep their own widths instead of stretching to the view.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode7 = new DevExpress.XtraGrid.GridLevelNode();
            _progressPanel = new GarvanexProgressPanel();
            _panel = new GarvanexPanel();
            _bottomLine = new GarvanexLine();
            _grid = new GarvanexGridControl();
            _gridView = new GarvanexGridView();
            _filterFlowLayoutPanel = new GarvanexFlowLayoutPanel();
            _headerLine = new GarvanexLine();
            _commandFlowLayoutPanel = new GarvanexFlowLayoutPanel();
            _panel.BeginInit();
            _panel.SuspendLayout();
            _grid.BeginInit();
            _gridView.BeginInit();
            this.SuspendLayout();
            // 
            // _progressPanel
            // 
            _progressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            _progressPanel.Appearance.BorderColor = System.Drawing.Color.Silver;
            _progressPanel.Appearance.Options.UseBackColor = true;
            _progressPanel.Appearance.Options.UseBorderColor = true;
            _progressPanel.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            _progressPanel.AppearanceCaption.Options.UseFont = true;
            _progressPanel.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            _progressPanel.AppearanceDescription.Options.UseFont = true;
            _progressPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            _progressPanel.Location = new System.Drawing.Point(334, 250);
            _progressPanel.LookAndFeel.SkinName = "GARVANEX Default";
            _progressPanel.Name = "_progressPanel";
            _progressPanel.Padding = new System.Windows.Forms.Padding(50, 20, 50, 20);
            _progressPanel.Size = new System.Drawing.Size(400, 100);
            _progressPanel.TabIndex = 1;
            _progressPanel.Text = "progressPanel1";
            _progressPanel.Visible = false;
            // 
            // _panel
            // 
            _panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _panel.Controls.Add(_progressPanel);
            _panel.Controls.Add(_bottomLine);
            _panel.Controls.Add(_grid);
            _panel.Controls.Add(_filterFlowLayoutPanel);
            _panel.Controls.Add(_headerLine);
            _panel.Controls.Add(_commandFlowLayoutPanel);
            _panel.Dock = System.Windows.Forms.DockStyle.Fill;
            _panel.Location = new System.Drawing.Point(0, 0);
            _panel.Margin = new System.Windows.Forms.Padding(0);
            _panel.Name = "_panel";
            _panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            _panel.Size = new System.Drawing.Size(1021, 614);
            _panel.TabIndex = 9;
            // 
            // _bottomLine
            // 
            _bottomLine.AutoSize = true;
            _bottomLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _bottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            _bottomLine.LineWidth = 1;
            _bottomLine.Location = new System.Drawing.Point(0, 553);
            _bottomLine.Margin = new System.Windows.Forms.Padding(0);
            _bottomLine.Name = "_bottomLine";
            _bottomLine.Orientation = Orientation.Horizontal;
            _bottomLine.Size = new System.Drawing.Size(1021, 1);
            _bottomLine.TabIndex = 13;
            // 
            // _grid
            // 
            _grid.Cursor = System.Windows.Forms.Cursors.Default;
            _grid.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            gridLevelNode7.RelationName = "Level1";
            _grid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode7});
            _grid.Location = new System.Drawing.Point(0, 61);
            _grid.MainView = _gridView;
            _grid.Margin = new System.Windows.Forms.Padding(0);
            _grid.Name = "_grid";
            _grid.Size = new System.Drawing.Size(1021, 493);
            _grid.TabIndex = 10;
            _grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            _gridView});
            // 
            // _gridView
            // 
            _gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            _gridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            _gridView.Appearance.HeaderPanel.Options.UseFont = true;
            _gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            _gridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            _gridView.Appearance.Row.Options.UseFont = true;
            _gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            _gridView.GridControl = _grid;
            _gridView.HotTrackBackColor = System.Drawing.Color.LightBlue;
            _gridView.IsGroupHotTrackEnabled = true;
            _gridView.IsHotTrackEnabled = true;
            _gridView.MinRowHeight = 0;
            _gridView.Name = "_gridView";
            _gridView.OptionsBehavior.Editable = false;
            _gridView.OptionsBehavior.ReadOnly = true;
            _gridView.OptionsCustomization.AllowColumnMoving = false;
            _gridView.OptionsCustomization.AllowFilter = false;
            _gridView.OptionsCustomization.AllowGroup = false;
            _gridView.OptionsCustomization.AllowQuickHideColumns = false;
            _gridView.OptionsFilter.AllowFilterEditor = false;
            _gridView.OptionsFind.AllowFindPanel = false;
            _gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            _gridView.OptionsSelection.MultiSelect = true;
            _gridView.OptionsView.BestFitMaxRowCount = 1000;
            _gridView.OptionsView.ColumnAutoWidth = false;
            _gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            _gridView.OptionsView.ShowGroupPanel = false;
            _gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            _gridView.OptionsView.ShowIndicator = false;
            _gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            _gridView.RowHeight = 32;
            // 
            // _filterFlowLayoutPanel
            // 
            _filterFlowLayoutPanel.AutoSize = true;
            _filterFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _filterFlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            _filterFlowLayoutPanel.GarvanexControlProperties.ControlStyle = ControlStyleKind.Footer;
            _filterFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            _filterFlowLayoutPanel.Location = new System.Drawing.Point(0, 554);
            _filterFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            _filterFlowLayoutPanel.MinimumSize = new System.Drawing.Size(0, 60);
            _filterFlowLayoutPanel.Name = "_filterFlowLayoutPanel";
            _filterFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            _filterFlowLayoutPanel.Size = new System.Drawing.Size(1021, 60);
            _filterFlowLayoutPanel.TabIndex = 11;
            // 
            // _headerLine
            // 
            _headerLine.AutoSize = true;
            _headerLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _headerLine.Dock = System.Windows.Forms.DockStyle.Top;
            _headerLine.LineWidth = 1;
            _headerLine.Location = new System.Drawing.Point(0, 60);
            _headerLine.Margin = new System.Windows.Forms.Padding(0);
            _headerLine.Name = "_headerLine";
            _headerLine.Orientation = Orientation.Horizontal;
            _headerLine.Size = new System.Drawing.Size(1021, 1);
            _headerLine.TabIndex = 12;
            // 
            // _commandFlowLayoutPanel
            // 
            _commandFlowLayoutPanel.AutoSize = true;
            _commandFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _commandFlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            _commandFlowLayoutPanel.GarvanexControlProperties.ControlStyle = ControlStyleKind.Footer;
            _commandFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            _commandFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            _commandFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            _commandFlowLayoutPanel.MinimumSize = new System.Drawing.Size(0, 60);
            _commandFlowLayoutPanel.Name = "_commandFlowLayoutPanel";
            _commandFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            _commandFlowLayoutPanel.Size = new System.Drawing.Size(1021, 60);
            _commandFlowLayoutPanel.TabIndex = 9;
            // 
            // TableView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_panel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TableView";
            this.Size = new System.Drawing.Size(1021, 614);
            _panel.EndInit();
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            _grid.EndInit();
            _gridView.EndInit();
            this.ResumeLayout(false);

        }
    }
}
