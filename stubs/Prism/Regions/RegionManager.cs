// Stands in for Prism 4 (Microsoft.Practices.Prism), which cannot be installed here.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// The region manager a Prism shell would create.
    /// </summary>
    public class RegionManager : IRegionManager
    {
    }
}
