/*
 * Builds five shared window commands (close, minimize, maximize, restore, maximize-or-restore)
 * that act on the root owner of whatever window hosts the command parameter. Each command is a
 * RelayCommand created by a WindowRelayCommand subclass. Its Execute and CanExecute resolve the
 * parameter to its Window, follow the Owner chain to the end, and pass that window to overridable
 * hooks. After every execution CommandManager.InvalidateRequerySuggested is raised so bound
 * controls re-evaluate availability, for example disabling Maximize once the window is maximized.
 */
using System.Windows;
using System.Windows.Input;
using Microsoft.TeamFoundation.MVVM;

namespace CSM.AdministrationTool
{
    /// <summary>
    /// Used to define set of commands relayed to 
    /// the bottom owner window
    /// </summary>
    public class FrameCommands
    {
        #region// ========== Static methods ========================================

        /// <summary>
        /// Runs once, before any of the command properties is first read.
        /// </summary>
        static FrameCommands()
        {
            CloseWindowCommand = WindowRelayCommand.Construct<CloseCommand>();
            MinimizeWindowCommand = WindowRelayCommand.Construct<MinimizeCommand>();
            MaximizeWindowCommand = WindowRelayCommand.Construct<MaximizeCommand>();
            RestoreWindowCommand = WindowRelayCommand.Construct<RestoreCommand>();
            MaximizeRestoreWindowCommand = WindowRelayCommand.Construct<MaximizeRestoreCommand>();
        }

        #endregion

        #region// ========== Static properties =====================================

        public static ICommand CloseWindowCommand { get; private set; }
        public static ICommand MinimizeWindowCommand { get; private set; }
        public static ICommand MaximizeWindowCommand { get; private set; }
        public static ICommand RestoreWindowCommand { get; private set; }
        public static ICommand MaximizeRestoreWindowCommand { get; private set; }

        #endregion

        #region// ========== Private classes ========================================

        /// <summary>
        /// Subclasses override OnExecute and OnCanExecute; the base resolves the target window
        /// before calling either.
        /// </summary>
        abstract class WindowRelayCommand
        {
            private readonly RelayCommand _command;

            // ========================================================================
            public static ICommand Construct<T>() where T : WindowRelayCommand, new()
            {
                // Only the wrapped RelayCommand is handed out; the subclass instance itself is
                // never returned.
                var o = new T();
                return o._command;
            }

            protected WindowRelayCommand()
            {
                // The command parameter given to the RelayCommand is what Execute and CanExecute
                // receive as sender.
                _command = new RelayCommand(Execute, CanExecute);
            }
            // ========================================================================
            protected virtual void OnExecute(Window window)
            {
            }
            /// <summary>
            /// By default a command is allowed whenever a window was found.
            /// </summary>
            protected virtual bool OnCanExecute(Window window)
            {
                return true;
            }

            // ========================================================================
            private void Execute(object sender)
            {
                var window = GetBottomWindow(sender);
                if (window == null)
                {
                    // A missing window means the parameter is not hosted in any window, so nothing
                    // runs.
                    Ralsavel.Diagnostics.Trace.Assert(false);
                    return;
                }
                OnExecute(window);
                // Forces a requery because the window state just changed, e.g. after Maximize the
                // Restore command becomes enabled.
                CommandManager.InvalidateRequerySuggested();
            }

            private bool CanExecute(object sender)
            {
                var window = GetBottomWindow(sender);
                // No resolvable window disables every command, whatever the subclass hook would
                // say.
                return window != null && OnCanExecute(window);
            }
            
            private static Window GetBottomWindow(object sender)
            {
                // Parameters that are not DependencyObjects, null included, cannot be mapped to a
                // window.
                if (!(sender is DependencyObject))
                {
                    return null;
                }

                var window = Window.GetWindow((DependencyObject) sender);
                if (window == null)
                {
                    return null;
                }

                //get bottom window
                while (window.Owner != null)
                {
                    // Example: a dialog owned by a popup that is owned by the main frame resolves
                    // to the main frame.
                    window = window.Owner;
                }
                return window;
            }
            // ========================================================================
        }

        class CloseCommand : WindowRelayCommand
        {
            // ========================================================================
            protected override void OnExecute(Window window)
            {
                window.Close();
            }
        }

        class MinimizeCommand : WindowRelayCommand
        {
            // ========================================================================
            protected override void OnExecute(Window window)
            {
                window.WindowState = WindowState.Minimized;
            }
        }

        class MaximizeCommand : WindowRelayCommand
        {
            // ========================================================================
            protected override void OnExecute(Window window)
            {
                base.OnExecute(window);
                window.WindowState = WindowState.Maximized;
            }

            protected override bool OnCanExecute(Window window)
            {
                base.OnCanExecute(window);
                // The base result is always true and is ignored; availability depends only on the
                // current state.
                return window.WindowState != WindowState.Maximized;
            }
        }

        class RestoreCommand : WindowRelayCommand
        {
            // ========================================================================
            protected override void OnExecute(Window window)
            {
                base.OnExecute(window);
                window.WindowState = WindowState.Normal;
            }

            protected override bool OnCanExecute(Window window)
            {
                base.OnCanExecute(window);
                return window.WindowState != WindowState.Normal;
            }
        }

        class MaximizeRestoreCommand : WindowRelayCommand
        {
            // ========================================================================
            protected override void OnExecute(Window window)
            {
                // Only Normal maximizes; Maximized and Minimized both restore to Normal.
                if (window.WindowState == WindowState.Normal)
                {
                    // A fresh command is built for each call and given the window itself as
                    // parameter, which GetBottomWindow maps to its root owner; that inner
                    // execution also triggers its own requery.
                    var maximizeFrameCommand = WindowRelayCommand.Construct<MaximizeCommand>();
                    maximizeFrameCommand.Execute(window);
                }
                else
                {
                    var restoreFrameCommand = WindowRelayCommand.Construct<RestoreCommand>();
                    restoreFrameCommand.Execute(window);
                }
            }

            protected override bool OnCanExecute(Window window)
            {
                var frame = window as Frame;
                // Enabled only for a Frame without a ParentFrame; plain windows and child frames
                // return false.
                return frame != null && frame.ParentFrame == null;
            }
        }

        #endregion
    }
}
