/*
 * Serves as a base for view models: a change-notifying Title only subclasses can set, a plain
 * Icon, and an overridable Select hook that does nothing by default.
 */
using NORVITRA.Application.Properties;
using NORVITRA.Controls.Common;

namespace NORVITRA.Application.Classes
{
	public class ViewModel : NotifyPropertyChanged {
		#region [.ctor's.]
		#endregion

		#region [.properties.]

		public string Title
		{
			get { return _title; }
			protected set { SetProperty( ref _title, value ); }
		}

		public string Icon { get; protected set; }
		#endregion

		#region [.public methods.]
		public virtual void Select()
		{
		}
		#endregion

		#region [. field's.]
		/// <summary>
		/// Title starts as an empty string, not null.
		/// </summary>
		private string _title = "";
		#endregion
	}
}
