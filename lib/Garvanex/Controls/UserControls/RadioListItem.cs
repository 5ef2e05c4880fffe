namespace Garvanex.Controls.UserControls
{
    /// <summary>One choice of a radio list: the value it stands for (Key), its text and a description under it.</summary>
    public class RadioListItem
    {
        public object Key { get; set; }

        public string Text { get; set; }

        public string Description { get; set; }
    }
}
