using DotNet.Common.Enums;

namespace DotNet.Common.Services.Notify
{
    /// <summary>
    /// 消息框按钮点击事件
    /// </summary>
    public delegate void MessageBoxClickEvent(object sender, NotifyResult notifyResult);
}
