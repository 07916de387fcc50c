/*
 * Adapts a PopupShellView to IWindow and passes title, content, resize mode and owner straight to
 * the wrapped window. Init subscribes to the window's Closed event, which sets IsClosed, forwards
 * Closed to subscribers, and then disposes and clears the content. A singleton window turns Close
 * into Hide by cancelling Closing, so the same window can be shown again.
 */
using DotNet.Common.Controls;
using DotNet.Common.IServices;
using System;
using System.Windows;
namespace DotNet.Common.Services
{
    /// <summary>
    /// 窗体,封装PopupShellView
    /// </summary>
    public class PopupWindow : IWindow
    {
        private readonly PopupShellView _window;

        public PopupWindow()
        {
            _window = new PopupShellView();
            Init();
        }

        public PopupWindow(PopupShellView view)
        {
            _window = view;
            Init();
        }

        public bool IsSingleton
        {
            get;
            set;
        }

        public bool IsClosed
        {
            get;
            set;
        }

        public int Key
        {
            get;
            set;
        }

        public string Title
        {
            get { return _window.Title; }
            set { _window.Title = value; }
        }

        public object Content
        {
            get { return _window.Content; }
            set { _window.Content = value; }
        }

        public ResizeMode ResizeMode
        {
            get { return _window.ResizeMode; }
            set { _window.ResizeMode = value; }
        }

        public Window Owner
        {
            get { return _window.Owner; }
            set { _window.Owner = value; }
        }

        public event EventHandler Closed;

        public void Show()
        {
            if (IsSingleton)
                SingleShow();
            else
                _window.Show();
        }

        public bool? ShowDialog()
        {
            // Returns false without showing when the wrapped window is already active.
            if (!_window.IsActive)
                return _window.ShowDialog();

            return false;
        }

        public bool GetIsActive()
        {
            return _window.IsActive;
        }

        public void Close()
        {
            _window.Close();
        }

        private void Dispose()
        {
            if (_window.Content is IDisposable)
                (_window.Content as IDisposable).Dispose();

            _window.Content = null;
        }

        /// <summary>
        /// Order matters: subscribers get Closed before the content is disposed and cleared.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            IsClosed = true;
            if (Closed != null)
                Closed(sender, e);
            Dispose();
        }

        private void SingleShow()
        {
            if (_window == null)
                return;

            // IsLoaded is false only before the first show, so the Closing hook is added once;
            // from then on Close hides the window.
            if (!_window.IsLoaded)
            {
                _window.Closing += (s, e) =>
                {
                    Window win = s as Window;
                    if (win != null)
                        win.Hide();
                    // Because of the cancel, Closed never fires, IsClosed stays false and the
                    // content is kept.
                    e.Cancel = true;
                };
                _window.Show();
            }

            else if (!_window.IsVisible && _window.WindowState.Equals(WindowState.Minimized))
            {
                // A hidden window that was minimized is shown again and restored to Normal.
                _window.Show();
                _window.WindowState = WindowState.Normal;
            }

            else if (!_window.IsVisible)
            {
                _window.Visibility = Visibility.Visible;
            }

            else if (_window.WindowState.Equals(WindowState.Minimized))
            {
                _window.WindowState = WindowState.Normal;
            }

            else
                _window.Activate();
        }

        private void Init()
        {
            _window.Closed += Window_Closed;
            IsClosed = false;
        }

    }
}
