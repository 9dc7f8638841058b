/*
 * Reads registry settings that can stop Excel from loading the add-in and reports each blocking
 * one, writing nothing back. Check goes through every version from ExcelVersions.Installed in HKCU
 * and HKLM. It tests six DWORD policy values through CheckPolicyValue and the AddinList entry
 * through CheckAddinListPolicy, then reads "Compatibility Flags" under the kill-bit keys of two
 * CLSIDs. Each helper returns 1 when it files an Error and 0 otherwise. Check sums these results
 * and logs its all-clear line only when the sum stays 0.
 */
namespace IxmeRa.AddinChecks {
  using System;
  using System.Collections.Generic;
  using Microsoft.Win32;

  /// <summary>Detect Office settings that block every add-in.</summary>
  public sealed class OfficePolicyChecks {
    /// <summary>
    /// This class only reads through GetValue and the GetDword extension and never calls a write
    /// method, so a ReadOnlyRegistry behaves the same here.
    /// </summary>
    private readonly IRegistry _registry;

    public OfficePolicyChecks(IRegistry registry) {
      if (registry == null) {
        throw new ArgumentNullException("registry");
      }
      _registry = registry;
    }

    /// <summary>Report only: policy values and COM kill-bits that block the add-in are listed, nothing is changed.</summary>
    public void Check(ICheckLog log, ICheckReport report) {
      int notes = 0;
      // Each installed version gets seven lookups per hive, and every finding adds one to notes:
      // DisableAllAddins set in both hives for one version adds 2.
      foreach (int version in ExcelVersions.Installed(_registry)) {
        foreach (RegistryHive hive in new[] { RegistryHive.CurrentUser, RegistryHive.LocalMachine }) {
          notes += CheckPolicyValue(
            log, report, hive,
            string.Format(@"Software\Policies\Microsoft\Office\{0}.0\Excel\Security", version),
            "DisableAllAddins");
          notes += CheckPolicyValue(
            log, report, hive,
            string.Format(@"Software\Microsoft\Office\{0}.0\Excel\Security", version),
            "DisableAllAddins");
          notes += CheckPolicyValue(
            log, report, hive,
            string.Format(@"Software\Policies\Microsoft\Office\{0}.0\Excel\Security", version),
            "RequireAddinSig");
          notes += CheckPolicyValue(
            log, report, hive,
            string.Format(@"Software\Microsoft\Office\{0}.0\Excel\Security", version),
            "RequireAddinSig");
          notes += CheckPolicyValue(
            log, report, hive,
            string.Format(@"Software\Policies\Microsoft\Office\{0}.0\Common", version),
            "DisableAllAddins");
          notes += CheckPolicyValue(
            log, report, hive,
            string.Format(@"Software\Policies\Microsoft\Office\{0}.0\Common\Security", version),
            "DisableAllAddins");
          // AddinList policy: HKCU/HKLM\Software\Policies\Microsoft\Office\<version>.0\Excel\Resiliency\AddinList
          notes += CheckAddinListPolicy(
            log, report, hive,
            string.Format(@"Software\Policies\Microsoft\Office\{0}.0\Excel\Resiliency\AddinList", version));
        }
      }
      // Unlike the policy lookups, which stop at the first view holding a value, each key here is
      // read in both the 32-bit and 64-bit views. A set flag seen in both views is logged and
      // reported twice.
      foreach (string clsid in new[] { "{4E4A7E54-FD93-4f56-B770-299406DDEFA7}", "{5E1A5957-ED7B-423b-9B02-F2084CE34F99}" }) {
        foreach (string key in KillBitKeys(clsid)) {
          foreach (RegistryHive hive in new[] { RegistryHive.CurrentUser, RegistryHive.LocalMachine }) {
            RegistryView[] views = new [] { RegistryView.Registry32, RegistryView.Registry64 };
            foreach (RegistryView view in views) {
              int? flags = _registry.GetDword(hive, view, key, "Compatibility Flags");
              if (flags == null) {
                continue;
              }
              log.WriteLine("COM Compatibility {0} {1} {2} Compatibility Flags={3}", hive, view, key, flags);
              // Only bit 0x400 counts: flags 0x401 report an Error, while flags 0x001 are only
              // logged.
              if ((flags.Value & 0x400) != 0) {
                notes++;
                report.Add(
                  CheckSeverity.Error,
                  "policy.killbit",
                  "Office COM kill-bit is set for Ixmera",
                  hive + " " + key + " = " + flags);
              }
            }
          }
        }
      }

      if (notes == 0) {
        log.WriteLine("Office policy / Trust Center / COM kill-bit: none blocking Ixmera.");
      }
    }

    /// <summary>
    /// Gives four paths per CLSID, and Check reads each one in two hives and two views, so there
    /// are 16 reads per CLSID.
    /// </summary>
    private static IEnumerable<string> KillBitKeys(string clsid) {
      yield return @"Software\Microsoft\Office\Common\COM Compatibility\" + clsid;
      yield return @"Software\Policies\Microsoft\Office\Common\COM Compatibility\" + clsid;
      yield return @"SOFTWARE\Microsoft\Office\ClickToRun\REGISTRY\MACHINE\Software\Microsoft\Office\Common\COM Compatibility\" + clsid;
      yield return @"SOFTWARE\Microsoft\Office\ClickToRun\REGISTRY\MACHINE\Software\Wow6432Node\Microsoft\Office\Common\COM Compatibility\" + clsid;
    }

    /// <summary>
    /// Any value type is accepted and turned into text, and only text parsing to integer 0 is
    /// reported. A DWORD 0 or the string "0" reports; "1" or non-numeric text is only logged. The
    /// first view that holds the value wins.
    /// </summary>
    private int CheckAddinListPolicy(ICheckLog log, ICheckReport report, RegistryHive hive, string key) {
      object raw =
        _registry.GetValue(hive, RegistryView.Default, key, "IxmeRa.ExcelAddin.Loader")
        ?? _registry.GetValue(hive, RegistryView.Registry64, key, "IxmeRa.ExcelAddin.Loader")
        ?? _registry.GetValue(hive, RegistryView.Registry32, key, "IxmeRa.ExcelAddin.Loader");
      if (raw == null) {
        return 0;
      }
      string disabled = Convert.ToString(raw);
      log.WriteLine("{0}\\{1}\\IxmeRa.ExcelAddin.Loader={2}", hive, key, disabled);
      int number;
      if (int.TryParse(disabled, out number) && number == 0) {
        report.Add(
          CheckSeverity.Error,
          "policy.addinlist",
          "Office policy AddinList disables Ixmera",
          hive + "\\" + key + "=0 (always disabled)");
        return 1;
      }
      return 0;
    }

    /// <summary>
    /// Views are tried in the order Default, 64-bit, 32-bit, and the first DWORD found wins, so a 0
    /// in the Default view hides a 1 elsewhere. A value that is not a DWORD reads as null and is
    /// ignored. Any nonzero value reports, with a code such as "policy.requireaddinsig".
    /// </summary>
    private int CheckPolicyValue(ICheckLog log, ICheckReport report, RegistryHive hive, string key, string name) {
      int? value =
        _registry.GetDword(hive, RegistryView.Default, key, name)
        ?? _registry.GetDword(hive, RegistryView.Registry64, key, name)
        ?? _registry.GetDword(hive, RegistryView.Registry32, key, name);
      if (value == null || value.Value == 0) {
        return 0;
      }
      log.WriteLine("{0}\\{1}\\{2}={3}", hive, key, name, value);
      string detail = hive + "\\" + key + "=" + value;
      if (string.Equals(name, "RequireAddinSig", StringComparison.OrdinalIgnoreCase)) {
        detail +=
          ". Excel loads only signed add-ins. Ixmera is signed by Ixmera Software, Ltd.; " +
          "add that publisher to Excel's Trusted Publishers.";
      }
      report.Add(CheckSeverity.Error, "policy." + name.ToLowerInvariant(), "Office policy " + name + " is blocking add-ins", detail);
      return 1;
    }
  }
}
