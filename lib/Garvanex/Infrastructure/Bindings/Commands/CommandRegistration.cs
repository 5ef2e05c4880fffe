namespace Garvanex.Infrastructure.Bindings.Commands
{
    public static class CommandRegistration
    {
        /// <summary>Registers the command with <paramref name="owner"/> (whose state refreshes it); returns it.</summary>
        public static T RegisterCommand<T>(this T command, CommandViewModel owner) where T : ICommand
        {
            return owner.RegisterCommandOf(command);
        }
    }
}
