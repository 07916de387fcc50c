/*
 * Icon kinds a notification dialog can show; the INotifyService defaults pick Alert, Confirm or
 * Delete.
 */
namespace DotNet.Common.Enums
{
    public enum NotifyIcon
    {
        None,
        Delete,
        Confirm,
        Alert,
        Error
    }
}
