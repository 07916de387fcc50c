/*
 * Declares an empty public class in the DotNet.Common namespace, with no members.
 */
namespace DotNet.Common
{
    public class CommonPlaceholder
    {
    }
}
