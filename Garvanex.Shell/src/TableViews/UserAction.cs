/*
 * A command shown by default as a toolbar button, typed as Other and placed in group -1 until a
 * caller changes these properties. The execute, canExecute and text arguments go straight to
 * HardUiCommand.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using System;

namespace Garvanex.Shell.Views.TableViews
{
    public class UserAction : HardUiCommand
    {
        public UserAction(System.Action execute, Func<bool> canExecute = null, string text = null) : base(execute, canExecute, text)
        {
            BindingOption = BindingOptions.ToolbarButton;
            ActionType = UserActionType.Other;
            Group = -1;
        }

        public UserActionType ActionType { get; set; }
        public bool IsDefault { get; set; }
        public BindingOptions BindingOption { get; set; }
        /// <summary>
        /// Holds any caller-supplied object; this class never reads it.
        /// </summary>
        public object Tag { get; set; }
        public int Group { get; set; }
    }
}
