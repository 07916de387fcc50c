/*
 * Shows message boxes, confirmations, countdown notices and a save-a-copy dialog. Each box is a
 * popup window from PopupWindowService that hosts a MessageBoxContent; a button click passes the
 * chosen result to the caller's callback and then closes the window. Until SetRootOwner is called,
 * Owner is null for boxes and for the save dialog. Alert-style methods block in ShowDialog until
 * the box closes, Notify shows a self-closing box without blocking, and the two Create methods
 * return windows that are not yet shown.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using DotNet.Common.Enums;
using DotNet.Common.IServices;
using Microsoft.Win32;

namespace DotNet.Common.Services.Notify
{
    public class NotifyService : INotifyService
    {
        /// <summary>
        /// Each NotifyService has its own window factory.
        /// </summary>
        private readonly IPopupWindowService _popupWindowService = new PopupWindowService();

        private Window _rootOwner;
        /// <summary>
        /// IsBusy, BusyTitle, IsIndeterminate and ProgressValue are plain auto-properties without
        /// change notification, and this class does not read them.
        /// </summary>
        public bool IsBusy{ get; set; }

        public string BusyTitle
        {
            get;
            set;
        }

        public bool IsIndeterminate
        {
            get;
            set;
        }

        public double ProgressValue
        {
            get;
            set;
        }

        public void SetRootOwner(Window window)
        {
            _rootOwner = window;
        }

        /// <summary>
        /// The exception argument is not used here; only the message is shown, with an error icon
        /// and one OK button.
        /// </summary>
        public void Error(string message, Exception exception = null)
        {
            Alert(message, "错误", NotifyType.OK, NotifyIcon.Error);
        }

        public void Alert(string message, string title = "提示", NotifyType notifyType = NotifyType.OK,
            NotifyIcon notifyIcon = NotifyIcon.Alert)
        {
            // No callback is passed, so a click only closes the box.
            ShowDialogPopupWindow(message, null, title, notifyType, notifyIcon);
        }

        public void Confirm(string message, Action<NotifyResult> confirmClosed, string title = "确认",
            NotifyType notifyType = NotifyType.OKCancel, NotifyIcon notifyIcon = NotifyIcon.Confirm)
        {
            ShowDialogPopupWindow(message, confirmClosed, title, notifyType, notifyIcon);
        }

        public void ConfirmDelete(string message, Action<NotifyResult> confirmClosed, string title = "确认",
            NotifyType notifyType = NotifyType.OKCancel, NotifyIcon notifyIcon = NotifyIcon.Delete)
        {
            ShowDialogPopupWindow(message, confirmClosed, title, notifyType, notifyIcon);
        }

        public void Warning(string message, Action<NotifyResult> warningClosed, string title = "警告",
            NotifyType notifyType = NotifyType.YesNoCancel, NotifyIcon notifyIcon = NotifyIcon.Confirm)
        {
            // Routed through Confirm, so the defaults Yes/No/Cancel and the confirm icon apply
            // unless they are overridden.
            Confirm(message, warningClosed, title, notifyType, notifyIcon);
        }

        /// <summary>
        /// Non-modal: shows a countdown box that closes itself after interval seconds. Clicking OK
        /// runs notifyAction, when given, and closes the box.
        /// </summary>
        public void Notify(string message, int interval = 10, Action notifyAction=null)
        {
            // The NotifyResult is dropped and notifyAction takes no argument; Show returns at once
            // instead of blocking.
            CreateCountdownDialogWindow(message, r =>
            {
                if (notifyAction != null)
                    notifyAction();
            }, "提示", NotifyType.OK, NotifyIcon.Alert, interval).Show();
        }

        /// <summary>
        /// The user picks where to save a copy of fileSourcePath; an existing file there is
        /// overwritten, the dialog having asked. Returns false, copying nothing, on cancel.
        /// </summary>
        public bool SaveFileForUser(string title, string fileName, string fileExt, string fileSourcePath,
            string filter = "")
        {
            var dialog = new SaveFileDialog
            {
                Title = title,
                FileName = fileName,
                DefaultExt = fileExt,
                Filter = filter
            };

            // ShowDialog returns bool?; both null and false count as a cancel.
            if (dialog.ShowDialog(_rootOwner) != true)
                return false;

            // File.Copy exceptions, such as for a missing source, reach the caller after the user
            // has already picked a path.
            File.Copy(fileSourcePath, dialog.FileName, true);
            return true;
        }

        public IWindow CreateDialogPopupWindow(string message, Action<NotifyResult> closedAction, string title,
            NotifyType notifyType, NotifyIcon notifyIcon)
        {
            var window = _popupWindowService.CreateWindow();
            window.IsClosed = true;
            window.ResizeMode = ResizeMode.NoResize;
            window.Title = title;
            window.Owner = _rootOwner;

            var mbc = new MessageBoxContent()
            {
                DataContext = message,
                ShowButtonType = notifyType,
                ShowIconType = notifyIcon
            };

            // The callback runs before Close, so if it throws, the window stays open.
            mbc.MessageBoxClick += (s, r) =>
            {
                if (closedAction != null)
                    closedAction(r);
                window.Close();
                window.IsClosed = true;
            };

            window.Content = mbc;
            return window;
        }

        public IWindow CreateCountdownDialogWindow(string message, Action<NotifyResult> closedAction, string title,
            NotifyType notifyType, NotifyIcon notifyIcon, int countdownSecond)
        {
            //倒计时
            var window = _popupWindowService.CreateWindow();
            window.IsClosed = true;
            window.ResizeMode = ResizeMode.NoResize;
            window.Title = title;
            window.Owner = _rootOwner;
            // The initial text appends the formatted remaining time; for example, 75 seconds shows
            // as 1 minute and 15 seconds.
            var mbc = new MessageBoxContent
            {
                DataContext = string.Format("{0} {1}", message, CountdownStrBySecond(countdownSecond)),
                ShowButtonType = notifyType,
                ShowIconType = notifyIcon
            };

            mbc.MessageBoxClick += (s, r) =>
            {
                if (closedAction != null)
                    closedAction(r);
                window.Close();
                window.IsClosed = true;
            };

            window.Content = mbc;

            // A DispatcherTimer ticks on the thread that created it, so the handler can update the
            // content directly.
            DispatcherTimer timer = new DispatcherTimer();
            // One second, as TicksPerSecond ticks of 100 ns each.
            timer.Interval = new TimeSpan(TimeSpan.TicksPerSecond);
            // Counting starts now, at creation, not when the caller shows the window.
            timer.Start();
            // Stopping on Closed ends the ticks after a button-click close too.
            window.Closed += (s, r) => timer.Stop();
            // Each tick decrements, then shows the new value. Starting at 3, the text reads 3, 2,
            // 1, and the window closes on the third tick, when the count reaches 0.
            timer.Tick += (s, r) =>
            {
                countdownSecond--;
                mbc.DataContext = string.Format("{0} {1}", message, CountdownStrBySecond(countdownSecond));

                // A countdownSecond of 0 or less at creation goes below zero on the first tick and
                // never equals 0, so the box never closes by itself.
                if (countdownSecond == 0)
                {
                    timer.Stop();
                    // This close does not raise MessageBoxClick, so closedAction is not called
                    // when the countdown runs out.
                    window.Close();
                }
            };
            return window;
        }

        /// <summary>
        /// Unlike the Create methods, this leaves IsClosed alone and blocks in ShowDialog until the
        /// window closes.
        /// </summary>
        private void ShowDialogPopupWindow(string message, Action<NotifyResult> closedAction, string title,
            NotifyType notifyType, NotifyIcon notifyIcon)
        {
            var window = _popupWindowService.CreateWindow();
            window.ResizeMode = ResizeMode.NoResize;
            window.Title = title;
            window.Owner = _rootOwner;

            var mbc = new MessageBoxContent()
            {
                DataContext = message,
                ShowButtonType = notifyType,
                ShowIconType = notifyIcon
            };

            mbc.MessageBoxClick += (s, r) =>
            {
                if (closedAction != null)
                    closedAction(r);
                window.Close();
            };

            window.Content = mbc;

            window.ShowDialog();
        }

        private string CountdownStrBySecond(int second)
        {
            // Integer division and remainder: 125 gives 2 minutes and 5 seconds, while -5 gives 0
            // and -5.
            int minute = second / 60;
            int leftSecond = second % 60;
            return string.Format("{0}分{1}秒", minute, leftSecond);
        }
    }
}
