/*
 * Button the user chose when closing a dialog, passed to the INotifyService result callbacks.
 */
namespace DotNet.Common.Enums
{
    public enum NotifyResult
    {
        Yes,
        No,
        OK,
        Cancel,
        Modify
    }
}
