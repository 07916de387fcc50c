/*
 * Restore button that returns its hosting window from maximized to normal size on click.
 */
using System.Windows;

namespace DotNet.Common.Controls.FunctionButtons
{
    public class RestoreButton : FunctionButton
    {
        /// <summary>
        /// 构造
        /// </summary>
        public RestoreButton()
        {
            DefaultStyleKey = typeof(RestoreButton);
        }

        protected override void OnClick()
        {
            Window window = Window.GetWindow(this);
            // Only a maximized window changes; a minimized window is left minimized.
            if (window.WindowState.Equals(WindowState.Maximized))
            {
                window.WindowState = WindowState.Normal;
            }
        }
    }
}
