namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
	using CentralServer;

	/// <summary>
	/// Represents the EventSchedule view model.
	/// </summary>
	public class EventScheduleViewModel : ResourceViewModel<EventSchedule>
	{
		public EventScheduleViewModel()
		{
			// Add view
			PageViewModelInfos.Add(PageViewType.Details);
		}

		#region Methods

		/// <summary>
		/// Fills object request using the specified request.
		/// </summary>
		/// <param name="request">
		/// The request.
		/// </param>
		protected override void FillObjectRequestEx(ObjectRequestEx request)
		{
			base.FillObjectRequestEx(request);

			// The schedule's ranges are requested together with the schedule itself, so Load
			// receives them in its response.
			request.ObjectTypes.Add(CSObjectTypes.EventScheduleItem);
		}
		#endregion
	}
}
