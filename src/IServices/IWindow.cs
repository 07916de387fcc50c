/*
 * Abstraction over a WPF window that exposes Show, ShowDialog and Close, together with a singleton
 * flag, a closed flag and an integer Key.
 */
using System;
using System.Windows;

namespace DotNet.Common.IServices
{
    public interface IWindow
    {
        object Content { get; set; }

        string Title { get; set; }

        // 是否单例
        bool IsSingleton { get; set; }
        // 窗体是否已经关闭
        bool IsClosed { get; set; }
        // 窗体key值
        int Key { get; set; }
        // 指示Window的ResizeMode
        ResizeMode ResizeMode { get; set; }
        // 获取或设置拥有此 Window 的 Window
        Window Owner { get; set; }


        event EventHandler Closed;

        void Show();

        /// <summary>
        /// Returns a nullable bool, in the same form as Window.ShowDialog.
        /// </summary>
        bool? ShowDialog();

        void Close();

        /// <summary>
        /// Active state is read through a method, not a property.
        /// </summary>
        bool GetIsActive();
    }
}
