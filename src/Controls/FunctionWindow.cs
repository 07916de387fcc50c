using System.Windows;

namespace DotNet.Common.Controls
{
    /// <summary>
    /// 功能窗体
    /// </summary>
    public class FunctionWindow : Window
    {
        /// <summary>
        /// Sizes to its content and opens centred on its owner.
        /// </summary>
        public FunctionWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }
    }
}
