/*
 * Contract for the user-facing notification layer: a busy indicator with a title and progress,
 * message dialogs that report the chosen button through a NotifyResult callback, a timed
 * notification, and a save-file prompt. It also has factory methods that return an IWindow for
 * dialog windows, one of them with a countdown.
 */
using System;
using System.Windows;
using DotNet.Common.Enums;

namespace DotNet.Common.IServices
{
    /// <summary>
    /// 通知服务器
    /// </summary>
    public interface INotifyService
    {
        bool IsBusy { get; set; }

        string BusyTitle { get; set; }

        /// <summary>
        /// IsIndeterminate and ProgressValue together describe the progress shown while IsBusy is
        /// set.
        /// </summary>
        bool IsIndeterminate { get; set; }

        double ProgressValue { get; set; }

        void SetRootOwner(Window window);

        void Error(string message, Exception exception = null);

        /// <summary>
        /// Alert takes no callback, unlike Confirm, ConfirmDelete and Warning, so the chosen button
        /// is not reported to the caller.
        /// </summary>
        void Alert(string message, string title = "提示", NotifyType notifyType = Common.Enums.NotifyType.OK, NotifyIcon notifyIcon = Enums.NotifyIcon.Alert);

        void Confirm(string message, Action<NotifyResult> confirmClosed, string title = "确认", NotifyType notifyType = Common.Enums.NotifyType.OKCancel, NotifyIcon notifyIcon = Enums.NotifyIcon.Confirm);

        void ConfirmDelete(string message, Action<NotifyResult> confirmClosed, string title = "确认", NotifyType notifyType = Common.Enums.NotifyType.OKCancel, NotifyIcon notifyIcon = Enums.NotifyIcon.Delete);

        /// <summary>
        /// Warning defaults to Yes, No and Cancel buttons, and its icon defaults to Confirm.
        /// </summary>
        void Warning(string message, Action<NotifyResult> warningClosed, string title = "警告", NotifyType notifyType = Common.Enums.NotifyType.YesNoCancel, NotifyIcon notifyIcon = Enums.NotifyIcon.Confirm);

        /// <summary>
        /// The default interval is 10, and notifyAction is optional.
        /// </summary>
        void Notify(string message, int interval = 10, Action notifyAction = null);

        bool SaveFileForUser(string title, string fileName, string fileExt, string fileSourcePath, string filter = "");

        IWindow CreateDialogPopupWindow(string message, Action<NotifyResult> closedAction, string title, NotifyType notifyType, NotifyIcon notifyIcon);

        /// <summary>
        /// This takes the same arguments as CreateDialogPopupWindow plus a countdown length in
        /// seconds.
        /// </summary>
        IWindow CreateCountdownDialogWindow(string message, Action<NotifyResult> closedAction, string title, NotifyType notifyType, NotifyIcon notifyIcon, int countdownSecond);
    }
}
