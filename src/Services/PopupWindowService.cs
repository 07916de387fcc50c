/*
 * A factory that returns a new PopupWindow, around a fresh PopupShellView, on each CreateWindow
 * call.
 */
using DotNet.Common.IServices;
using System.Windows;

namespace DotNet.Common.Services
{
    /// <summary>
    /// 弹出框服务
    /// </summary>
    public class PopupWindowService : IPopupWindowService
    {
        public IWindow CreateWindow()
        {
            return new PopupWindow();
        }
    }
}
