namespace Garvanex.Controls
{
	/// <summary>
	/// One row of a selectable tree or list: the id of the object it stands for, the text shown
	/// and whether the user may change its selection.
	/// </summary>
	public class TreeListItem
	{
		public TreeListItem(string id)
		{
			Id = id;
			IsEnabled = true;
		}

		public string Id { get; private set; }

		public string Text { get; set; }

		public bool IsEnabled { get; set; }

		public override string ToString()
		{
			return Text ?? Id;
		}
	}
}
