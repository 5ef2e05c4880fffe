using System;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// How a command binding drives its control. Default: the control is enabled while the
    /// command can execute, and a click executes it.
    /// </summary>
    [Flags]
    public enum BindingOptions : long
    {
        Default = 0,
        None = 0,
        /// <summary>The control's Enabled follows CanExecute (as Default).</summary>
        Enabled = 1L << 0,
        /// <summary>The control's Visible follows CanExecute.</summary>
        Visible = 1L << 1,
        /// <summary>The control is disabled while the command cannot execute (as Default).</summary>
        Disable = 1L << 2,
        /// <summary>The control is disabled while the command cannot execute, e.g. because the view model holds invalid values.</summary>
        DisableOnInvalidValue = 1L << 3,
        /// <summary>Bound values are written back to the view model before the command runs.</summary>
        UpdateBinding = 1L << 4,
        /// <summary>The binding is made once (as Default, the control follows CanExecute).</summary>
        OneTime = 1L << 5,
        /// <summary>The dialog closes after the command, whatever its outcome.</summary>
        CloseAlways = 1L << 6,
        /// <summary>The command's state is not read: the control stays as it is and a click always executes.</summary>
        IgnoreCanExecute = 1L << 7,
        /// <summary>Only Enabled is driven (never Visible).</summary>
        ButtonEnabledOnly = 1L << 8,
        /// <summary>Visible and Enabled both follow CanExecute.</summary>
        VisibleEnabled = Visible | Enabled,
        /// <summary>The control is hidden while the command cannot execute (as Visible).</summary>
        Hide = 1L << 9,
        Show = 1L << 10,
        DoNotBindVisibilityFromCommand = 1L << 11,
        BindToEnabledChanged = 1L << 12,
        BindOnEnabledForCommand = 1L << 13,
        HandleEnabled = 1L << 14,
        SetButtonEnabled = 1L << 15,
        UpdateEnabled = 1L << 16,
        UpdateVisibility = 1L << 17,
        OnlyWhenEnabled = 1L << 18,
        /// <summary>A click executes; the control shows only while the command can execute (as Visible).</summary>
        OnClick = 1L << 19,
        /// <summary>A double click executes (a click, on a button, which has no double click).</summary>
        OnDoubleClick = 1L << 20,
        OnItemClick = 1L << 21,
        OneWay = 1L << 22,
        OneWayToSource = 1L << 23,
        Bidirectional = 1L << 24,
        WithParameter = 1L << 25,
        ValidateOnEntry = 1L << 26,
        UpdateSender = 1L << 27,
        UpdateControlAfterException = 1L << 28,
        UpdateControlOnList = 1L << 29,
        RefreshContentsWhenSucceed = 1L << 30,
        NoFormatting = 1L << 31,
        Shallow = 1L << 32,
        SupportDeleted = 1L << 33,
        UseDefaultSettings = 1L << 34,
        ViewModelChanging = 1L << 35,
        Left = 1L << 36,
        MyCustomValue = 1L << 37,
        ButtonClick = 1L << 38,
        DisableControlIfCommandCannotBeExecuted = 1L << 39,
        Flash = 1L << 40,
        General = 1L << 41,
        Group = 1L << 42,
        MultipleSelection = 1L << 43,
        NotCanCheckDataContext = 1L << 44,
        OnControlClick = 1L << 45,
        OneTimeToSource = 1L << 46,
        OneWatToModel = 1L << 47,
        OnlyVisible = 1L << 48,
        Server = 1L << 49,
        ShowDialogIfCancelled = 1L << 50,
        ToolbarButton = 1L << 51,
    }
}
