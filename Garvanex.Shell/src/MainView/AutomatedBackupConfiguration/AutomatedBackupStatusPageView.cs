/*
 * Displays read-only automated backup status: the last and next backup times, plus an HTML result
 * line with an icon. BindViewModel adds one-way bindings from the view model type set in the
 * constructor into the controls, and UnbindViewModel clears them. The result line maps the
 * nullable LastError to an icon and a message, then FormatMessage escapes the text and assembles
 * the line.
 */
namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using Garvanex.Controls;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Layouts;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Tools;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Helpers.StyleControllers;
    using DevExpress.XtraEditors;

    public partial class AutomatedBackupStatusPageView : GarvanexXtraView
    {
        public AutomatedBackupStatusPageView()
        {
            this.InitializeComponent();
            this.ViewModelType = typeof(AutomatedBackupStatusPageViewModel);
			// The label resolves its HTML image tags against this collection, so the icons
			// FormatMessage adds can be drawn.
			this._lastResult.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
		}

		public AutomatedBackupStatusPageViewModel AutomatedBackupStatusPageViewModel { get { return (AutomatedBackupStatusPageViewModel)this.ViewModel; } }

		protected override void BindViewModel()
		{
			this.ControlBindings.AddOneWayBinding(this._last.TextEdit, x => x.EditValue, this.AutomatedBackupStatusPageViewModel, x => x.LastTime);
			this.ControlBindings.AddOneWayBinding(this._next.TextEdit, x => x.EditValue, this.AutomatedBackupStatusPageViewModel, x => x.NextTime);
            this.ControlBindings.AddOneWayBinding(this._lastResult, x => x.Text, this.AutomatedBackupStatusPageViewModel, x => x.LastError, x =>
            {
                // Any non-zero LastError counts as a failure. For example, 5 gives a cross and the
                // failed text, with the code formatted by ResultFormatter.
                if (x.HasValue && x != 0) return FormatMessage(ImageType.Cross, string.Format(Garvanex.Shell.Properties.Resources.AutomatedBackupStatusPageView_BackupFailed, x.FormatWith(Globals.Formatters.ResultFormatter)));
                // Zero means the last backup succeeded and shows a tick; null means no backup has
                // run and shows a cross.
                return FormatMessage(x.HasValue ? ImageType.Tick : ImageType.Cross, x.HasValue ? Garvanex.Shell.Properties.Resources.AutomatedBackupStatusPageView_BackupOk : Garvanex.Shell.Properties.Resources.AutomatedBackupStatusPageView_NoBackups);
            });
        }

        private static string FormatMessage(ImageType imageType, string message)
        {
            // If the store lacks the image, only the escaped text is returned and no image tag is
            // emitted.
            if (!UiGlobals.ImageStore16.Contains(imageType)) return DxHtmlTools.EscapeHtmlTags(message);

            return string.Format("{0} {1}", DxHtmlTools.AppendImageTag(string.Empty, imageType), DxHtmlTools.EscapeHtmlTags(message));
        }

		protected override void UnbindViewModel()
		{
			// Removes every binding added in BindViewModel, detaching the controls from the view
			// model.
			this.ControlBindings.Clear();
		}
	}
}
