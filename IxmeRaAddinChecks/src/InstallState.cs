namespace IxmeRa.AddinChecks
{
    /// <summary>
    /// What the checks need to know about the add-in's install, as found by <see cref="InstallDiscovery"/>. A new
    /// instance stands for nothing found: no folder, per-machine, 32-bit, not Click-to-Run.
    /// </summary>
    public sealed class InstallState
    {
        /// <summary>The existing folder holding the add-in's files; null when none was found.</summary>
        public string InstallDir;
        /// <summary>Excel, and so the add-in and its COM registration, is 64-bit.</summary>
        public bool Is64BitInstall;
        /// <summary>Office is installed by Click-to-Run, which keeps its own virtualised HKLM.</summary>
        public bool ClickToRun;
        /// <summary>The add-in is registered under HKCU, for the current user only.</summary>
        public bool IsPerUser;
        /// <summary>Version of the installed add-in; null when unknown.</summary>
        public string AddinVersion;
        /// <summary>InstallDir was named by the IXMERA_INSTALLDIR environment variable, not by the registration.</summary>
        public bool IsOverridden;
    }
}
