// Stands in for Prism 4 (Microsoft.Practices.Prism), which cannot be installed here.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// The region manager a shell hands to PopupService's extension methods; none of its members
    /// is called here.
    /// </summary>
    public interface IRegionManager
    {
    }
}
