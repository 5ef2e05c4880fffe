
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    partial class EventsActionRulesConfiguratorView
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsActionRulesConfiguratorView));
            this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._garvanexTableLayoutPanel4 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._addAction = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._removeAction = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._replaceAction = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this.garvanexLine2 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.garvanexLine3 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.garvanexLine4 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.garvanexLine5 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._garvanexTableLayoutPanel3 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._addEvent = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._removeEvent = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._eventsView = new EventsView();
            this._actionsView = new ActionsView();
            this._rulesView = new RulesView();
            this._server = new Garvanex.Controls.Controls.GarvanexIconTextEdit();
            this.garvanexSimpleButton1 = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this.garvanexSimpleButton2 = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._headerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._serverLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.Panel.SuspendLayout();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            this._garvanexTableLayoutPanel4.SuspendLayout();
            this._garvanexTableLayoutPanel3.SuspendLayout();
            this._server.Properties.BeginInit();
            this._headerTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.garvanexLine1);
            this.Panel.Controls.Add(this._garvanexTableLayoutPanel1);
            this.Panel.Controls.Add(this._headerTableLayout);
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this._garvanexTableLayoutPanel4, 6, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this.garvanexLine2, 1, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this.garvanexLine3, 3, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this.garvanexLine4, 5, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this.garvanexLine5, 7, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._garvanexTableLayoutPanel3, 2, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._eventsView, 0, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._actionsView, 8, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._rulesView, 4, 0);
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // _garvanexTableLayoutPanel4
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel4, "_garvanexTableLayoutPanel4");
            this._garvanexTableLayoutPanel4.Controls.Add(this._addAction, 0, 1);
            this._garvanexTableLayoutPanel4.Controls.Add(this._removeAction, 0, 3);
            this._garvanexTableLayoutPanel4.Controls.Add(this._replaceAction, 0, 2);
            this._garvanexTableLayoutPanel4.Name = "_garvanexTableLayoutPanel4";
            // 
            // _addAction
            // 
            this._addAction.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StandardWithMenu;
            this._addAction.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HorizontalShortTextButtonStyleController;
            resources.ApplyResources(this._addAction, "_addAction");
            this._addAction.Name = "_addAction";
            this._addAction.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _removeAction
            // 
            this._removeAction.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StandardWithMenu;
            this._removeAction.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HorizontalShortTextButtonStyleController;
            resources.ApplyResources(this._removeAction, "_removeAction");
            this._removeAction.Name = "_removeAction";
            this._removeAction.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _replaceAction
            // 
            this._replaceAction.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StandardWithMenu;
            this._replaceAction.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HorizontalShortTextButtonStyleController;
            resources.ApplyResources(this._replaceAction, "_replaceAction");
            this._replaceAction.Name = "_replaceAction";
            this._replaceAction.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // garvanexLine2
            // 
            resources.ApplyResources(this.garvanexLine2, "garvanexLine2");
            this.garvanexLine2.LineWidth = 1;
            this.garvanexLine2.Name = "garvanexLine2";
            this.garvanexLine2.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // garvanexLine3
            // 
            resources.ApplyResources(this.garvanexLine3, "garvanexLine3");
            this.garvanexLine3.LineWidth = 1;
            this.garvanexLine3.Name = "garvanexLine3";
            this.garvanexLine3.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // garvanexLine4
            // 
            resources.ApplyResources(this.garvanexLine4, "garvanexLine4");
            this.garvanexLine4.LineWidth = 1;
            this.garvanexLine4.Name = "garvanexLine4";
            this.garvanexLine4.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // garvanexLine5
            // 
            resources.ApplyResources(this.garvanexLine5, "garvanexLine5");
            this.garvanexLine5.LineWidth = 1;
            this.garvanexLine5.Name = "garvanexLine5";
            this.garvanexLine5.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _garvanexTableLayoutPanel3
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel3, "_garvanexTableLayoutPanel3");
            this._garvanexTableLayoutPanel3.Controls.Add(this._addEvent, 0, 2);
            this._garvanexTableLayoutPanel3.Controls.Add(this._removeEvent, 0, 3);
            this._garvanexTableLayoutPanel3.Name = "_garvanexTableLayoutPanel3";
            // 
            // _addEvent
            // 
            this._addEvent.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StandardWithMenu;
            this._addEvent.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HorizontalShortTextButtonStyleController;
            resources.ApplyResources(this._addEvent, "_addEvent");
            this._addEvent.Name = "_addEvent";
            this._addEvent.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _removeEvent
            // 
            this._removeEvent.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StandardWithMenu;
            this._removeEvent.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HorizontalShortTextButtonStyleController;
            resources.ApplyResources(this._removeEvent, "_removeEvent");
            this._removeEvent.Name = "_removeEvent";
            this._removeEvent.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _eventsView
            // 
            resources.ApplyResources(this._eventsView, "_eventsView");
            this._eventsView.Name = "_eventsView";
            // 
            // _actionsView
            // 
            resources.ApplyResources(this._actionsView, "_actionsView");
            this._actionsView.Name = "_actionsView";
            // 
            // _rulesView
            // 
            resources.ApplyResources(this._rulesView, "_rulesView");
            this._rulesView.Name = "_rulesView";
            // 
            // _server
            // 
            this._server.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Highlight;
            this._server.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultStyleController;
            resources.ApplyResources(this._server, "_server");
            this._server.Name = "_server";
            this._server.Properties.AutoHeight = ((bool)(resources.GetObject("_server.Properties.AutoHeight")));
            this._server.Properties.Image = null;
            this._server.Properties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._server.Properties.ReadOnly = true;
            // 
            // garvanexSimpleButton1
            // 
            resources.ApplyResources(this.garvanexSimpleButton1, "garvanexSimpleButton1");
            this.garvanexSimpleButton1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Positive;
            this.garvanexSimpleButton1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HorizontalShortTextButtonStyleController;
            this.garvanexSimpleButton1.Name = "garvanexSimpleButton1";
            this.garvanexSimpleButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // garvanexSimpleButton2
            // 
            resources.ApplyResources(this.garvanexSimpleButton2, "garvanexSimpleButton2");
            this.garvanexSimpleButton2.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Positive;
            this.garvanexSimpleButton2.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HorizontalShortTextButtonStyleController;
            this.garvanexSimpleButton2.Name = "garvanexSimpleButton2";
            this.garvanexSimpleButton2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _headerTableLayout
            // 
            resources.ApplyResources(this._headerTableLayout, "_headerTableLayout");
            this._headerTableLayout.Controls.Add(this.garvanexSimpleButton2, 3, 0);
            this._headerTableLayout.Controls.Add(this._server, 1, 0);
            this._headerTableLayout.Controls.Add(this.garvanexSimpleButton1, 2, 0);
            this._headerTableLayout.Controls.Add(this._serverLabel, 0, 0);
            this._headerTableLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this._headerTableLayout.Name = "_headerTableLayout";
            // 
            // _serverLabel
            // 
            this._serverLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Highlight;
            this._serverLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrintLabelStyleController;
            resources.ApplyResources(this._serverLabel, "_serverLabel");
            this._serverLabel.Name = "_serverLabel";
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EventsActionRulesConfiguratorView";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            this._garvanexTableLayoutPanel4.ResumeLayout(false);
            this._garvanexTableLayoutPanel3.ResumeLayout(false);
            this._server.Properties.EndInit();
            this._headerTableLayout.ResumeLayout(false);
            this._headerTableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            #endregion

        }

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine1;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _headerTableLayout;
        private Garvanex.Controls.Controls.GarvanexSimpleButton garvanexSimpleButton2;
        private Garvanex.Controls.Controls.GarvanexIconTextEdit _server;
        private Garvanex.Controls.Controls.GarvanexSimpleButton garvanexSimpleButton1;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel4;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine2;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine3;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine4;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine5;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel3;
        private Garvanex.Controls.Controls.GarvanexLabel _serverLabel;
        private EventsView _eventsView;
        private ActionsView _actionsView;
        private RulesView _rulesView;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _addAction;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _removeAction;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _addEvent;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _removeEvent;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _replaceAction;
    }
}
