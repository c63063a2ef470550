namespace Lorbero.Framework.Hybrid
{
    using System;
    using System.Windows;
    using System.Windows.Interop;
    using IWin32Window = System.Windows.Forms.IWin32Window;

    public static class HybridHelper
    {
        /// <summary>
        /// Gets a Win32 handle from the window.
        /// </summary>
        public static IWin32Window GetWin32Handle(this Window window)
        {
            return new Wpf32Window(window);
        }

        /// <summary>
        /// Enables visual styles from Win32 dialogs in this application.
        /// </summary>
        public static void EnableWinFormVisualStyles()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
        }
    }

    /// <summary>
    /// Adapts a WPF window so it can be passed as the owner of WinForms dialogs expecting an
    /// IWin32Window.
    /// </summary>
    public class Wpf32Window : IWin32Window
    {
        public IntPtr Handle { get; private set; }

        public Wpf32Window(Window wpfWindow)
        {
            // The handle is read once here; if the WPF window has no source yet it stays
            // IntPtr.Zero and is never refreshed.
            this.Handle = new WindowInteropHelper(wpfWindow).Handle;
        }
    }
}
