/*
 * Supplies four shared window commands, for close, minimize, maximize and restore, as static
 * ICommand properties built once in the static constructor. Each is a RelayCommand wrapped inside
 * a private WindowRelayCommand subclass. The base class takes the command parameter, expects it to
 * be a Window and passes it to the subclass's OnExecute and OnCanExecute overrides.
 */
using System.Windows;
using System.Windows.Input;
using Ralsavel.Diagnostics;
using Microsoft.TeamFoundation.MVVM;

namespace NORVITRA.Application
{
  public class FrameCommands
  {
    static FrameCommands()
    {
      CloseWindowCommand = WindowRelayCommand.Construct<CloseCommand>();
      MinimizeWindowCommand = WindowRelayCommand.Construct<MinimizeCommand>();
      MaximizeWindowCommand = WindowRelayCommand.Construct<MaximizeCommand>();
      RestoreWindowCommand = WindowRelayCommand.Construct<RestoreCommand>();
    }

    public static ICommand CloseWindowCommand { get; private set; }
    public static ICommand MinimizeWindowCommand { get; private set; }
    public static ICommand MaximizeWindowCommand { get; private set; }
    public static ICommand RestoreWindowCommand { get; private set; }

    private abstract class WindowRelayCommand
    {
      private RelayCommand _command;

      /// <summary>
      /// Creates the subclass only to reach its wrapped RelayCommand; the Execute and CanExecute
      /// delegates passed to that command are bound to the new instance.
      /// </summary>
      public static ICommand Construct<T>()
        where T : WindowRelayCommand, new()
      {
        var command = new T();
        return command._command;
      }

      public WindowRelayCommand()
      {
        _command = new RelayCommand(Execute, CanExecute);
      }

      protected virtual void OnExecute(Window window)
      { }

      protected virtual bool OnCanExecute(Window window)
      {
        return true;
      }

      private void Execute(object sender)
      {
        // A null parameter, meaning no window is bound, makes execution a no-op, while CanExecute
        // still reports true for it.
        if (sender == null)
        {
          return;
        }

        var window = sender as Window;
        // Any non-Window parameter trips the trace assertion and is ignored here, and CanExecute
        // returns false for it.
        if (window == null)
        {
          Trace.Assert(false);
          return;
        }

        OnExecute(window);
      }

      private bool CanExecute(object sender)
      {
        if (sender == null)
        {
          return true;
        }

        var window = sender as Window;
        if (window == null)
        {
          Trace.Assert(false);
          return false;
        }

        return OnCanExecute(window);
      }
    }

    private class CloseCommand : WindowRelayCommand
    {
      protected override void OnExecute(Window window)
      {
        base.OnExecute(window);
        window.Close();
      }
    }

    private class MinimizeCommand : WindowRelayCommand
    {
      protected override void OnExecute(Window window)
      {
        base.OnExecute(window);
        window.WindowState = WindowState.Minimized;
      }
    }

    private class MaximizeCommand : WindowRelayCommand
    {
      protected override void OnExecute(Window window)
      {
        base.OnExecute(window);
        window.WindowState = WindowState.Maximized;
      }

      /// <summary>
      /// The base result is always true, so only the window state decides: maximize is disabled
      /// while the window is already maximized.
      /// </summary>
      protected override bool OnCanExecute(Window window)
      {
        base.OnCanExecute(window);
        
        return window.WindowState != WindowState.Maximized;
      }
    }

    private class RestoreCommand : WindowRelayCommand
    {
      protected override void OnExecute(Window window)
      {
        base.OnExecute(window);
        window.WindowState = WindowState.Normal;
      }

      /// <summary>
      /// Restore is enabled for minimized or maximized windows and disabled once the state is
      /// Normal.
      /// </summary>
      protected override bool OnCanExecute(Window window)
      {
        base.OnCanExecute(window);

        return window.WindowState != WindowState.Normal;
      }
    }
  }
}
