namespace IxmeRa.AddinChecks {
  using Microsoft.Win32;

  /// <summary>
  /// Registry access used by the checks, so they can run against the real registry or a read-only wrapper.
  /// </summary>
  public interface IRegistry {
    /// <summary>
    /// All reads are expected to return null or empty on failure rather than throw, as
    /// WindowsRegistry does.
    /// </summary>
    bool KeyExists(RegistryHive hive, RegistryView view, string key);
    object GetValue(RegistryHive hive, RegistryView view, string key, string name);
    string[] GetSubKeyNames(RegistryHive hive, RegistryView view, string key);
    string[] GetValueNames(RegistryHive hive, RegistryView view, string key);

    /// <summary>Sets a DWORD, creating the key if needed. Returns false if the registry is not writable.</summary>
    bool SetDword(RegistryHive hive, RegistryView view, string key, string name, int value);

    /// <summary>
    /// Return false when the registry cannot be changed, like SetDword.
    /// </summary>
    bool DeleteValue(RegistryHive hive, RegistryView view, string key, string name);
    bool DeleteSubKeyTree(RegistryHive hive, RegistryView view, string key);
  }
}
