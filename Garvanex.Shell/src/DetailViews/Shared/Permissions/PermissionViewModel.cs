/*
 * Holds one permission entry: a display title, its verb and the From and To integers, all set once
 * by the constructor.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public class PermissionViewModel
    {
        public PermissionViewModel(string title, Verbs verb, int from, int to)
        {
            Title = title;
            Verb = verb;
            From = from;
            To = to;
        }

        public string Title { get; private set; }

        public int From { get; private set; }

        public int To { get; private set; }

        public Verbs Verb { get; private set; }
    }
}
