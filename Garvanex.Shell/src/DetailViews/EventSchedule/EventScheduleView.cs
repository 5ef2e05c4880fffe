namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
	using System.ComponentModel;
	using Garvanex.Views;
	using Helpers;
	using Properties;
	public class EventScheduleView : CSGarvanexObjectView
	{
		private IContainer components;

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EventScheduleView"/> class.
		/// </summary>
		public EventScheduleView()
		{
			InitializeComponent();

			// The details page is created lazily by the activator, only when that page is first
			// opened.
			ViewInfos.Add(PageViewType.Details, new ViewInfo { Text = Resources.EventScheduleView_Text, Image = ImageHelper.GetImage16(ImageType.EventSchedules), Activator = () => new ViewWrapper { View = new EventScheduleDetailView { Margin = new System.Windows.Forms.Padding(0) }, Caption = Resources.EventScheduleView_Caption } });

			// The view model is set after the page infos are registered, so it starts with the
			// details page already known.
			ViewModel = new EventScheduleViewModel();
		}
		#endregion

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EventScheduleView));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.Name = "EventScheduleView";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#region IDisposable Members

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing">
		/// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the base class releases everything
			// else.
			if (disposing && this.components != null) this.components.Dispose();

			base.Dispose(disposing);
		}
		#endregion
	}
}
