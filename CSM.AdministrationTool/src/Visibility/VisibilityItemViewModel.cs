/*
 * Represents one overlay type whose visibility mode can be edited, raising VisibilityModeChanged
 * when SetProperty reports a real change so a listener can mark the settings as changed.
 */
using System;
using CSM.Controls.MVVM;
using CSM.Shared.Visibility;

namespace CSM.AdministrationTool.Visibility
{
    public class VisibilityItemViewModel : ViewModel
    {
        OverlayVisibilityMode _visibilityMode;

        public VisibilityItemViewModel(OverlayType type, VisibilityGroupViewModel group, string icon, string title, string description)
        {
            // Name is the enum member's text, for example "LayoutsPane" for
            // OverlayType.LayoutsPane.
            Name = type.ToString();
            Type = type;
            Group = group;
            Icon = icon;
            Title = title;
            Description = description;
        }

        public event EventHandler VisibilityModeChanged;

        public OverlayType Type { get; private set; }
        public VisibilityGroupViewModel Group { get; private set; }
        public string Description { get; private set; }

        public OverlayVisibilityMode VisibilityMode
        {
            get
            {
                return _visibilityMode;
            }
            set
            {
                // When SetProperty reports no change, the event is skipped, so assigning the
                // current mode again notifies nobody.
                if (!SetProperty(ref _visibilityMode, value))
                    return;

                OnVisibilityModeChanged();
            }
        }

        void OnVisibilityModeChanged()
        {
            if (VisibilityModeChanged != null)
                VisibilityModeChanged(this, EventArgs.Empty);
        }
    }
}
