/*
 * Code-behind for the XAML window that PopupWindow wraps; it derives from FunctionWindow and only
 * loads its markup.
 */
using DotNet.Common.Controls;
using DotNet;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace DotNet.Common.Services
{
    /// <summary>
    /// PopupShellView.xaml 的交互逻辑
    /// </summary>
    public partial class PopupShellView : FunctionWindow
    {
        public PopupShellView()
        {
            InitializeComponent();
        }

    }
}
