/*
 * Gives grid selectors of ICSObject items three shared unbound columns (icon, type name, id) and,
 * once the view loads, a create button built from the view model's Create actions. Derived views
 * choose which of these columns to add to GridViewBinder. The grid then asks for their cell values
 * through the CustomUnboundColumnData handler. The create button runs the default action, and the
 * other Create actions go into a popup menu that the button's drop-down shows just below it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace Garvanex.Shell.Views.Common
{
    public class CommandGridSelectorView<T> : GridSelectorViewBase<T> where T : ICSObject
    {
        /// <summary>
        /// These columns are built in the constructor but not added to the grid here. A derived
        /// view adds them, and their values come from _gridView_CustomUnboundColumnData.
        /// </summary>
        protected readonly GridColumnBinder _idColumn;
        protected readonly GridColumnBinder _imageColumn;
        protected readonly GridColumnBinder _typeColumn;
        /// <summary>
        /// This field stays null when there is only one Create action, and
        /// createDropDownButton_ShowDropDownControl checks for that before showing it.
        /// </summary>
        private DXPopupMenu _dxCreatePopupMenu;

        public CommandGridSelectorView() {
            _imageColumn = GridViewBinder
                .NewColumn(GridColumnType.Image, null, 30, UnboundColumnType.Integer)
                .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                .SetFixedWidth()
                .Search(false);

            _typeColumn = GridViewBinder.NewColumn(
                GridColumnType.Name,
                Resources.ResourceView_UnboundTypeColumn_Caption, 200,
                UnboundColumnType.String);

            // The id column's visibility is read from the ShowIds setting once, when the view is
            // constructed.
            _idColumn = GridViewBinder.NewColumn<int>(
                GridColumnType.Name,
                Resources.ResourceView_UnboundIdColumn_Caption, 75,
                UnboundColumnType.Integer)
                .FormatWith(Globals.Formatters.IdFormatter)
                .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds);

            _gridView.CapitalizeColumnCaptions();
            _gridView.CustomUnboundColumnData += _gridView_CustomUnboundColumnData;
            Load += ResourceView_Load;
        }


        private void ResourceView_Load(object sender, EventArgs e) {
            // Without a view model there are no actions to read, so no create button is added.
            if (ViewModel == null) {
                return;
            }
            var actions = ViewModel.Actions.Where(x => x.ActionType == UserActionType.Create).ToList();
            if (actions.Count > 0) {
                // The first action flagged IsDefault wins, or else the first in list order. For
                // example, with actions A, B (default) and C, the button shows and runs B, and the
                // menu lists A then C.
                var defaultAction = actions.FirstOrDefault(x => x.IsDefault) ?? actions.First();
                // One action gets a plain drop-down arrow. Several actions get a split button, so
                // the extra actions stay reachable from the menu.
                var createDropDownButton = new GarvanexDropDownButton {
                    Image = Images.icon_16_add,
                    Text = defaultAction.Text,
                    DropDownArrowStyle =
                        actions.Count == 1
                            ? DropDownArrowStyle.Show
                            : DropDownArrowStyle.SplitButton,
                    GarvanexControlProperties =
                    {
                        ControlStyle = ControlStyleKind.AlternatingForeColor,
                        UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Cancel
                    },
                    AutoSize = true
                };
                createDropDownButton.ApplyControlStyle();
                createDropDownButton.ScaleToContainer(this);
                // Keeps the button caption in step with the default action's Text whenever it
                // changes.
                ControlBindings.AddBinding(createDropDownButton, x => x.Text, defaultAction, x => x.Text,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
                ControlBindings.AddCommandBinding(createDropDownButton, defaultAction, BindingOptions.None);
                _customControlsPanel.Controls.Add(createDropDownButton);
                // Every action equal to the default is left out, so the menu holds only the
                // alternatives.
                InitializeCreatePopupMenu(actions.Where(x => !Equals(x, defaultAction)));
                createDropDownButton.ShowDropDownControl += createDropDownButton_ShowDropDownControl;
            }
        }

        private void createDropDownButton_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e) {
            if (_dxCreatePopupMenu != null) {
                var lf = DevExpress.LookAndFeel.UserLookAndFeel.Default;
                var c = (Control)sender;
                // Places the menu's top-left corner one pixel below the button's bottom-left
                // corner.
                var p = new Point(0, c.Height + 1);
                _dxCreatePopupMenu.Show(new SkinMenuManager(lf), c, p);
            }
        }

        private void InitializeCreatePopupMenu(IEnumerable<UserAction> actions) {
            // Materialises the sequence once, so that Any and the loop don't each enumerate the
            // deferred Where query.
            var actionsList = actions as IList<UserAction> ?? actions.ToList();
            if (actionsList.Any()) {
                _dxCreatePopupMenu = new DXPopupMenu {
                    MenuViewType = MenuViewType.Default
                };
                ControlBindings.Register(_dxCreatePopupMenu);
                foreach (UserAction action in actionsList) {
                    var menuItem = new DXMenuItem();
                    ControlBindings.AddCommandBinding(menuItem, action);
                    // Each item's caption follows its action's Text through property-change
                    // notification.
                    ControlBindings.AddNotifyPropertyChangedBinding(menuItem, x => x.Caption, action, x => x.Text);
                    _dxCreatePopupMenu.Items.Add(menuItem);
                }
            }
        }


        private void _gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
            // Requests to store a value are ignored; only reads are answered.
            if (!e.IsGetData) {
                return;
            }
            // The cast assumes every row is an ICSObject, including surrogate rows.
            var csObject = (ICSObject)e.Row;
            var surrogate = e.Row as ICsObjectSurrogate;
            // A default surrogate row shows no type text and no id, and shows its icon only when
            // ShowIcon is set.
            if (surrogate != null && surrogate.IsDefault) {
                if (e.Column == _imageColumn.GridColumn) {
                    e.Value = surrogate.ShowIcon ? csObject.GetImageType() : ImageType.None;
                } else if (e.Column == _typeColumn.GridColumn) {
                    e.Value = string.Empty;
                } else if (e.Column == _idColumn.GridColumn) {
                    e.Value = null;
                }
            } else {
                if (e.Column == _imageColumn.GridColumn) {
                    e.Value = csObject.GetImageType();
                } else if (e.Column == _typeColumn.GridColumn) {
                    var resource = e.Row as IResource;
                    // A resource is named after its own Type; any other object is named after its
                    // ObjectType.
                    e.Value = resource != null ? resource.Type.GetCsObjectInfo().Name : csObject.ObjectType.GetCsObjectInfo().Name;
                } else if (e.Column == _idColumn.GridColumn) {
                    e.Value = csObject.Id;
                }
            }
        }
    }
}
