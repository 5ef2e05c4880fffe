namespace Garvanex.D2D.Maps
{
    /// <summary>A button on a map that runs a user button (a scene of actions).</summary>
    public class UserButton : MapItem
    {
        public UserButton()
        {
        }

        public UserButton(UserButton other) : base(other)
        {
        }

        public override object Clone()
        {
            return new UserButton(this);
        }
    }
}
