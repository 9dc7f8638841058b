namespace IxmeRa.Services.Properties
{
    /// <summary>
    /// The assembly's resources as the add-in's type lookup registers them ("Properties.Resources"
    /// with this assembly). The licence windows hold their texts in code, so there are no entries.
    /// </summary>
    public static class Resources
    {
    }
}
