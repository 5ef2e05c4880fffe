namespace Garvanex.Wizards.ActivationWizard
{
    partial class RequestFreeFulllHdEditView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestFreeFulllHdEditView));
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._firstName = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this.garvanexLabel1 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel2 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel3 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel4 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel5 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel6 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel7 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel8 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._lastName = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._email = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._phone = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._city = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._country = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._fieldOfApplication = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._company = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._newsletter = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._activate = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();

            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._firstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._city.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._country.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fieldOfApplication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._company.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._newsletter.Properties)).BeginInit();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panel
            // 
            resources.ApplyResources(this._panel, "_panel");
            this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel.ContentImage = global::Garvanex.Wizards.Properties.Images.bg_275_registration;
            this._panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this._panel.ContentImageOffset = new System.Drawing.Point(20, 20);
            this._panel.Controls.Add(this._table);
            this._panel.Name = "_panel";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._caption, 2, 1);
            this._table.Controls.Add(this._firstName, 2, 2);
            this._table.Controls.Add(this.garvanexLabel1, 1, 2);
            this._table.Controls.Add(this.garvanexLabel2, 1, 4);
            this._table.Controls.Add(this.garvanexLabel3, 1, 5);
            this._table.Controls.Add(this.garvanexLabel4, 1, 6);
            this._table.Controls.Add(this.garvanexLabel5, 1, 7);
            this._table.Controls.Add(this.garvanexLabel6, 1, 8);
            this._table.Controls.Add(this.garvanexLabel7, 3, 7);
            this._table.Controls.Add(this.garvanexLabel8, 3, 8);
            this._table.Controls.Add(this._lastName, 2, 4);
            this._table.Controls.Add(this._email, 2, 5);
            this._table.Controls.Add(this._phone, 2, 6);
            this._table.Controls.Add(this._city, 4, 7);
            this._table.Controls.Add(this._country, 2, 7);
            this._table.Controls.Add(this._fieldOfApplication, 2, 8);
            this._table.Controls.Add(this._company, 4, 8);
            this._table.Controls.Add(this._newsletter, 2, 9);
            this._table.Name = "_table";
            // 
            // _caption
            // 
            this._caption.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._table.SetColumnSpan(this._caption, 3);
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.PageCaption;
            this._caption.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _firstName
            // 
            this._firstName.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._table.SetColumnSpan(this._firstName, 3);
            this._firstName.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._firstName, "_firstName");
            this._firstName.Name = "_firstName";
            this._firstName.Properties.AutoHeight = ((bool)(resources.GetObject("_firstName.Properties.AutoHeight")));
            this._firstName.Properties.MaxLength = 256;
            // 
            // garvanexLabel1
            // 
            this.garvanexLabel1.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this.garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.LabelText;
            resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
            this.garvanexLabel1.Name = "garvanexLabel1";
            // 
            // garvanexLabel2
            // 
            this.garvanexLabel2.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this.garvanexLabel2.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.LabelText;
            resources.ApplyResources(this.garvanexLabel2, "garvanexLabel2");
            this.garvanexLabel2.Name = "garvanexLabel2";
            // 
            // garvanexLabel3
            // 
            this.garvanexLabel3.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this.garvanexLabel3.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.LabelText;
            resources.ApplyResources(this.garvanexLabel3, "garvanexLabel3");
            this.garvanexLabel3.Name = "garvanexLabel3";
            // 
            // garvanexLabel4
            // 
            this.garvanexLabel4.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this.garvanexLabel4.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.LabelText;
            resources.ApplyResources(this.garvanexLabel4, "garvanexLabel4");
            this.garvanexLabel4.Name = "garvanexLabel4";
            // 
            // garvanexLabel5
            // 
            this.garvanexLabel5.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this.garvanexLabel5.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.LabelText;
            resources.ApplyResources(this.garvanexLabel5, "garvanexLabel5");
            this.garvanexLabel5.Name = "garvanexLabel5";
            // 
            // garvanexLabel6
            // 
            this.garvanexLabel6.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this.garvanexLabel6.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.LabelText;
            resources.ApplyResources(this.garvanexLabel6, "garvanexLabel6");
            this.garvanexLabel6.Name = "garvanexLabel6";
            // 
            // garvanexLabel7
            // 
            this.garvanexLabel7.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this.garvanexLabel7.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.LabelText;
            resources.ApplyResources(this.garvanexLabel7, "garvanexLabel7");
            this.garvanexLabel7.Name = "garvanexLabel7";
            // 
            // garvanexLabel8
            // 
            this.garvanexLabel8.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this.garvanexLabel8.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.LabelText;
            resources.ApplyResources(this.garvanexLabel8, "garvanexLabel8");
            this.garvanexLabel8.Name = "garvanexLabel8";
            // 
            // _lastName
            // 
            this._lastName.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._table.SetColumnSpan(this._lastName, 3);
            this._lastName.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._lastName, "_lastName");
            this._lastName.Name = "_lastName";
            this._lastName.Properties.AutoHeight = ((bool)(resources.GetObject("_lastName.Properties.AutoHeight")));
            this._lastName.Properties.MaxLength = 256;
            // 
            // _email
            // 
            this._email.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._table.SetColumnSpan(this._email, 3);
            this._email.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._email, "_email");
            this._email.Name = "_email";
            this._email.Properties.AutoHeight = ((bool)(resources.GetObject("_email.Properties.AutoHeight")));
            this._email.Properties.MaxLength = 256;
            // 
            // _phone
            // 
            this._phone.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._table.SetColumnSpan(this._phone, 3);
            this._phone.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._phone, "_phone");
            this._phone.Name = "_phone";
            this._phone.Properties.AutoHeight = ((bool)(resources.GetObject("_phone.Properties.AutoHeight")));
            this._phone.Properties.MaxLength = 256;
            // 
            // _city
            // 
            this._city.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._city.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._city, "_city");
            this._city.Name = "_city";
            this._city.Properties.AutoHeight = ((bool)(resources.GetObject("_city.Properties.AutoHeight")));
            this._city.Properties.MaxLength = 256;
            // 
            // _country
            // 
            this._country.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._country.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._country, "_country");
            this._country.Name = "_country";
            this._country.Properties.AutoHeight = ((bool)(resources.GetObject("_country.Properties.AutoHeight")));
            this._country.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_country.Properties.Buttons")))),});
            // 
            // _fieldOfApplication
            // 
            this._fieldOfApplication.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._fieldOfApplication.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._fieldOfApplication, "_fieldOfApplication");
            this._fieldOfApplication.Name = "_fieldOfApplication";
            this._fieldOfApplication.Properties.AutoHeight = ((bool)(resources.GetObject("_fieldOfApplication.Properties.AutoHeight")));
            this._fieldOfApplication.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_fieldOfApplication.Properties.Buttons")))),});
            // 
            // _company
            // 
            this._company.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._company.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._company, "_company");
            this._company.Name = "_company";
            this._company.Properties.AutoHeight = ((bool)(resources.GetObject("_company.Properties.AutoHeight")));
            this._company.Properties.MaxLength = 256;
            // 
            // _newsletter
            // 
            this._newsletter.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.CheckEdit;
            this._table.SetColumnSpan(this._newsletter, 3);
            this._newsletter.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._newsletter, "_newsletter");
            this._newsletter.Name = "_newsletter";
            this._newsletter.Properties.AutoHeight = ((bool)(resources.GetObject("_newsletter.Properties.AutoHeight")));
            this._newsletter.Properties.AutoWidth = true;
            this._newsletter.Properties.Caption = resources.GetString("_newsletter.Properties.Caption");
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._bottomTableLayout);
            this._footer.Panel.Name = "Panel";
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 0);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // RightCommandPanel
            // 
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.FlowLayoutPanel;
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._activate);
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _activate
            // 
            this._activate.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._activate.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            resources.ApplyResources(this._activate, "_activate");
            this._activate.Name = "_activate";
            this._activate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            this._cancel.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Page;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
            // 
            // RequestFreeFulllHdEditView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "RequestFreeFulllHdEditView";
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._firstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._city.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._country.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fieldOfApplication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._company.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._newsletter.Properties)).EndInit();
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private readonly Garvanex.Controls.Helpers.DxPropertyErrorManager _errorProvider;
        private Garvanex.Controls.Helpers.LookupHelpers.RepositoryItemLookUpEditManager _fieldOfApplicationManager;
        private Garvanex.Controls.Helpers.LookupHelpers.RepositoryItemLookUpEditManager _countryManager;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
        protected internal Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _activate;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
        private Garvanex.Controls.Controls.GarvanexPanel _panel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.Controls.GarvanexTextEdit _firstName;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel1;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel2;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel3;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel4;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel5;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel6;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel7;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel8;
        private Garvanex.Controls.Controls.GarvanexTextEdit _lastName;
        private Garvanex.Controls.Controls.GarvanexTextEdit _email;
        private Garvanex.Controls.Controls.GarvanexTextEdit _phone;
        private Garvanex.Controls.Controls.GarvanexTextEdit _city;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _country;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _fieldOfApplication;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _newsletter;
        private Garvanex.Controls.Controls.GarvanexTextEdit _company;
    }
}
