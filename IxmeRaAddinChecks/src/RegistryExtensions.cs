/*
 * Typed reads over IRegistry.GetValue; a missing value and a value of another type both come back
 * as null.
 */
namespace IxmeRa.AddinChecks {
  using Microsoft.Win32;

  /// <summary>Typed helpers over <see cref="IRegistry.GetValue"/>.</summary>
  internal static class RegistryExtensions {
    public static string GetString(this IRegistry registry, RegistryHive hive, RegistryView view, string key, string name) {
      return registry.GetValue(hive, view, key, name) as string;
    }

    public static int? GetDword(this IRegistry registry, RegistryHive hive, RegistryView view, string key, string name) {
      object value = registry.GetValue(hive, view, key, name);
      // Only a boxed int passes; a boxed long or the string "1" gives null.
      return value is int ? (int?)value : null;
    }
  }
}
