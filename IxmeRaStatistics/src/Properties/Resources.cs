/*
 * Declares a static class with no members, fields or methods.
 */
namespace IxmeRa.Statistics.Properties
{
    public static class Resources
    {
    }
}
