/*
 * Button combinations a notification dialog can offer; the names match NotifyResult members such
 * as Yes, OK and Modify.
 */
namespace DotNet.Common.Enums
{
    public enum NotifyType
    {
        YesNo,
        OKCancel,
        OK,
        YesNoCancel,
        OkModify,
        None,
    }
}
