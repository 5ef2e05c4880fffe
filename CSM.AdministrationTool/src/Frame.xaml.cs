/*
 * A WPF window that publishes its role and placement (display text, popup, layout popup, video
 * wall, primary, info title) as dependency properties. It also keeps a ForegroundWindow that falls
 * back to the frame itself, and can stretch itself over its monitor through Win32 calls.
 * ForegroundWindow is seeded with the frame in the constructor and coerced back to the frame
 * whenever it is set to null, so ActivateWindow always has a target. Nested full-screen
 * transitions are counted so FullScreenChanging flips only on the outermost pair. A forced close
 * raises a flag only while Close is running.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CSM.Common;
using CSM.Shared;
using Ralsavel.Diagnostics;

namespace CSM.AdministrationTool
{
    /// <summary>
    /// Interaction logic for Frame.xaml
    /// </summary>
    public partial class Frame : Window
    {
        /// <summary>
        /// Depth of unfinished full-screen transitions; OnFullScreenChanging increments it and
        /// OnFullScreenChanged decrements it, so those calls must come in pairs.
        /// </summary>
        private int _fullscreenChanging = 0;
        /// <summary>
        /// True only while CloseForced is inside Close; a finally block resets it.
        /// </summary>
        private bool _closeForced;
        #region// ========== Dependency properties ===============================
        /// <summary>
        /// Window to activate on behalf of this frame; coercion turns null into the frame itself.
        /// </summary>
        public Window ForegroundWindow
        {
            get { return (Window) GetValue(ForegroundWindowProperty); }
            set { SetValue(ForegroundWindowProperty, value); }
        }
        public static readonly DependencyProperty ForegroundWindowProperty =
            DependencyProperty.Register("ForegroundWindow", typeof (Window), typeof (Frame),
                new FrameworkPropertyMetadata(null, OnForegroundWindowChanged, OnForegroundWindowCoerceValue));

        /// <summary>
        /// Plain CLR property, not a dependency property, so it cannot be bound or styled;
        /// FrameCommands enables MaximizeRestore only for frames where it is null.
        /// </summary>
        public Frame ParentFrame { get; set; }

        /// <summary>
        /// True from the outermost OnFullScreenChanging to its matching OnFullScreenChanged; set
        /// with SetCurrentValue so existing bindings survive.
        /// </summary>
        public bool FullScreenChanging
        {
            get { return (bool) GetValue(FullScreenChangingProperty); }
            set { SetValue(FullScreenChangingProperty, value); }
        }
        public static readonly DependencyProperty FullScreenChangingProperty =
            DependencyProperty.Register("FullScreenChanging", typeof(bool), typeof(Frame),
                new FrameworkPropertyMetadata(false));

        public string Display
        {
            get { return (string) GetValue(DisplayProperty); }
            set { SetValue(DisplayProperty, value); }
        }
        public static readonly DependencyProperty DisplayProperty =
            DependencyProperty.Register("Display", typeof(string), typeof(Frame),
                new FrameworkPropertyMetadata(string.Empty));
        
        public bool IsPopup
        {
            get { return (bool)GetValue(IsPopupProperty); }
            set { SetValue(IsPopupProperty, value); }
        }
        public static readonly DependencyProperty IsPopupProperty =
            DependencyProperty.Register("IsPopup", typeof(bool), typeof(Frame),
                new FrameworkPropertyMetadata(false));

        public bool IsLayoutPopup
        {
            get { return (bool) GetValue(IsLayoutPopupProperty); }
            set { SetValue(IsLayoutPopupProperty, value); }
        }
        public static readonly DependencyProperty IsLayoutPopupProperty =
            DependencyProperty.Register("IsLayoutPopup", typeof (bool), typeof (Frame),
                new FrameworkPropertyMetadata(false));

        public bool IsVideoWall
        {
            get { return (bool) GetValue(IsVideoWallProperty); }
            set { SetValue(IsVideoWallProperty, value); }
        }
        public static readonly DependencyProperty IsVideoWallProperty =
            DependencyProperty.Register("IsVideoWall", typeof (bool), typeof (Frame),
                new FrameworkPropertyMetadata(false));

        public bool IsPrimary
        {
            get { return (bool) GetValue(IsPrimaryProperty); }
            set { SetValue(IsPrimaryProperty, value); }
        }
        public static readonly DependencyProperty IsPrimaryProperty =
            DependencyProperty.Register("IsPrimary", typeof(bool), typeof(Frame),
                new FrameworkPropertyMetadata(false));


        public string DisplayIdentifier { get; set; }

        public string InfoTitle
        {
            get { return (string) GetValue(InfoTitleProperty); }
            set { SetValue(InfoTitleProperty, value); }
        }
        public static readonly DependencyProperty InfoTitleProperty =
            DependencyProperty.Register("InfoTitle", typeof(string), typeof(Frame),
                new FrameworkPropertyMetadata(string.Empty));


        #endregion

        public Frame()
        {
            InitializeComponent();

            // SetCurrentValue rather than SetValue gives ForegroundWindow the frame as its
            // starting value and leaves any binding or style on it intact.
            SetCurrentValue(ForegroundWindowProperty, this);
            DataContext = new FrameViewModel();
        }
        
        public void CloseForced()
        {
            // Nested forced closes are not expected; the assert fires if Close re-enters
            // CloseForced.
            Trace.Assert(!_closeForced);
            _closeForced = true;
            try
            {
                Close();
            }
            finally 
            {
                // The finally resets the flag even when Close throws, so a later ordinary close is
                // not seen as forced.
                _closeForced = false;
            }
        }

        public void ActivateWindow()
        {
            // The fallback mirrors the coercion rule, so activation lands on the frame when no
            // other foreground window is set.
            var window = ForegroundWindow ?? this;
            window.Activate();
        }
        
        #region// ========== Framework virtuals ==================================
        
        /// <summary>
        /// Used when we need to update our exclusive state window 
        /// if workspace resoltion has been changed.
        /// (is the case when we are using another display (computer monitor)
        /// to set exclusive window and it's resolution differs from current one)
        /// </summary>
        public void RecalcExclusiveStateSize()
        {
            // Only a maximized window is stretched; normal or minimized windows keep their size.
            if (WindowState != WindowState.Maximized)
            {
                return;
            }
            var moninifo = GetCurrentMonitorInfo();
            if (moninifo != null)
            {
                // Places the window topmost over the whole monitor rectangle, taskbar area
                // included; e.g. a monitor with left 1920, right 3840, top 0, bottom 1080 gives x
                // 1920, y 0, cx 1920, cy 1080.
                NativeMethods.SetWindowPos(
                    handle: new System.Windows.Interop.WindowInteropHelper(this).Handle,
                    hWndInsertAfter: NativeMethods.HWND_TOPMOST,
                    x: moninifo.rcMonitor.left,
                    y: moninifo.rcMonitor.top,
                    cx: moninifo.rcMonitor.right - moninifo.rcMonitor.left,
                    cy: moninifo.rcMonitor.bottom - moninifo.rcMonitor.top,
                    flags: NativeMethods.SWP_SHOWWINDOW);
            }
            else
            {
                Trace.Assert(false);
            }
        }

        /// <summary>
        /// Close window
        /// </summary>
        public bool RequestClose()
        {
            // No condition is checked; callers always get permission to close.
            return true;
        }

        #endregion

        #region// ========== Protected stuff ======================================

        protected virtual void OnFullScreenChanging()
        {
            // Example: two nested calls raise the counter to 2 but set FullScreenChanging only on
            // the first.
            _fullscreenChanging++;
            if (_fullscreenChanging > 1)
            {
                return;
            }

            SetCurrentValue(FullScreenChangingProperty, true);
        }

        protected virtual void OnFullScreenChanged()
        {
            // Continuing the example, the first call drops the counter to 1 and returns; the
            // second reaches 0 and clears the property.
            _fullscreenChanging--;
            if (_fullscreenChanging > 0)
            {
                return;
            }

            SetCurrentValue(FullScreenChangingProperty, false);
        }

        #endregion

        #region// ========== Private methods ======================================

        private NativeMethods.MONITORINFO GetCurrentMonitorInfo()
        {
            // MONITOR_DEFAULTTONEAREST picks the closest monitor even when the window lies on
            // none, so a zero handle here signals an outright failure.
            var monitor = NativeMethods.MonitorFromWindow(new System.Windows.Interop.WindowInteropHelper(this).Handle, (uint) NativeMethods.MonitorFromFlag.MONITOR_DEFAULTTONEAREST);
            if (monitor == IntPtr.Zero)
            {
                Trace.Assert(false);
                return null;
            }
            var miniInfo = new NativeMethods.MONITORINFO();
            // Returns null on either failure, and RecalcExclusiveStateSize then leaves the window
            // where it is.
            var isSucceed = NativeMethods.GetMonitorInfo(monitor, miniInfo);
            if (!isSucceed)
            {
                Trace.Assert(false);
                return null;
            }
            return miniInfo;
        }

        private static void OnForegroundWindowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Any null assignment to ForegroundWindow is coerced to the owning frame; e.g.
        /// SetValue(ForegroundWindowProperty, null) reads back as the frame.
        /// </summary>
        private static object OnForegroundWindowCoerceValue(DependencyObject d, object baseValue)
        {
            if (baseValue == null)
            {
                return (Frame) d;
            }

            return baseValue;
        }

        #endregion
    }
}
