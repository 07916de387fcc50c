/*
 * Minimize button that, on click, minimizes the window hosting it.
 */
using System.Windows;

namespace DotNet.Common.Controls.FunctionButtons
{
    /// <summary>
    /// 最小化按钮
    /// </summary>
    public class MinimizeButton : FunctionButton
    {
        /// <summary>
        /// 构造
        /// </summary>
        public MinimizeButton()
        {
            DefaultStyleKey = typeof(MinimizeButton);
        }

        protected override void OnClick()
        {   
            Window window = Window.GetWindow(this);
            // Unlike the maximize and restore buttons, no state check comes before this
            // assignment.
            window.WindowState = WindowState.Minimized;
        }
    }
}
