/*
 * Maximize button that, on click, switches the window hosting it to the maximized state.
 */
using System.Windows;

namespace DotNet.Common.Controls.FunctionButtons
{
    /// <summary>
    /// 最大化按钮
    /// </summary>
    public class MaximizeButton : FunctionButton
    {
        /// <summary>
        /// 构造
        /// </summary>
        public MaximizeButton()
        {
            DefaultStyleKey = typeof(MaximizeButton);
        }

        protected override void OnClick()
        {
            // Window.GetWindow walks up from this button to the window that hosts it.
            Window window = Window.GetWindow(this);
            // Only a window that is not yet maximized changes, so a normal or minimized window is
            // maximized.
            if (!window.WindowState.Equals(WindowState.Maximized))
            {
                window.WindowState = WindowState.Maximized;
            }
        }
    }
}
