/*
 * Declares an empty internal class in the DotNet.Common.Converters namespace, with no members.
 */
namespace DotNet.Common.Converters
{
    class ConvertersPlaceholder
    {
    }
}
