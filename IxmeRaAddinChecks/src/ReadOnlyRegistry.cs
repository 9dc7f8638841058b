/*
 * Wraps another IRegistry: the four read methods pass straight through to it. The three write
 * methods return false without touching it, which callers see exactly as they would a registry
 * that is not writable.
 */
namespace IxmeRa.AddinChecks {
  using System;
  using Microsoft.Win32;

  /// <summary>
  /// An <see cref="IRegistry"/> that forwards reads to an inner registry but silently ignores writes, so
  /// read-only checks cannot modify the registry.
  /// </summary>
  public sealed class ReadOnlyRegistry : IRegistry {
    private readonly IRegistry _inner;

    public ReadOnlyRegistry(IRegistry inner) {
      if (inner == null) {
        throw new ArgumentNullException("inner");
      }
      _inner = inner;
    }

    public bool KeyExists(RegistryHive hive, RegistryView view, string key) {
      return _inner.KeyExists(hive, view, key);
    }

    public object GetValue(RegistryHive hive, RegistryView view, string key, string name) {
      return _inner.GetValue(hive, view, key, name);
    }

    public string[] GetSubKeyNames(RegistryHive hive, RegistryView view, string key) {
      return _inner.GetSubKeyNames(hive, view, key);
    }

    public string[] GetValueNames(RegistryHive hive, RegistryView view, string key) {
      return _inner.GetValueNames(hive, view, key);
    }

    /// <summary>
    /// Returning false follows the IRegistry contract for a non-writable registry, so the caller
    /// gets an ordinary "could not write" result instead of an exception. The inner registry is
    /// never asked to write.
    /// </summary>
    public bool SetDword(RegistryHive hive, RegistryView view, string key, string name, int value) {
      return false;
    }

    public bool DeleteValue(RegistryHive hive, RegistryView view, string key, string name) {
      return false;
    }

    public bool DeleteSubKeyTree(RegistryHive hive, RegistryView view, string key) {
      return false;
    }
  }
}
