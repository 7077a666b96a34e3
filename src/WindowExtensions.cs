using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace DeepL.Views.Helper
{
    /// <summary>
    /// Keeps windows on the screen.
    /// </summary>
    public static class WindowExtensions
    {
        /// <summary>
        /// Moves the window the least distance that puts it inside the working area of the screen that
        /// holds it; a window larger than that area keeps its top-left corner inside it.
        /// </summary>
        public static void ShiftWindowOntoScreen(this Window window)
        {
            var presentationSource = PresentationSource.FromVisual(window);
            if (presentationSource == null) return;

            var transformFromDevice = presentationSource.CompositionTarget.TransformFromDevice;
            var workingArea = Screen.FromHandle(new WindowInteropHelper(window).Handle).WorkingArea;
            var areaTopLeft = transformFromDevice.Transform(new Point(workingArea.Left, workingArea.Top));
            var areaBottomRight = transformFromDevice.Transform(new Point(workingArea.Right, workingArea.Bottom));

            window.Left = Math.Max(areaTopLeft.X, Math.Min(window.Left, areaBottomRight.X - window.ActualWidth));
            window.Top = Math.Max(areaTopLeft.Y, Math.Min(window.Top, areaBottomRight.Y - window.ActualHeight));
        }
    }
}
