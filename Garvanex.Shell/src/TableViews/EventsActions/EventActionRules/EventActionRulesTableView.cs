/*
 * Shows event action rules in a grid with one row per rule. The constructor builds the columns:
 * each part of a rule (timer, schedule, condition, action, target, event, source) gets a text
 * column, and several of these are followed by a narrow icon column. It also greys out rows for
 * disabled rules and sets the factory for the table banner. When an action is tagged as a server
 * change, the view builds a labelled text box with a button; the box shows the view model's server
 * name and image, and the button runs the action. Every other action falls back to the base view.
 */
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules
{
    /// <summary>
    /// <para>Represents the class to display Event Action Rules table view.</para>
    /// </summary>
    public class EventActionRulesTableView : TableView<EventActionRuleTableItem, EventActionRulesTableViewModel>
    {
        #region Constructors

        /// <summary>
        /// <para>It initializes a new instance of the <see cref="EventActionRulesTableView"/>.</para>
        /// <para>Initialize a new instance of the Event Action Rules table view class.</para>
        /// </summary>
        public EventActionRulesTableView()
        {
            // The Id column's visibility is read from Settings.Default.ShowIds once, when the view
            // is built. Text columns sort by their displayed text using the default string
            // comparer. Icon columns have no caption and a fixed width of 30. Their ImageType
            // value is formatted as an HTML string and drawn from the 16-pixel image collection,
            // and search skips them. The target and source icon columns set FieldNameSortGroup to
            // the TargetType and SourceType properties, so sorting or grouping by those icons uses
            // the resource type rather than the image value.
            GridViewBinder.AddColumn(c => c.NewColumn<EventActionRuleTableItem, int>(Resources.EventActionRulesTableView_ColumnCaption_Id, 75, x => x.Id)
                .FormatWith(Globals.Formatters.IdFormatter)
                .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Timer, 150, x => x.TimerTitle)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, ImageType>(GridColumnType.Blank, null, 30, x => x.TimerImageType)
                .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                .SetFixedWidth()
                .Search(false))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Schedule, 150, x => x.ScheduleTitle)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, ImageType>(GridColumnType.Blank, null, 30, x => x.ScheduleImageType)
                .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                .SetFixedWidth()
                .Search(false))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Condition, 150, x => x.ConditionTitle)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, ImageType>(GridColumnType.Blank, null, 30, x => x.ConditionImageType)
                .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                .SetFixedWidth()
                .Search(false))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Action_type, 150, x => x.ActionTypeDisplayName)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Action, 150, x => x.ActionTitle)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Target_type, 150, x => x.TargetTypeDisplayName)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Target, 150, x => x.TargetTitle)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, ImageType>(GridColumnType.Blank, null, 30, x => x.TargetImageType)
                .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                .SetFixedWidth()
                .Search(false)
                .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<EventActionRuleTableItem, ResourceType>(i => i.TargetType)))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Event_type, 150, x => x.EventTypeDisplayName)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Event, 150, x => x.EventTitle)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Source_type, 150, x => x.SourceTypeDisplayName)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Source, 150, x => x.SourceTitle)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))

            .AddColumn(c => c.NewColumn<EventActionRuleTableItem, ImageType>(GridColumnType.Blank, null, 30, x => x.SourceImageType)
                .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                .SetFixedWidth()
                .Search(false)
                .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<EventActionRuleTableItem, ResourceType>(i => i.SourceType)));

            ((GridView)_gridView).RowStyle += _gridView_RowStyle;

            // The banner is built by a delegate, so each call creates a new banner view. Both its
            // information and limitation parts are titled with the display name of
            // ViewType.EventActionRules. Their texts are passed through UiGlobals.ToUi before
            // display.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                new InformationViewModel(ViewType.EventActionRules.GetEnumDisplayName(), UiGlobals.ToUi(Resources.EventActionRulesTableView_TableViewBanner)),
                new LimitiationViewModel(ViewType.EventActionRules.GetEnumDisplayName(), UiGlobals.ToUi(Resources.LimitiationViewModel_ContentText)))
            };
        }

        /// <summary>
        /// The grid raises this for each row it styles. It changes only rows whose rule is disabled
        /// and leaves all other rows with their default look.
        /// </summary>
        private void _gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // The as cast gives null for row handles that do not map to an
            // EventActionRuleTableItem, and the null check below then skips styling them.
            var row = ((GridView)_gridView).GetRow(e.RowHandle) as EventActionRuleTableItem;
            if (row != null && !row.IsEnabled)
            {
                // Disabled rules stay in the grid but are drawn in UiGlobals.DisabledTextColor, so
                // their state shows without a separate column.
                e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
                // This makes the grey fore colour take precedence over other appearance settings
                // the grid would otherwise apply to the row.
                e.HighPriority = true;
            }
        }

        #endregion Constructors

        #region Protected Properties

        /// <summary>
        /// <para>Gets view model cast as <see cref="EventActionRulesTableViewModel"/>.</para>
        /// </summary>
        protected EventActionRulesTableViewModel EventActionRulesTableViewModel
        {
            // This is a direct cast: it throws if ViewModel holds another type, and passes a null
            // ViewModel through as null.
            get { return (EventActionRulesTableViewModel)ViewModel; }
        }

        #endregion Protected Properties

        #region Protected methods

        /// <summary>
        /// The special control is built only for the ChangeServer action. Actions with a null Tag,
        /// or with any other tag value, get the base control.
        /// </summary>
        protected override Control CreateControlForAction(UserAction action)
        {
            // Tag is checked for null before the cast. Any non-null Tag is assumed to be an
            // EventActionRuleViewActionType, and the cast throws if it is not.
            if (action.Tag != null && (EventActionRulesTableViewModel.EventActionRuleViewActionType)action.Tag == EventActionRulesTableViewModel.EventActionRuleViewActionType.ChangeServer)
            {
                // The 400-pixel width leaves room for the caption, the server name text and the
                // button on one line.
                var element = new GarvanexLabelledIconTextEditButton()
                {
                    Caption = Resources.EventActionRulesTableView_CreateControlForAction_Caption,
                    Width = 400
                };

                // The control style is set before ApplyControlStyle is called, so the Search style
                // is the one that gets applied.
                element.GarvanexControlProperties.ControlStyle = ControlStyleKind.Search;
                element.ApplyControlStyle();

                // Clicking the button runs the action's command, using the binding option carried
                // by the action itself.
                ControlBindings.AddCommandBinding(element.GarvanexIconTextEditButton.SimpleButton, action, action.BindingOption);
                // The button caption follows the action's Text one way, so text changes in the
                // view model show up on the button.
                ControlBindings.AddOneWayBinding(element.GarvanexIconTextEditButton.SimpleButton, x => x.Text, action, x => x.Text);
                // The text box shows the view model's ServerName one way only: typing in it never
                // writes back. The server changes only through the button's command.
                ControlBindings.AddOneWayBinding(element.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, EventActionRulesTableViewModel, x => x.ServerName);
                // The icon follows ServerImage in the same one-way manner, so it stays in step
                // with the server name shown beside it.
                ControlBindings.AddOneWayBinding(element.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, EventActionRulesTableViewModel, x => x.ServerImage);
                return element;
            }

            // Every action other than ChangeServer gets the standard control that the base table
            // view creates.
            return base.CreateControlForAction(action);
        }

        #endregion Protected methods
    }
}
