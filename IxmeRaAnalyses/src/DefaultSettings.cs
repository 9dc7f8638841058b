using System;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// The user's default settings for new analyses (the add-in's user setting Defaults). The
    /// settings provider serialises it, so it keeps a public parameterless constructor and plain
    /// public properties; nothing reads a default yet.
    /// </summary>
    [Serializable]
    public class DefaultSettings
    {
    }
}
