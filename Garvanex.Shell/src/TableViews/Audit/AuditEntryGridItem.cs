using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.TableViews.Audit
{
  /// <summary>
  /// One row of the detail grid: Caption goes in the left column and Text in the right. Text may be
  /// null.
  /// </summary>
  public class AuditEntryGridItem : ValidatableGridItem
  {
    /// <summary>
		/// Gets or sets the caption
		/// </summary>
		/// <value>The caption.</value>
		public string Caption { get; set; }

		/// <summary>
		/// Gets or sets the text
		/// </summary>
		/// <value>The text.</value>
		public string Text { get; set; }

		public AuditEntryGridItem()
			: base(null)
		{}
  }
}
