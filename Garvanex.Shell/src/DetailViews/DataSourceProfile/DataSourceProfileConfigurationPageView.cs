/*
 * Provides a page for editing a data-source profile. A read-only rich-edit viewer shows sample
 * text loaded into the model, and a parameters table edits the encoding, the line ending and three
 * rules: transaction start, transaction end and data id. The constructor prepares the controls and
 * the encoding list, and the work of wiring them to a model happens when a view model is bound.
 * Binding connects buttons to model commands, binds each editor to a DataProfileEditor property,
 * and creates a RichTextBindingHelper. That helper copies DataProfileEditor.Text into the viewer,
 * finds every occurrence of the start and end rule texts, and paints translucent highlights over
 * them in the viewer's Paint event. Text the user selects in the viewer flows through one shared
 * observable property into the Set commands, which can be reached from the buttons or from the
 * helper's popup menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using DevExpress.Data;
using DevExpress.Office.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Menu;
using DevExpress.XtraRichEdit.Services;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    /// <summary>
    /// A DetailPageView whose controls are created in InitializeComponent but stay unconnected
    /// until a view model of type DataSourceProfileConfigurationViewModel is bound.
    /// </summary>
    public class DataSourceProfileConfigurationPageView : DetailPageView
    {
        /// <summary>
        /// Created once per view instance, so every binding pass hands the same property object to
        /// its parameterized commands.
        /// </summary>
        private readonly ObservableProperty _selectionProperty;
        /// <summary>
        /// Both menu items are created once in the constructor and inserted into the popup menu of
        /// each RichTextBindingHelper built during binding.
        /// </summary>
        private readonly DXMenuItem _transactionEndDxMenuItem;
        private readonly DXMenuItem _transactionStartDxMenuItem;
        /// <summary>
        /// Designer component container; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GarvanexScrollableControl _container;
        private GarvanexTableLayoutPanel _table;
        private GarvanexTableLayoutPanel _upperTable;
        private GarvanexTableLayoutPanel _loadButtonsTable;
        private GarvanexSimpleButton _loadFromFile;
        private GarvanexSimpleButton _loadFromDataSource;
        /// <summary>
        /// Read-only viewer in Simple view with formatting marks shown; the helper replaces its
        /// whole text whenever DataProfileEditor.Text changes.
        /// </summary>
        private GarvanexRichEditViewerControl _richEdit;
        private GarvanexSimpleButton _stop;
        private GarvanexSimpleButton _clear;
        private GarvanexTableLayoutPanel _parametersTable;
        private GarvanexSimpleButton _transactionEndSet;
        private GarvanexSimpleButton _test;
        private GarvanexLabel _transactionStartCaption;
        private GarvanexSimpleButton _transactionStartSet;
        private GarvanexLabel _transactionStartDescription;
        private GarvanexMemoEdit _transactionStartEdit;
        private GarvanexLabel _transactionEndCaption;
        /// <summary>
        /// Memo edit for the data id rule text. It has no Set button, so it is filled only by
        /// typing.
        /// </summary>
        private GarvanexMemoEdit _dataId;
        private GarvanexMemoEdit _transactionEndEdit;
        private GarvanexLabel _transactionEndDescription;
        private GarvanexLabel _dataIdDescription;
        private GarvanexLabel _dataIdCaption;
        private GarvanexLabel _lineEndingCaption;
        private GarvanexLabel _lineEndingDescription;
        /// <summary>
        /// Line ending lookup whose item list is assigned only at binding time, from the bound
        /// model.
        /// </summary>
        private GarvanexLookupEdit _lineEnding;
        private GarvanexSimpleButton _detectLineEnding;
        /// <summary>
        /// Encoding lookup; its EditValue is an integer code page, not the EncodingInfo item
        /// itself.
        /// </summary>
        private GarvanexLookupEdit _encoding;
        private GarvanexLabel _encodingCaption;
        private GarvanexLabel _encodingDescription;
        private GarvanexCheckEdit _transactionStartRegExp;
        private GarvanexCheckEdit _transactionStartCaseSensitive;
        private GarvanexCheckEdit _transactionEndRegExp;
        private GarvanexCheckEdit _dataIdRegExp;
        private GarvanexCheckEdit _transactionEndCaseSensitive;
        private GarvanexCheckEdit _dataIdCaseSensitive;

        /// <summary>
        /// InitializeComponent has to run first, because every later statement reads controls it
        /// creates, starting with _richEdit.
        /// </summary>
        public DataSourceProfileConfigurationPageView()
        {
            InitializeComponent();
            // Seeded with the current selection and refreshed on every SelectionChanged. The four
            // Set bindings below all take their parameter from this one property, so menu items
            // and buttons pass the same selected text.
            _selectionProperty = new ObservableProperty
                                 {
                                     Value = _richEdit.GetSelectionText()
                                 };

            // The sender and event args are ignored; the handler only re-reads the selected text
            // so the property always matches what is highlighted.
            _richEdit.SelectionChanged += (c, eee)
                                              =>
                                          {
                                              _selectionProperty.Value = _richEdit.GetSelectionText();
                                          };
            // The two captions are literal strings and are not taken from the resource file like
            // the other texts.
            _transactionStartDxMenuItem = new DXMenuItem("Transaction start");
            _transactionEndDxMenuItem = new DXMenuItem("Transaction end");

            // The binding handler casts ViewModel to this same type, so the two have to stay in
            // agreement.
            ViewModelType = typeof (DataSourceProfileConfigurationViewModel);
            // All wiring to the model happens in this handler, so none of the bindings exist until
            // a model is bound.
            ViewModelBinding += DeviceDetailView_ViewModelBinding;
            ViewModelUnbinding += DataSourceProfileConfigurationPageView_ViewModelUnbinding;
            // The encoding lookup shows DisplayName and stores the integer CodePage, which is
            // bound to DataProfileEditor.CodePage.
            _encoding.Properties.Columns.Clear();
            // Only one column is shown in the dropdown, holding the encoding's display name.
            _encoding.Properties.Columns.Add(new LookUpColumnInfo("DisplayName"));
            _encoding.Properties.DisplayMember = "DisplayName";
            _encoding.Properties.ValueMember = "CodePage";
            // The shared defaults are applied before the overrides below.
            LookupHelpers.DefaultUi(_encoding.Properties);
            // Set after DefaultUi, so these take precedence over anything it sets for the same
            // properties.
            _encoding.Properties.SearchMode = SearchMode.AutoFilter;
            _encoding.Properties.TextEditStyle = TextEditStyles.Standard;
            _encoding.Properties.UseCustomDataAdapterFilter = true;
            // The list holds every encoding the framework reports.
            _encoding.Properties.DataSource = new List<EncodingInfo>(Encoding.GetEncodings());
            // The line ending lookup gets only the shared formatting and defaults here; it has no
            // data source until binding.
            LookupHelpers.FormatForLookupEntry(_lineEnding.Properties);
            LookupHelpers.DefaultUi(_lineEnding.Properties);
        }

        private void DataSourceProfileConfigurationPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on each view model binding. Clears the viewer, feeds the line ending list, binds
        /// five job buttons and all parameter editors, and binds the Set commands. It then builds
        /// the highlighting helper, gives each editor the caption texts used in its messages, and
        /// registers an error manager. The cast below needs ViewModel to be a
        /// DataSourceProfileConfigurationViewModel. Any other type throws InvalidCastException, and
        /// a null model fails on its first member access.
        /// </summary>
        private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // Cleared on each binding; the helper created below loads the model's text.
            _richEdit.Document.Text = string.Empty;

            // A direct cast; it throws when the bound model has a different type.
            var model = (DataSourceProfileConfigurationViewModel) ViewModel;

            // The line endings come from the bound model, so the list can only be set here and not
            // in the constructor.
            _lineEnding.Properties.DataSource = model.DataProfileEditor.LineEndings;
            
            // Each of the five job buttons in the upper table maps to one model command with no
            // parameter.
            ControlBindings.AddCommandBinding(_loadFromDataSource,
                                              model.LoadFromDataProfileCommand);
            ControlBindings.AddCommandBinding(_loadFromFile,
                                              model.LoadFromFileCommand);
            ControlBindings.AddCommandBinding(_clear,
                                              model.ClearCommand);
            ControlBindings.AddCommandBinding(_stop,
                                              model.StopCommand);
            ControlBindings.AddCommandBinding(_test,
                                              model.TestCommand);

            // EditValue carries the CodePage integer because ValueMember is CodePage, so it binds
            // straight to the int property.
            ControlBindings.AddBinding(_encoding,
                                       x => x.EditValue,
                                       model,
                                       x => x.DataProfileEditor.CodePage,
                                       DataSourceUpdateMode.OnPropertyChanged);
            // The line ending value is a string and binds to DataProfileEditor.LineEnding.
            ControlBindings.AddBinding(_lineEnding,
                                       x => x.EditValue,
                                       model,
                                       x => x.DataProfileEditor.LineEnding,
                                       DataSourceUpdateMode.OnPropertyChanged);
            // From here on the source object is DataProfileEditor rather than the model, so the
            // property paths start at the rule editor. Each rule gets four bindings: text, case
            // sensitivity, the regex flag, and the regex checkbox's Enabled state.
            ControlBindings.AddBinding(_transactionStartEdit,
                                       x => x.EditValue,
                                       model.DataProfileEditor,
                                       x => x.TransactionStartRuleEditor.Text,
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_transactionStartCaseSensitive,
                                       x => x.EditValue,
                                       model.DataProfileEditor,
                                       x => x.TransactionStartRuleEditor.IsCaseSensitive,
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_transactionStartRegExp,
                                       x => x.EditValue,
                                       model.DataProfileEditor,
                                       x => x.TransactionStartRuleEditor.IsRegExp,
                                       DataSourceUpdateMode.OnPropertyChanged);
            // The editor decides when the regex flag may change, and this binding enables or
            // disables the checkbox to match.
            ControlBindings.AddBinding(_transactionStartRegExp,
                                       x => x.Enabled,
                                       model.DataProfileEditor,
                                       x => x.TransactionStartRuleEditor.IsRegExpFlagChangeAllowed,
                                       DataSourceUpdateMode.OnPropertyChanged);
            // The transaction end rule repeats the same four bindings as the start rule, against
            // TransactionEndRuleEditor.
            ControlBindings.AddBinding(_transactionEndEdit,
                                       x => x.EditValue,
                                       model.DataProfileEditor,
                                       x => x.TransactionEndRuleEditor.Text,
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_transactionEndCaseSensitive,
                                       x => x.EditValue,
                                       model.DataProfileEditor,
                                       x => x.TransactionEndRuleEditor.IsCaseSensitive,
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_transactionEndRegExp,
                                       x => x.EditValue,
                                       model.DataProfileEditor,
                                       x => x.TransactionEndRuleEditor.IsRegExp,
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_transactionEndRegExp,
                                       x => x.Enabled,
                                       model.DataProfileEditor,
                                       x => x.TransactionEndRuleEditor.IsRegExpFlagChangeAllowed,
                                       DataSourceUpdateMode.OnPropertyChanged);
            // The data id rule repeats the same four bindings, against DataIdRuleEditor.
            ControlBindings.AddBinding(_dataId,
                                       x => x.EditValue,
                                       model.DataProfileEditor,
                                       x => x.DataIdRuleEditor.Text,
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_dataIdCaseSensitive,
                                       x => x.EditValue,
                                       model.DataProfileEditor,
                                       x => x.DataIdRuleEditor.IsCaseSensitive,
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_dataIdRegExp,
                                       x => x.EditValue,
                                       model.DataProfileEditor,
                                       x => x.DataIdRuleEditor.IsRegExp,
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_dataIdRegExp,
                                       x => x.Enabled,
                                       model.DataProfileEditor,
                                       x => x.DataIdRuleEditor.IsRegExpFlagChangeAllowed,
                                       DataSourceUpdateMode.OnPropertyChanged);
            // Detecting the line ending is a plain command on DataProfileEditor and does not take
            // the selection.
            ControlBindings.AddCommandBinding(_detectLineEnding,
                                              model.DataProfileEditor.DetectLineEndingCommand);
            // The menu item and the button for a rule share one command and one parameter source,
            // so either one sets the rule from the same selected text.
            ControlBindings.AddParameterizedCommandBinding(_transactionStartDxMenuItem,
                                                           model.DataProfileEditor.SetTransactionStartCommand,
                                                           BindingOptions.ValidateOnEntry,
                                                           _selectionProperty);
            // The transaction end menu item pairs with the _transactionEndSet button below.
            ControlBindings.AddParameterizedCommandBinding(_transactionEndDxMenuItem,
                                                           model.DataProfileEditor.SetTransactionEndCommand,
                                                           BindingOptions.ValidateOnEntry,
                                                           _selectionProperty);
            // The button route to the same start command, fed by the same selection property.
            ControlBindings.AddParameterizedCommandBinding(_transactionStartSet,
                                                           model.DataProfileEditor.SetTransactionStartCommand,
                                                           BindingOptions.ValidateOnEntry,
                                                           _selectionProperty);
            // The button route to the same end command as the menu item above.
            ControlBindings.AddParameterizedCommandBinding(_transactionEndSet,
                                                           model.DataProfileEditor.SetTransactionEndCommand,
                                                           BindingOptions.ValidateOnEntry,
                                                           _selectionProperty);

            // The helper's menu gets the two transaction items at the top, ahead of its own Auto
            // scroll item.
            var binding = new RichTextBindingHelper(_richEdit, model);
            binding.Menu.Items.Insert(0, _transactionStartDxMenuItem);
            binding.Menu.Items.Insert(1, _transactionEndDxMenuItem);

            // The helper implements IDisposable. Its Dispose stops the timer, detaches its six
            // handlers and disposes its menu.
            ControlBindings.Register(binding);

            // FieldNames maps property names to the caption label texts, so messages use the same
            // resource-applied captions the page shows. Names come from GetPropertyName, so a
            // property rename carries through.
            model.DataProfileEditor.FieldNames = new Dictionary<string, string>
                                                 {
                                                     {
                                                         ReflectionHelpers.GetPropertyName<DataProfileEditor, int>(
                                                             x => x.CodePage),
                                                         _encodingCaption.Text
                                                         },
                                                     {
                                                         ReflectionHelpers.GetPropertyName<DataProfileEditor, string>(
                                                             x => x.LineEnding),
                                                         _lineEndingCaption.Text
                                                         }
                                                 };
            // Each rule editor maps its own Text property to the caption label of its block, so
            // the three rules report under different names.
            model.DataProfileEditor.TransactionStartRuleEditor.FieldNames = new Dictionary<string, string>
                                                                            {
                                                                                {
                                                                                    ReflectionHelpers
                                                                                        .GetPropertyName<RuleEditor, string>(
                                                                                            x => x.Text),
                                                                                    _transactionStartCaption.Text
                                                                                    }
                                                                            };
            model.DataProfileEditor.TransactionEndRuleEditor.FieldNames = new Dictionary<string, string>
                                                                          {
                                                                              {
                                                                                  ReflectionHelpers
                                                                                      .GetPropertyName<RuleEditor, string>(
                                                                                          x => x.Text),
                                                                                  _transactionEndCaption.Text
                                                                                  }
                                                                          };
            model.DataProfileEditor.DataIdRuleEditor.FieldNames = new Dictionary<string, string>
                                                                  {
                                                                      {
                                                                          ReflectionHelpers.GetPropertyName
                                                                                               <RuleEditor, string>(
                                                                                                x => x.Text),
                                                                          _dataIdCaption.Text
                                                                          }
                                                                  };

            // The error manager reads its errors from the same ViewModel the controls are bound
            // to.
            var propertyErrorManager = new DxPropertyErrorManager(this) {DataSource = ViewModel};

            // The error manager is registered after all bindings and FieldNames are in place.
            ControlBindings.Register(propertyErrorManager);
        }

        // <summary>
        //     Clean up any resources being used.
        // </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Builds the control tree. _container scrolls _table, which holds _upperTable in row 0 and
        /// _parametersTable in row 1. _upperTable puts the viewer in column 0 and the five job
        /// buttons in column 1. _parametersTable has 18 rows. Encoding uses rows 0 to 2 and line
        /// ending uses rows 3 to 5, each laid out as caption, editor and description. Each rule
        /// block takes four rows: caption, editor with a Set button in column 2, the regex and case
        /// checkboxes, and a description. Transaction start uses rows 6 to 9, transaction end 10 to
        /// 13, and data id 14 to 17. The data id block has no Set button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceProfileConfigurationPageView));
            this._transactionEndSet = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._upperTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._loadButtonsTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._test = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._clear = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._stop = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._loadFromFile = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._loadFromDataSource = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._richEdit = new Garvanex.Controls.Controls.GarvanexRichEditViewerControl();
            this._parametersTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._encoding = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._dataId = new Garvanex.Controls.Controls.GarvanexMemoEdit();
            this._transactionEndEdit = new Garvanex.Controls.Controls.GarvanexMemoEdit();
            this._transactionStartEdit = new Garvanex.Controls.Controls.GarvanexMemoEdit();
            this._transactionStartSet = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._transactionStartCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._transactionStartDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._transactionEndCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._transactionEndDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._dataIdDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._dataIdCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._lineEndingCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._lineEndingDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._lineEnding = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._detectLineEnding = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._encodingCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._encodingDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._transactionStartRegExp = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._transactionStartCaseSensitive = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._transactionEndRegExp = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._dataIdRegExp = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._transactionEndCaseSensitive = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._dataIdCaseSensitive = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            this._upperTable.SuspendLayout();
            this._loadButtonsTable.SuspendLayout();
            this._parametersTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._encoding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionEndEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionStartEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lineEnding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionStartRegExp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionStartCaseSensitive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionEndRegExp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataIdRegExp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionEndCaseSensitive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataIdCaseSensitive.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.CausesValidation = false;
            resources.ApplyResources(this.Header, "Header");
            // 
            // _transactionEndSet
            // 
            resources.ApplyResources(this._transactionEndSet, "_transactionEndSet");
            this._transactionEndSet.CausesValidation = false;
            this._transactionEndSet.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Filter;
            this._transactionEndSet.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.JobSimpleButton;
            this._transactionEndSet.Name = "_transactionEndSet";
            this._transactionEndSet.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _container
            // 
            this._container.CausesValidation = false;
            this._container.Control = this._table;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            this._container.Controls.Add(this._table);
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            this._container.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.CausesValidation = false;
            this._table.Controls.Add(this._upperTable, 0, 0);
            this._table.Controls.Add(this._parametersTable, 0, 1);
            this._table.Name = "_table";
            // 
            // _upperTable
            // 
            resources.ApplyResources(this._upperTable, "_upperTable");
            this._upperTable.CausesValidation = false;
            this._upperTable.Controls.Add(this._loadButtonsTable, 1, 0);
            this._upperTable.Controls.Add(this._richEdit, 0, 0);
            this._upperTable.Name = "_upperTable";
            // 
            // _loadButtonsTable
            // 
            resources.ApplyResources(this._loadButtonsTable, "_loadButtonsTable");
            this._loadButtonsTable.CausesValidation = false;
            this._loadButtonsTable.Controls.Add(this._test, 0, 4);
            this._loadButtonsTable.Controls.Add(this._clear, 0, 2);
            this._loadButtonsTable.Controls.Add(this._stop, 0, 3);
            this._loadButtonsTable.Controls.Add(this._loadFromFile, 0, 1);
            this._loadButtonsTable.Controls.Add(this._loadFromDataSource, 0, 0);
            this._loadButtonsTable.Name = "_loadButtonsTable";
            // 
            // _test
            // 
            resources.ApplyResources(this._test, "_test");
            this._test.CausesValidation = false;
            this._test.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Job;
            this._test.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.JobSimpleButton;
            this._test.Name = "_test";
            // 
            // _clear
            // 
            resources.ApplyResources(this._clear, "_clear");
            this._clear.CausesValidation = false;
            this._clear.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Job;
            this._clear.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.JobSimpleButton;
            this._clear.Name = "_clear";
            // 
            // _stop
            // 
            resources.ApplyResources(this._stop, "_stop");
            this._stop.CausesValidation = false;
            this._stop.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Job;
            this._stop.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.JobSimpleButton;
            this._stop.Name = "_stop";
            // 
            // _loadFromFile
            // 
            resources.ApplyResources(this._loadFromFile, "_loadFromFile");
            this._loadFromFile.CausesValidation = false;
            this._loadFromFile.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Job;
            this._loadFromFile.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.JobSimpleButton;
            this._loadFromFile.Name = "_loadFromFile";
            // 
            // _loadFromDataSource
            // 
            resources.ApplyResources(this._loadFromDataSource, "_loadFromDataSource");
            this._loadFromDataSource.CausesValidation = false;
            this._loadFromDataSource.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Job;
            this._loadFromDataSource.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.JobSimpleButton;
            this._loadFromDataSource.Name = "_loadFromDataSource";
            // 
            // _richEdit
            // 
            this._richEdit.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this._richEdit.CausesValidation = false;
            resources.ApplyResources(this._richEdit, "_richEdit");
            this._richEdit.EnableToolTips = true;
            this._richEdit.Name = "_richEdit";
            this._richEdit.Options.FormattingMarkVisibility.HiddenText = DevExpress.XtraRichEdit.RichEditFormattingMarkVisibility.Visible;
            this._richEdit.Options.FormattingMarkVisibility.ParagraphMark = DevExpress.XtraRichEdit.RichEditFormattingMarkVisibility.Visible;
            this._richEdit.Options.FormattingMarkVisibility.Separator = DevExpress.XtraRichEdit.RichEditFormattingMarkVisibility.Visible;
            this._richEdit.Options.FormattingMarkVisibility.TabCharacter = DevExpress.XtraRichEdit.RichEditFormattingMarkVisibility.Visible;
            this._richEdit.ReadOnly = true;
            this._richEdit.Views.SimpleView.BackColor = System.Drawing.Color.WhiteSmoke;
            this._richEdit.Views.SimpleView.Padding = new System.Windows.Forms.Padding(5);
            // 
            // _parametersTable
            // 
            resources.ApplyResources(this._parametersTable, "_parametersTable");
            this._parametersTable.CausesValidation = false;
            this._parametersTable.Controls.Add(this._encoding, 0, 1);
            this._parametersTable.Controls.Add(this._dataId, 0, 15);
            this._parametersTable.Controls.Add(this._transactionEndEdit, 0, 11);
            this._parametersTable.Controls.Add(this._transactionStartEdit, 0, 7);
            this._parametersTable.Controls.Add(this._transactionEndSet, 2, 11);
            this._parametersTable.Controls.Add(this._transactionStartSet, 2, 7);
            this._parametersTable.Controls.Add(this._transactionStartCaption, 0, 6);
            this._parametersTable.Controls.Add(this._transactionStartDescription, 0, 9);
            this._parametersTable.Controls.Add(this._transactionEndCaption, 0, 10);
            this._parametersTable.Controls.Add(this._transactionEndDescription, 0, 13);
            this._parametersTable.Controls.Add(this._dataIdDescription, 0, 17);
            this._parametersTable.Controls.Add(this._dataIdCaption, 0, 14);
            this._parametersTable.Controls.Add(this._lineEndingCaption, 0, 3);
            this._parametersTable.Controls.Add(this._lineEndingDescription, 0, 5);
            this._parametersTable.Controls.Add(this._lineEnding, 0, 4);
            this._parametersTable.Controls.Add(this._detectLineEnding, 2, 4);
            this._parametersTable.Controls.Add(this._encodingCaption, 0, 0);
            this._parametersTable.Controls.Add(this._encodingDescription, 0, 2);
            this._parametersTable.Controls.Add(this._transactionStartRegExp, 0, 8);
            this._parametersTable.Controls.Add(this._transactionStartCaseSensitive, 1, 8);
            this._parametersTable.Controls.Add(this._transactionEndRegExp, 0, 12);
            this._parametersTable.Controls.Add(this._dataIdRegExp, 0, 16);
            this._parametersTable.Controls.Add(this._transactionEndCaseSensitive, 1, 12);
            this._parametersTable.Controls.Add(this._dataIdCaseSensitive, 1, 16);
            this._parametersTable.Name = "_parametersTable";
            // 
            // _encoding
            // 
            this._encoding.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._encoding, 2);
            this._encoding.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Lookup;
            this._encoding.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._encoding, "_encoding");
            this._encoding.Name = "_encoding";
            this._encoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_encoding.Properties.Buttons"))))});
            // 
            // _dataId
            // 
            this._dataId.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._dataId, 2);
            this._dataId.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Filter;
            this._dataId.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._dataId, "_dataId");
            this._dataId.Name = "_dataId";
            this._dataId.Properties.PreferredHeightLinesCount = 1;
            // 
            // _transactionEndEdit
            // 
            this._transactionEndEdit.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._transactionEndEdit, 2);
            this._transactionEndEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Filter;
            this._transactionEndEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._transactionEndEdit, "_transactionEndEdit");
            this._transactionEndEdit.Name = "_transactionEndEdit";
            this._transactionEndEdit.Properties.PreferredHeightLinesCount = 1;
            // 
            // _transactionStartEdit
            // 
            this._transactionStartEdit.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._transactionStartEdit, 2);
            this._transactionStartEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Filter;
            this._transactionStartEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._transactionStartEdit, "_transactionStartEdit");
            this._transactionStartEdit.Name = "_transactionStartEdit";
            this._transactionStartEdit.Properties.PreferredHeightLinesCount = 1;
            // 
            // _transactionStartSet
            // 
            resources.ApplyResources(this._transactionStartSet, "_transactionStartSet");
            this._transactionStartSet.CausesValidation = false;
            this._transactionStartSet.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Filter;
            this._transactionStartSet.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.JobSimpleButton;
            this._transactionStartSet.Name = "_transactionStartSet";
            this._transactionStartSet.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _transactionStartCaption
            // 
            this._transactionStartCaption.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._transactionStartCaption, 3);
            this._transactionStartCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Filter;
            this._transactionStartCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._transactionStartCaption, "_transactionStartCaption");
            this._transactionStartCaption.Name = "_transactionStartCaption";
            // 
            // _transactionStartDescription
            // 
            this._transactionStartDescription.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._transactionStartDescription, 3);
            this._transactionStartDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Description;
            this._transactionStartDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelDescription;
            resources.ApplyResources(this._transactionStartDescription, "_transactionStartDescription");
            this._transactionStartDescription.Name = "_transactionStartDescription";
            // 
            // _transactionEndCaption
            // 
            this._transactionEndCaption.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._transactionEndCaption, 3);
            this._transactionEndCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Filter;
            this._transactionEndCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._transactionEndCaption, "_transactionEndCaption");
            this._transactionEndCaption.Name = "_transactionEndCaption";
            // 
            // _transactionEndDescription
            // 
            this._transactionEndDescription.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._transactionEndDescription, 3);
            this._transactionEndDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Description;
            this._transactionEndDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelDescription;
            resources.ApplyResources(this._transactionEndDescription, "_transactionEndDescription");
            this._transactionEndDescription.Name = "_transactionEndDescription";
            // 
            // _dataIdDescription
            // 
            this._dataIdDescription.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._dataIdDescription, 3);
            this._dataIdDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Description;
            this._dataIdDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelDescription;
            resources.ApplyResources(this._dataIdDescription, "_dataIdDescription");
            this._dataIdDescription.Name = "_dataIdDescription";
            // 
            // _dataIdCaption
            // 
            this._dataIdCaption.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._dataIdCaption, 3);
            this._dataIdCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Filter;
            this._dataIdCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._dataIdCaption, "_dataIdCaption");
            this._dataIdCaption.Name = "_dataIdCaption";
            // 
            // _lineEndingCaption
            // 
            this._lineEndingCaption.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._lineEndingCaption, 3);
            this._lineEndingCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Filter;
            this._lineEndingCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._lineEndingCaption, "_lineEndingCaption");
            this._lineEndingCaption.Name = "_lineEndingCaption";
            // 
            // _lineEndingDescription
            // 
            this._lineEndingDescription.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._lineEndingDescription, 3);
            this._lineEndingDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Description;
            this._lineEndingDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelDescription;
            resources.ApplyResources(this._lineEndingDescription, "_lineEndingDescription");
            this._lineEndingDescription.Name = "_lineEndingDescription";
            // 
            // _lineEnding
            // 
            this._lineEnding.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._lineEnding, 2);
            this._lineEnding.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Lookup;
            this._lineEnding.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._lineEnding, "_lineEnding");
            this._lineEnding.Name = "_lineEnding";
            this._lineEnding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_lineEnding.Properties.Buttons"))))});
            // 
            // _detectLineEnding
            // 
            resources.ApplyResources(this._detectLineEnding, "_detectLineEnding");
            this._detectLineEnding.CausesValidation = false;
            this._detectLineEnding.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Filter;
            this._detectLineEnding.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.JobSimpleButton;
            this._detectLineEnding.Name = "_detectLineEnding";
            this._detectLineEnding.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _encodingCaption
            // 
            this._encodingCaption.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._encodingCaption, 3);
            this._encodingCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Filter;
            this._encodingCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._encodingCaption, "_encodingCaption");
            this._encodingCaption.Name = "_encodingCaption";
            // 
            // _encodingDescription
            // 
            this._encodingDescription.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._encodingDescription, 3);
            this._encodingDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Description;
            this._encodingDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelDescription;
            resources.ApplyResources(this._encodingDescription, "_encodingDescription");
            this._encodingDescription.Name = "_encodingDescription";
            // 
            // _transactionStartRegExp
            // 
            this._transactionStartRegExp.CausesValidation = false;
            this._transactionStartRegExp.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Lookup;
            this._transactionStartRegExp.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CheckEdit;
            resources.ApplyResources(this._transactionStartRegExp, "_transactionStartRegExp");
            this._transactionStartRegExp.Name = "_transactionStartRegExp";
            this._transactionStartRegExp.Properties.AutoWidth = true;
            this._transactionStartRegExp.Properties.Caption = resources.GetString("_transactionStartRegExp.Properties.Caption");
            // 
            // _transactionStartCaseSensitive
            // 
            this._transactionStartCaseSensitive.CausesValidation = false;
            this._transactionStartCaseSensitive.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Lookup;
            this._transactionStartCaseSensitive.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CheckEdit;
            resources.ApplyResources(this._transactionStartCaseSensitive, "_transactionStartCaseSensitive");
            this._transactionStartCaseSensitive.Name = "_transactionStartCaseSensitive";
            this._transactionStartCaseSensitive.Properties.AutoWidth = true;
            this._transactionStartCaseSensitive.Properties.Caption = resources.GetString("_transactionStartCaseSensitive.Properties.Caption");
            // 
            // _transactionEndRegExp
            // 
            this._transactionEndRegExp.CausesValidation = false;
            this._transactionEndRegExp.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Lookup;
            this._transactionEndRegExp.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CheckEdit;
            resources.ApplyResources(this._transactionEndRegExp, "_transactionEndRegExp");
            this._transactionEndRegExp.Name = "_transactionEndRegExp";
            this._transactionEndRegExp.Properties.AutoWidth = true;
            this._transactionEndRegExp.Properties.Caption = resources.GetString("_transactionEndRegExp.Properties.Caption");
            // 
            // _dataIdRegExp
            // 
            this._dataIdRegExp.CausesValidation = false;
            this._dataIdRegExp.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Lookup;
            this._dataIdRegExp.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CheckEdit;
            resources.ApplyResources(this._dataIdRegExp, "_dataIdRegExp");
            this._dataIdRegExp.Name = "_dataIdRegExp";
            this._dataIdRegExp.Properties.AutoWidth = true;
            this._dataIdRegExp.Properties.Caption = resources.GetString("_dataIdRegExp.Properties.Caption");
            // 
            // _transactionEndCaseSensitive
            // 
            this._transactionEndCaseSensitive.CausesValidation = false;
            this._transactionEndCaseSensitive.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Lookup;
            this._transactionEndCaseSensitive.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CheckEdit;
            resources.ApplyResources(this._transactionEndCaseSensitive, "_transactionEndCaseSensitive");
            this._transactionEndCaseSensitive.Name = "_transactionEndCaseSensitive";
            this._transactionEndCaseSensitive.Properties.AutoWidth = true;
            this._transactionEndCaseSensitive.Properties.Caption = resources.GetString("_transactionEndCaseSensitive.Properties.Caption");
            // 
            // _dataIdCaseSensitive
            // 
            this._dataIdCaseSensitive.CausesValidation = false;
            this._dataIdCaseSensitive.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Lookup;
            this._dataIdCaseSensitive.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CheckEdit;
            resources.ApplyResources(this._dataIdCaseSensitive, "_dataIdCaseSensitive");
            this._dataIdCaseSensitive.Name = "_dataIdCaseSensitive";
            this._dataIdCaseSensitive.Properties.AutoWidth = true;
            this._dataIdCaseSensitive.Properties.Caption = resources.GetString("_dataIdCaseSensitive.Properties.Caption");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Controls.Add(this._container);
            this.Name = "DataSourceProfileConfigurationPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._upperTable.ResumeLayout(false);
            this._upperTable.PerformLayout();
            this._loadButtonsTable.ResumeLayout(false);
            this._loadButtonsTable.PerformLayout();
            this._parametersTable.ResumeLayout(false);
            this._parametersTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._encoding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionEndEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionStartEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lineEnding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionStartRegExp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionStartCaseSensitive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionEndRegExp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataIdRegExp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._transactionEndCaseSensitive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataIdCaseSensitive.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Nested type: RichTextBindingHelper

        /// <summary>
        /// Keeps the read-only viewer's text in step with DataProfileEditor.Text. It computes start
        /// and end highlight marks from the rule texts, paints them over the control, and supplies
        /// the viewer's popup menu.
        /// </summary>
        private class RichTextBindingHelper : CommandViewModel, IDisposable
        {
            /// <summary>
            /// Alpha 100 of 255, about 39% opacity, lets the text painted beneath the fill show
            /// through.
            /// </summary>
            private static readonly Dictionary<MarkType, MarkFormat> FormatMap =
                new Dictionary<MarkType, MarkFormat>
                {
                    {MarkType.BeginTransaction, new MarkFormat {Color = Color.FromArgb(100, Color.Green)}},
                    {MarkType.EndTransaction, new MarkFormat {Color = Color.FromArgb(100, Color.DarkOrchid)}}
                };

            /// <summary>
            /// Created checked. It is read only when a text change arrives while the model reports
            /// IsReceivingData.
            /// </summary>
            private readonly DXMenuCheckItem _autoScrollMenuCheckItem;
            private readonly DataSourceProfileConfigurationViewModel _model;
            private readonly GarvanexRichEditViewerControl _richEdit;
            /// <summary>
            /// A Windows Forms timer, so Tick runs on the UI thread and Format can touch the
            /// viewer's document directly.
            /// </summary>
            private readonly Timer _timer;
            /// <summary>
            /// Public so the page can insert its transaction items before showing the menu.
            /// </summary>
            public readonly RichEditPopupMenu Menu;
            /// <summary>
            /// Makes Dispose idempotent, so the menu is never cleared or disposed twice.
            /// </summary>
            private bool _isDisposed;
            /// <summary>
            /// Sorted by range start after each Format and read by every Paint; an empty list makes
            /// Paint return at once.
            /// </summary>
            private readonly List<Mark> _marks = new List<Mark>();

            /// <summary>
            /// Copies the current text, attaches handlers, creates the debounce timer and builds
            /// the popup menu. Subscribe runs before the timer exists, but nothing it attaches
            /// starts the timer right away.
            /// </summary>
            public RichTextBindingHelper(GarvanexRichEditViewerControl richEdit, DataSourceProfileConfigurationViewModel model)
            {
                _richEdit = richEdit;
                _model = model;
                // Only the initial text is copied here; later changes arrive through
                // DataProfileEditor_PropertyChanged. _marks stays empty until the first text
                // change or StateChanged.
                _richEdit.Text = _model.DataProfileEditor.Text;

                // Attaches four model-side handlers and two viewer-side handlers (Paint and
                // PopupMenuShowing).
                Subscribe();

                // This 250 ms timer is a debounce. ScheduleReformat restarts it, so a burst of
                // state changes gives one Format call 250 ms after the last one.
                _timer = new Timer(){Interval = 250};
                // Each Tick calls DoFormat, which stops the timer, so one Start gives one
                // reformat.
                _timer.Tick += _timer_Tick;

                // One menu instance is reused for every popup; _richEdit_PopupMenuShowing hands it
                // out.
                Menu = new RichEditPopupMenu();

                // This item is added in the constructor, so the two transaction items inserted at
                // positions 0 and 1 during binding end up above it.
                Menu.Items.Add(_autoScrollMenuCheckItem = new DXMenuCheckItem("Auto scroll", true));
            }
            
            /// <summary>
            /// A repeated call returns early. Handlers are detached before the menu they may show
            /// is cleared and disposed.
            /// </summary>
            public void Dispose()
            {
                if (_isDisposed)
                {
                    return;
                }
                _isDisposed = true;
                // Unsubscribe also stops the timer, so no reformat fires after Dispose.
                Unsubscribe();
                Menu.Items.Clear();
                Menu.Dispose();
            }

            /// <summary>
            /// Called from both the timer Tick and the Text change handler. It recomputes marks at
            /// once, then queues a repaint.
            /// </summary>
            public void DoFormat()
            {
                // Stopping the timer makes each scheduled reformat fire once. It also cancels a
                // pending one when formatting runs directly after a text change.
                _timer.Stop();
                Format();
                // Paint reads _marks, so the marks are rebuilt before the repaint is requested.
                // BeginInvoke posts the invalidate to the UI queue, so it runs after the caller's
                // EndUpdate calls.
                _richEdit.BeginInvoke(new System.Action(() => { _richEdit.Invalidate(); }));
            }

            private void _model_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
            }

            /// <summary>
            /// Paints every mark that intersects the visible pages as translucent rectangles.
            /// Example: a start at bounds X=40 and an end at X=120 on the same line Y give one
            /// rectangle from 40 to 120. A start on a line spanning Y 10 to 25 and an end on a line
            /// spanning Y 55 to 70 give three fills. The first runs from the start's left edge to
            /// the right edge over rows 10 to 25. The last runs from the view's left edge to the
            /// end's left edge over rows 55 to 70. A middle band covers rows 25 to 55.
            /// </summary>
            private void _richEdit_Paint(object sender, PaintEventArgs e)
            {
                // Returns before saving graphics state or building a clip region when there is
                // nothing to draw.
                if (_marks.Count==0)
                {
                    return;
                }
                // The clip is changed on the shared Graphics, so its state is saved here and
                // restored in finally, even if a bounds lookup throws.
                GraphicsState graphicsState = e.Graphics.Save();
                try
                {
                    // The clip keeps every fill inside ClientBounds, including the strips placed
                    // just outside the visible range.
                    using (var clip = new Region(_richEdit.ClientBounds))
                    {
                        e.Graphics.Clip = clip;
                        // The visible pages range is taken once per paint and compared against
                        // every mark.
                        DocumentRange pagesRange = _richEdit.ActiveView.GetVisiblePagesRange();
                        foreach (var mark in _marks)
                        {
                            // Marks outside the visible pages are skipped without asking for their
                            // layout bounds.
                            if (pagesRange.Intersects(mark.Range))
                            {
                                // FormatMap has entries only for BeginTransaction and
                                // EndTransaction. A mark of any other type would throw
                                // KeyNotFoundException here, so a new mark type needs an entry.
                                MarkFormat format = FormatMap[mark.MarkType];
                                // The mark starts above and ends below the visible pages, so every
                                // visible line belongs to it and the whole client area is filled
                                // in one rectangle.
                                if (mark.Range.Start < pagesRange.Start && mark.Range.End > pagesRange.End)
                                {
                                    // The left edge comes from ViewBounds while the other three
                                    // edges come from ClientBounds, and the same mix is used for
                                    // every full-width strip below.
                                    var clientBoundsRect = Rectangle.FromLTRB(_richEdit.ViewBounds.Left,
                                                                              _richEdit.ClientBounds.Top,
                                                                              _richEdit.ClientBounds.Right,
                                                                              _richEdit.ClientBounds.Bottom);
                                    using (var brush = new SolidBrush(format.Color))
                                    {
                                        e.Graphics.FillRectangle(brush, clientBoundsRect);
                                    }
                                }
                                else
                                {
                                    Rectangle startBounds;
                                    // When the mark starts above the visible pages, a one-pixel
                                    // strip on the client area's top edge stands in for its start.
                                    // The first-line fill then covers only that row, and the
                                    // middle band begins at the top of the client area.
                                    if (mark.Range.Start < pagesRange.Start)
                                    {
                                        var clientBoundsRect = Rectangle.FromLTRB(_richEdit.ViewBounds.Left,
                                                                                  _richEdit.ClientBounds.Top,
                                                                                  _richEdit.ClientBounds.Right,
                                                                                  _richEdit.ClientBounds.Bottom);
                                        clientBoundsRect.Height = 1;
                                        startBounds = clientBoundsRect;
                                    }
                                    else
                                    {
                                        // The start lies inside the visible pages, so its real
                                        // layout rectangle is asked for through the control's
                                        // helper.
                                        startBounds = _richEdit.GetLayoutPhysicalBoundsFromPositionWithOffset(mark.Range.Start);
                                    }

                                    Rectangle endBounds;
                                    // When the mark ends below the visible pages, the strip is
                                    // moved down by its own height so its top sits on the client
                                    // area's bottom edge. The middle band then reaches the bottom,
                                    // and the one-pixel end fill falls outside the clip.
                                    if (mark.Range.End > pagesRange.End)
                                    {
                                        Rectangle viewBounds =  Rectangle.FromLTRB(_richEdit.ViewBounds.Left, _richEdit.ClientBounds.Top, _richEdit.ClientBounds.Right, _richEdit.ClientBounds.Bottom);
                                        viewBounds.Offset(0,viewBounds.Height);
                                        viewBounds.Height = 1;
                                        endBounds = viewBounds;
                                    }
                                    else
                                    {
                                        // The end lies inside the visible pages, so its real
                                        // layout rectangle is used.
                                        endBounds = _richEdit.GetLayoutPhysicalBoundsFromPositionWithOffset(mark.Range.End);
                                    }
                                    
                                    using (var brush = new SolidBrush(format.Color))
                                    {
                                        // Start and end are on the same line, so one rectangle
                                        // runs from the start's left edge to the end's left edge.
                                        // The character at the end position is not covered.
                                        if (endBounds.Y==startBounds.Y)
                                        {
                                            Rectangle rect = Rectangle.FromLTRB(startBounds.Left, startBounds.Top,
                                                                                endBounds.Left, endBounds.Bottom);
                                            e.Graphics.FillRectangle(brush, rect);
                                        }
                                        else
                                        {
                                            // For a mark spanning lines, the fill covers the rest
                                            // of the first line to the right edge, then the last
                                            // line from the left edge up to the end position.
                                            Rectangle startRect = Rectangle.FromLTRB(startBounds.Left, startBounds.Top,
                                                                                _richEdit.ClientBounds.Right, startBounds.Bottom);
                                            e.Graphics.FillRectangle(brush, startRect);

                                            Rectangle endRect = Rectangle.FromLTRB(_richEdit.ViewBounds.Left, endBounds.Top,
                                                                                   endBounds.Left, endBounds.Bottom);
                                            e.Graphics.FillRectangle(brush, endRect);

                                            // A band for the lines in between is needed only when
                                            // they do not touch. Adjacent first and last lines
                                            // leave no gap.
                                            if (startBounds.Bottom < endBounds.Top)
                                            {
                                                var middleRect =
                                                    Rectangle.FromLTRB(_richEdit.ViewBounds.Left, startBounds.Bottom,
                                                                       _richEdit.ClientBounds.Right, endBounds.Top);
                                                e.Graphics.FillRectangle(brush, middleRect);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally 
                {
                    e.Graphics.Restore(graphicsState);
                } 
            }

            /// <summary>
            /// The helper's menu replaces the default one each time, so the transaction items and
            /// Auto scroll are always offered.
            /// </summary>
            private void _richEdit_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
            {
                // Assigning e.Menu swaps in the helper's menu for the one the viewer would
                // otherwise show.
                e.Menu = Menu;
            }

            private void _timer_Tick(object sender, EventArgs e)
            {
                // Each Tick reformats once; DoFormat stops the timer, so the Tick does not repeat.
                DoFormat();
            }

            /// <summary>
            /// Handles only the Text property of DataProfileEditor; every other property name falls
            /// through with no effect.
            /// </summary>
            private void DataProfileEditor_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Only a Text change reloads the viewer. Rule and state changes reach it through
                // StateChanged as a debounced reformat.
                if (e.PropertyName ==
                    ReflectionHelpers.GetPropertyName<DataProfileEditor, string>(x => x.Text))
                {
                    // Control and document updates are batched. The finally block ends them in
                    // reverse order, including on the early return below.
                    _richEdit.BeginUpdate();
                    _richEdit.Document.BeginUpdate();
                    try
                    {
                        // The caret, the selection and the caret's on-screen bounds are captured
                        // before the text is replaced, so they can be put back and the scroll
                        // shift measured.
                        var pos = _richEdit.Document.CaretPosition;
                        var selection = _richEdit.Document.Selection;
                        // Bounds of the caret position before the new text goes in; they are
                        // compared with the position after reload to get the scroll shift.
                        Rectangle bounds = _richEdit.GetBoundsFromPosition(pos);

                        // The entire document text is replaced, which invalidates earlier ranges.
                        // DoFormat runs right after, so the marks point into the new document.
                        _richEdit.Text = _model.DataProfileEditor.Text;

                        // Running synchronously here also cancels any reformat the timer had
                        // pending.
                        DoFormat();
                        
                        // Caret restore and scrolling apply only while the model reports
                        // IsReceivingData. Otherwise the caret stays wherever replacing the text
                        // left it.
                        if (!_model.IsReceivingData)
                        {
                            return;
                        }

                        // Auto scroll moves to the end first. The caret and selection are then put
                        // back, so a selection made by the user survives each new chunk.
                        if (_autoScrollMenuCheckItem.Checked)
                        {
                            // With auto scroll on, the view is first moved to the last position so
                            // the newest data is visible.
                            _richEdit.Document.CaretPosition = _richEdit.Document.Range.End;
                            _richEdit.ScrollToCaret();
                        }

                        _richEdit.Document.CaretPosition = pos;
                        _richEdit.Document.Selection = selection;

                        // Without auto scroll, the view is scrolled by how far the caret line
                        // moved, so it stays at the same screen height. Bounds are in document
                        // units (1/300 inch); at 96 dpi a 60-unit shift is 60 * 96 / 300 = 19.2
                        // pixels.
                        if (!_autoScrollMenuCheckItem.Checked)
                        {
                            Rectangle newBounds = _richEdit.GetBoundsFromPosition(_richEdit.Document.CaretPosition);

                            var command =
                                new ScrollVerticallyByPhysicalOffsetEnsurePageGenerationCommand(_richEdit);
                            // The difference is negative when the caret line moved up, so the view
                            // scrolls up by the same amount.
                            command.PhysicalOffset = Units.DocumentsToPixels(newBounds.Y - bounds.Y,
                                                                             _richEdit.DpiX);
                            // The command both scrolls and makes sure pages are generated for the
                            // new offset.
                            command.Execute();
                        }
                    }
                    finally
                    {
                        // The document update ends before the control update, the reverse of the
                        // order they began in.
                        _richEdit.Document.EndUpdate();
                        _richEdit.EndUpdate();
                    }
                }
            }

            /// <summary>
            /// Builds marks from the current rule texts. Example: with start text found at offsets
            /// 0 and 200 and end text at 150, _marks becomes start at 0, end at 150, start at 200.
            /// </summary>
            private void Format()
            {
                // Marks are rebuilt from scratch on each pass. An empty rule text, or no document,
                // yields no marks of that kind.
                _marks.Clear();
                // GetRanges returns null for empty text or a missing document, so the coalesce
                // keeps the Select below from receiving null.
                IEnumerable<DocumentRange> r1 = GetRanges(_model.DataProfileEditor.TransactionStartRuleEditor.Text) ??
                                                Enumerable.Empty<DocumentRange>();

                // Only BeginTransaction and EndTransaction marks are ever created here.
                IEnumerable<Mark> s1 = r1.Select(x => new Mark(MarkType.BeginTransaction, x));

                IEnumerable<DocumentRange> r2 = GetRanges(_model.DataProfileEditor.TransactionEndRuleEditor.Text) ??
                                                Enumerable.Empty<DocumentRange>();
                IEnumerable<Mark> s2 = r2.Select(x => new Mark(MarkType.EndTransaction, x));

                // Start and end marks are merged and ordered by start offset. Where they overlap,
                // the later one is painted over the earlier one.
                IOrderedEnumerable<Mark> result =
                    s1.Concat(s2).OrderBy(x => x.Range.Start.ToInt());
                // AddRange runs the deferred query, so the FindAll searches happen during this
                // call.
                _marks.AddRange(result);
            }

            /// <summary>
            /// Searches the viewer's current document, so it has to run after the text has been
            /// replaced.
            /// </summary>
            private IList<DocumentRange> GetRanges(string text)
            {
                // Returns null, not an empty list, for empty text or no document. Format coalesces
                // this to an empty sequence.
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }
                if (_richEdit.Document==null)
                {
                    return null;
                }
                // Each highlight is a literal, case-sensitive occurrence of the rule text in the
                // loaded sample.
                DocumentRange[] ranges = _richEdit.Document.FindAll(text, SearchOptions.CaseSensitive);
                return ranges;
            }

            private void model_DataUpdated(object sender, DataSourceProfileConfigurationViewModel.DataUpdatedArgs e)
            {
            }

            /// <summary>
            /// Stopping before starting restarts the 250 ms interval. State changes at 0, 100 and
            /// 200 ms produce a single Tick at about 450 ms.
            /// </summary>
            private void ScheduleReformat()
            {
                _timer.Stop();
                _timer.Start();
            }

            /// <summary>
            /// Every handler attached here has a matching detach in Unsubscribe, so the two lists
            /// must change together.
            /// </summary>
            private void Subscribe()
            {
                _model.PropertyChanged += _model_PropertyChanged;
                _model.DataProfileEditor.PropertyChanged += DataProfileEditor_PropertyChanged;
                _model.DataProfileEditor.StateChanged += DataProfileEditor_StateChanged;
                _model.DataUpdated += model_DataUpdated;

                _richEdit.Paint += _richEdit_Paint;
                _richEdit.PopupMenuShowing += _richEdit_PopupMenuShowing;
            }

            /// <summary>
            /// State changes are reformatted through the timer rather than immediately.
            /// </summary>
            private void DataProfileEditor_StateChanged(object sender, EventArgs e)
            {
                ScheduleReformat();
            }

            /// <summary>
            /// Undoes Subscribe, starting with the timer; Dispose calls it once.
            /// </summary>
            private void Unsubscribe()
            {
                // The timer is stopped first so no Tick can reformat after the handlers are gone.
                _timer.Stop();

                _model.DataUpdated -= model_DataUpdated;

                _model.DataProfileEditor.PropertyChanged -= DataProfileEditor_PropertyChanged;
                _model.DataProfileEditor.StateChanged -= DataProfileEditor_StateChanged;
                _model.PropertyChanged -= _model_PropertyChanged;

                _richEdit.PopupMenuShowing -= _richEdit_PopupMenuShowing;
                _richEdit.Paint -= _richEdit_Paint;
            }

            #region Nested type: Mark

            /// <summary>
            /// An immutable pair of a mark's kind and the document range it highlights.
            /// </summary>
            private class Mark
            {
                /// <summary>
                /// Stored as given; the range belongs to the document it was found in and is
                /// replaced on the next Format.
                /// </summary>
                private readonly DocumentRange _range;
                private readonly MarkType _markType;


                public Mark(MarkType markType, DocumentRange range)
                {
                    _markType = markType;
                    _range = range;
                }

                public MarkType MarkType
                {
                    get { return _markType; }
                }

                public DocumentRange Range
                {
                    get { return _range; }
                }
            }

            #endregion

            #region Nested type: MarkFormat

            /// <summary>
            /// Holds only a fill color; FormatMap keeps one shared instance per mark type.
            /// </summary>
            private class MarkFormat
            {
                public Color Color { get; set; }
            }

            #endregion

            #region Nested type: MarkType

            /// <summary>
            /// Format creates only the first two values, and FormatMap has entries only for those
            /// two.
            /// </summary>
            private enum MarkType
            {
                BeginTransaction = 1,
                EndTransaction = 2,
                Lf = 3,
                Cr = 4,
                CrLf = 5
            }

            #endregion
        }

        #endregion
    }
}
