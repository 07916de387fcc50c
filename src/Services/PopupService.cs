/*
 * Static extension methods on Prism's IRegionManager that host arbitrary views in popup windows;
 * the region manager argument itself is not used. PopupView wraps a view in a new window, titles
 * it from a Title property found by reflection, keys it by the hash of its DataContext or of the
 * view, and tracks it in a shared alive list that drops the window when it closes. SinglePopup
 * reuses a tracked window with the same key, while Popup and PopupDialog always create a new one.
 * SetRootOwner sets the owner of windows created after it.
 */
using DotNet.Common.IServices;
using Microsoft.Practices.Prism.Regions;
using System.Windows;
using System.Reflection;
using System;

namespace DotNet.Common.Services
{
    public static class PopupService
    {
        /// <summary>
        /// Created once in the static constructor and shared by all calls, apart from any other
        /// ViewAliveService instance.
        /// </summary>
        private static readonly IViewAliveService viewAliveService;
        private static readonly IPopupWindowService popupWindowService;
        private static Window rootOwner;

        static PopupService()
        {
            viewAliveService = new ViewAliveService();
            popupWindowService = new PopupWindowService();
        }

        public static void SetRootOwner(Window window)
        {
            rootOwner = window;
        }

        public static void SinglePopup(this IRegionManager regionManager, object view, ResizeMode resizeMode = ResizeMode.NoResize)
        {
            // Reusing a window goes through IWindow.Show, which restores or activates a singleton
            // window.
            IWindow window = viewAliveService.FindAliveWindow(GetKey(view));
            if (window != null)
                window.Show();
            else
                PopupView(view, true, false, resizeMode);
        }

        public static void Popup(this IRegionManager regionManager, object view, ResizeMode resizeMode = ResizeMode.NoResize)
        {
            PopupView(view, false, false, resizeMode);
        }

        public static void PopupDialog(this IRegionManager regionManager, object view, ResizeMode resizeMode = ResizeMode.NoResize)
        {
            PopupView(view, false, true, resizeMode);
        }

        /// <summary>
        /// Closes every tracked window; each leaves the list as it closes, while a singleton only
        /// hides and stays tracked for reuse.
        /// </summary>
        public static void ClosePopup(this IRegionManager regionManager)
        {
            if (viewAliveService != null && viewAliveService.AliveWindowList != null)
            {
                // ToArray takes a snapshot because each Close raises Closed, and that handler
                // removes the window from the list during the loop.
                foreach (IWindow aliveWindow in viewAliveService.AliveWindowList.ToArray())
                {
                    if (aliveWindow != null)
                        aliveWindow.Close();
                }
            }
        }

        public static void ClosePopup(this IRegionManager regionManager, object view)
        {
            IWindow window = viewAliveService.FindAliveWindow(GetKey(view));
            if (window != null)
            {
                window.Close();
                // A singleton's close is cancelled and the window hidden, so IsClosed stays false
                // and it stays tracked.
                if (window.IsClosed)
                    viewAliveService.AliveWindowList.Remove(window);
            }
        }

        #region 显示窗体

        private static string GetTitle(object view)
        {
            string title = string.Empty;
            Type type = view.GetType();
            // Looks up a public property named Title; if none exists, the title is empty, and a
            // non-string value throws on the cast.
            PropertyInfo titleProperty = type.GetProperty("Title");
            if (titleProperty != null)
                title = (string)titleProperty.GetValue(view, null);
            return title;
        }

        private static int GetKey(object view)
        {
            if (view == null)
                return 0;
            FrameworkElement element = view as FrameworkElement;
            // Keying on DataContext makes views that share one view model count as the same
            // window; different objects can also share a hash code.
            if (element != null && element.DataContext != null)
                return element.DataContext.GetHashCode();
            else
                return view.GetHashCode();
        }

        private static void PopupView(object view, bool isSingleton, bool isDialog, ResizeMode resizeMode)
        {
            if (popupWindowService != null)
            {
                IWindow window = popupWindowService.CreateWindow();
                window.Content = view;
                window.IsSingleton = isSingleton;
                window.Title = GetTitle(view);
                window.Key = GetKey(view);
                window.ResizeMode = resizeMode;
                window.Owner = rootOwner;
                viewAliveService.AliveWindowList.Add(window);
                // Removal happens only on a real close, so the list holds windows that are open or
                // hidden.
                window.Closed += (s, e) => viewAliveService.AliveWindowList.Remove(window);

                // The window is already tracked before ShowDialog blocks here until it closes.
                if (isDialog)
                    window.ShowDialog();
                else
                    window.Show();
            }
        }

        #endregion
    }
}
