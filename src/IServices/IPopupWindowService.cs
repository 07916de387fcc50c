/*
 * Factory that returns IWindow instances, so callers need no concrete window type.
 */
namespace DotNet.Common.IServices
{
    public interface IPopupWindowService
    {
        IWindow CreateWindow();
    }
}
