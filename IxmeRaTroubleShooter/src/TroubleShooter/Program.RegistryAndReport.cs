/*
 * Wraps raw advapi32 registry calls as extension methods on RegistryHive, and collects
 * troubleshooting findings into a report that renders a plain-text verdict. Each RegistryHelpers
 * method opens a key with RegOpenKeyEx or RegCreateKeyEx, does one query, set, delete or
 * enumeration, and closes the handle in a finally block. An optional RegSAM flag picks the 32-bit
 * or 64-bit registry view. Report takes findings either directly through Add and Fixed or from
 * check code through ICheckReport. Summarise picks one paragraph by testing finding titles in a
 * fixed priority order, and BuildVerdict wraps that paragraph with the problem and fix lists, the
 * log and Excel outcomes, and a per-run reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using IxmeRa.AddinChecks;

namespace IxmeRa.TroubleShooter {
 /// <summary>
 /// Key handles are carried as int and passed back to RegCloseKey, so callers never see a handle;
 /// every method returns a plain result or null or false.
 /// </summary>
 public static class RegistryHelpers {

  [DllImport("Advapi32.dll")]
  static extern uint RegOpenKeyEx(UIntPtr hKey,string lpSubKey,uint ulOptions,int samDesired,out int phkResult);
  [DllImport("Advapi32.dll")]
  static extern uint RegCloseKey(int hKey);
  /// <summary>
  /// Predefined root key handles passed as hKey to RegOpenKeyEx and RegCreateKeyEx; each method
  /// maps a RegistryHive value onto one of these three.
  /// </summary>
  public static UIntPtr HKEY_CLASSES_ROOT = new UIntPtr(0x80000000u);
  public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
  public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);
  /// <summary>
  /// Access-rights bits OR-ed into samDesired; the methods below combine one right with the
  /// caller's in32or64key value.
  /// </summary>
  public enum RegSAM {
   QueryValue=0x0001,
   SetValue=0x0002,
   CreateSubKey=0x0004,
   EnumerateSubKeys=0x0008,
   Notify=0x0010,
   CreateLink=0x0020,
   /// <summary>
   /// Passing WOW64_32Key or WOW64_64Key as in32or64key selects that registry view; the default
   /// (RegSAM)0 adds no bit, so the process's own view is used.
   /// </summary>
   WOW64_32Key=0x0200,
   WOW64_64Key=0x0100,
   WOW64_Res=0x0300,

   // Special strange combinations:
   Read = 0x20019,
   /// <summary>
   /// Equal to 0x20000 plus SetValue and CreateSubKey.
   /// </summary>
   Write = 0x20006,
   /// <summary>
   /// Read's value, 0x20019, is QueryValue, EnumerateSubKeys and Notify plus 0x20000.
   /// </summary>
   Execute = Read,
   AllAccess = 0xf003f
  }
  /// <summary>
  /// The IntPtr overload is called first with IntPtr.Zero to learn the data size, then again with
  /// an allocated buffer.
  /// </summary>
  [DllImport("advapi32.dll")]
  static extern int RegQueryValueEx(int hKey,string lpValueName,int lpReserved,ref uint lpType,IntPtr lpData,ref uint lpcbData);
  [DllImport("advapi32.dll")]
  static extern int RegQueryValueEx(int hKey,string lpValueName,int lpReserved,ref uint lpType,byte[] lpData,ref uint lpcbData);
  [DllImport("advapi32.dll",SetLastError=true)]
  static extern uint RegSetValueEx(int hKey,[MarshalAs (UnmanagedType.LPStr)]string lpValueName,int Reserved,RegistryValueKind dwType,IntPtr lpData,int cbData);
  [DllImport("advapi32.dll",SetLastError=true)]
  static extern uint RegEnumValue(int hKey,uint dwIndex,StringBuilder lpValueName,ref uint lpcValueName,IntPtr lpReserved,IntPtr lpType,IntPtr lpData,IntPtr lpcbData);
  [DllImport("advapi32.dll",SetLastError=true)]
  static extern uint RegEnumKey(int hKey,uint dwIndex,StringBuilder lpValueName,ref uint lpcValueName);
  [DllImport("advapi32.dll",SetLastError=true)]
  static extern uint RegDeleteValue(int hKey,string lpValueName);
  [DllImport("advapi32")]
  public static extern int RegCreateKeyEx (UIntPtr hKey, string lpSubKey, int Reserved, string lpClass, int dwOptions, Int32 samDesired, IntPtr lpSecurityAttributes, ref int phkResult, ref int lpdwDisposition);
  /// <summary>
  /// True when the key opens with query rights. Any hive other than CurrentUser is opened under
  /// HKEY_LOCAL_MACHINE.
  /// </summary>
  public static bool RegKeyExists (this Microsoft.Win32.RegistryHive hive, string keyName, RegSAM in32or64key = (RegSAM)0) {
   int hKey = 0;
   try {
    if (RegOpenKeyEx((hive == Microsoft.Win32.RegistryHive.CurrentUser ? HKEY_CURRENT_USER : HKEY_LOCAL_MACHINE), keyName, 0, (int)RegSAM.QueryValue | (int) in32or64key, out hKey) == 0)
     return true;
    else
     return false;
   }
   finally {
    // hKey stays 0 when the open fails, so only a handle that was actually opened is closed.
    if (hKey != 0)
     RegCloseKey(hKey);
   }
  }
  /// <summary>
  /// Reads one value and returns an int for DWORD, an ANSI-decoded string for String, or a byte
  /// array for Binary. Other value types, and failures when throwException is false, give null.
  /// </summary>
  public static object GetRegKey (this Microsoft.Win32.RegistryHive hive, string keyName, string valueName, RegSAM in32or64key = (RegSAM)0, bool throwException = false) {
   int hKey = 0;
   IntPtr pData = IntPtr.Zero;
   try {
    // This mapping differs from the other methods: any hive that is neither CurrentUser nor
    // LocalMachine goes to HKEY_CLASSES_ROOT.
    if (RegOpenKeyEx((hive == Microsoft.Win32.RegistryHive.CurrentUser ? HKEY_CURRENT_USER : hive == Microsoft.Win32.RegistryHive.LocalMachine ? HKEY_LOCAL_MACHINE : HKEY_CLASSES_ROOT), keyName, 0, (int)RegSAM.QueryValue | (int)in32or64key, out hKey) == 0) {
     uint type=0;
     uint size=0;
     // The first call passes no buffer and returns the data length in size; the second call fills
     // a buffer of exactly that length.
     if (RegQueryValueEx(hKey, valueName, 0, ref type, IntPtr.Zero, ref size) == 0) {
      // The buffer is freed in the finally block, after the return value has already been built
      // from it.
      pData = Marshal.AllocHGlobal((int)size);
      RegQueryValueEx(hKey, valueName, 0, ref type, pData, ref size);
      // Any type without a case here leaves the switch and reaches the final return null.
      switch (type) {
       case (uint)RegistryValueKind.DWord: {
        return (int)Marshal.ReadInt32(pData);
       }
       case (uint)RegistryValueKind.String: {
        return Marshal.PtrToStringAnsi(pData);
       }
       case (uint)RegistryValueKind.Binary: {
        // Binary data is copied out into managed memory before the finally block frees pData.
        byte[] b = new byte[size];
        Marshal.Copy(pData, b, 0, (int)size);
        return b;
       }
      }
     }
     else if (throwException)
      throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error () , "RegQueryValueEx failed");     
    }
    else if (throwException)
     throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error () , "RegOpenKeyEx failed");
   }
   finally {
    if (hKey != 0)
     RegCloseKey(hKey);
    if (pData != IntPtr.Zero)
     Marshal.FreeHGlobal(pData);
   }
   // Reached when the value type is unhandled, or when opening or querying fails and
   // throwException is false.
   return null;
  }
  /// <summary>
  /// Writes a string or int value, creating the key if it is absent. Returns true on success; on
  /// failure it returns false, or throws when throwException is set.
  /// </summary>
  public static bool SetRegKey (this Microsoft.Win32.RegistryHive hive, string keyName, string valueName, object value, RegSAM in32or64key = (RegSAM)0, bool throwException = false) {
   int hKey = 0;
   int disposition = 0; 
   try {
    // RegCreateKeyEx opens an existing key or creates a new one, so a missing path is not a
    // failure here. Only SetValue rights plus the view bit are requested.
    if (RegCreateKeyEx((hive == Microsoft.Win32.RegistryHive.CurrentUser ? HKEY_CURRENT_USER : HKEY_LOCAL_MACHINE), keyName, 0, null, 0,(int)RegSAM.SetValue | (int)in32or64key, IntPtr.Zero, ref hKey, ref disposition)==0) {
     int cbBuf;
     RegistryValueKind type;
     IntPtr pData;
     if (value is string) {
      type = RegistryValueKind.String;
      // The length counts the ANSI terminator: "abc" is written as 4 bytes.
      cbBuf = ((string)value).Length+1;
      pData = Marshal.StringToHGlobalAnsi((string)value);
     }
     else if (value is int) {
      type = RegistryValueKind.DWord;
      // An int is stored as a 4-byte DWORD.
      cbBuf = Marshal.SizeOf (typeof (int));
      pData = Marshal.AllocHGlobal (cbBuf);
      Marshal.WriteInt32 (pData, (int)value);
     }
     else throw new NotSupportedException ();
     if (RegSetValueEx(hKey, valueName, 0, type, pData, cbBuf)==0)
      return true;
     else if (throwException)
      throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error () , "RegSetValueEx failed");
    }
    else if (throwException)
     throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error () , "RegOpenKeyEx failed");
   }
   finally {
    if (hKey != 0)
     RegCloseKey(hKey);
   }
   return false;
  }

  /// <summary>
  /// Opens the key with SetValue rights and returns true only when RegDeleteValue reports success.
  /// A key that cannot be opened gives false.
  /// </summary>
  public static bool DeleteRegValue (this Microsoft.Win32.RegistryHive hive, string keyName, string valueName, RegSAM in32or64key = (RegSAM)0) {
   int hKey = 0;
   try {
    if (RegOpenKeyEx((hive == Microsoft.Win32.RegistryHive.CurrentUser ? HKEY_CURRENT_USER : HKEY_LOCAL_MACHINE), keyName, 0, (int)RegSAM.SetValue | (int)in32or64key, out hKey) == 0)
     return RegDeleteValue (hKey, valueName) == 0;
   }
   finally {
    if (hKey != 0)
     RegCloseKey(hKey);
   }
   return false;
  }

  /// <summary>
  /// An iterator: the key is opened on the first MoveNext and stays open until enumeration finishes
  /// or the enumerator is disposed, which then runs the finally block.
  /// </summary>
  public static IEnumerable<string> EnumerateValues (this Microsoft.Win32.RegistryHive hive, string keyName, RegSAM in32or64key = (RegSAM)0) {
   int hKey=0;
   try {
    if (RegOpenKeyEx((hive == Microsoft.Win32.RegistryHive.CurrentUser ? HKEY_CURRENT_USER : HKEY_LOCAL_MACHINE), keyName, 0, (int)RegSAM.QueryValue | (int)in32or64key, out hKey) == 0) {
     uint dwIndex = 0;
     // This is both the capacity of the name buffer and an in/out length that each call
     // overwrites.
     uint bufferSize = 4 * 1024;
     StringBuilder sb=new StringBuilder((int)bufferSize);
     // Indexes run from 0 upward until the first non-zero return, normally when no items remain.
     while (RegEnumValue (hKey, dwIndex++, sb, ref bufferSize, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero) == 0) {
      yield return sb.ToString ();
      // Reset because the previous call replaced bufferSize with the length of the name it
      // returned.
      bufferSize = 4 * 1024;
     }
    }
   }
   finally {
    // Also runs when a caller stops a foreach early, because disposing the iterator executes this
    // block.
    if (hKey != 0)
     RegCloseKey(hKey);
   }
  }

  /// <summary>
  /// Yields subkey names. Here the hive mapping recognises ClassesRoot, and every other
  /// non-CurrentUser hive goes to HKEY_LOCAL_MACHINE.
  /// </summary>
  public static IEnumerable<string> EnumerateKeys (this Microsoft.Win32.RegistryHive hive, string keyName, RegSAM in32or64key = (RegSAM)0) {
   int hKey=0;
   try {
    if (RegOpenKeyEx((hive == Microsoft.Win32.RegistryHive.CurrentUser ? HKEY_CURRENT_USER : hive == Microsoft.Win32.RegistryHive.ClassesRoot ? HKEY_CLASSES_ROOT : HKEY_LOCAL_MACHINE), keyName, 0, (int)RegSAM.EnumerateSubKeys | (int)in32or64key, out hKey) == 0) {
     uint dwIndex = 0;
     uint bufferSize = 4 * 1024;
     StringBuilder sb=new StringBuilder((int)bufferSize);
     while (RegEnumKey (hKey, dwIndex++, sb, ref bufferSize) == 0) {
      yield return sb.ToString ();
      // Restores the capacity before the next index, as in EnumerateValues.
      bufferSize = 4 * 1024;
     }
    }
   }
   finally {
    if (hKey != 0)
     RegCloseKey(hKey);
   }
  }
 }

 /// <summary>A single troubleshooting finding.</summary>
 internal sealed class Finding {
  public Severity Severity;
  public string Title;
  public string Detail;
  /// <summary>
  /// Set only by the ICheckReport paths through an object initializer; findings added directly
  /// leave it null.
  /// </summary>
  public string Code;
  public Finding (Severity severity, string title, string detail = null) {
   Severity = severity;
   Title = title;
   Detail = detail;
  }
 }

 /// <summary>Collects findings during a run and renders them as plain text.</summary>
 internal sealed class Report : ICheckReport {
  /// <summary>
  /// Four uppercase hex digits from a random number below 0x10000 (for example 0x00A5 gives
  /// "00A5"), followed by the local date as yyyyMMdd.
  /// </summary>
  public readonly string Reference=$"TS-{new Random().Next(0x10000):X4}-{DateTime.Now:yyyyMMdd}";
  public readonly List<Finding> Findings=new List<Finding>();
  /// <summary>
  /// Fix titles in the order applied. Each fix is also added to Findings as Severity.Fixed, so
  /// Summarise can match it by title.
  /// </summary>
  public readonly List<string> Fixes=new List<string>();
  /// <summary>
  /// When it contains "has not", Summarise reports that Ixmera did not start despite a clean
  /// configuration.
  /// </summary>
  public string ExcelStartedOutcome;
  public IxmeRa.AddinChecks.LogAnalysis Log;
  /// <summary>
  /// When set, the verdict states that the checks ran against this folder instead of an installed
  /// copy.
  /// </summary>
  public string InstallDirOverride;

  public void Add (Severity severity, string title, string detail = null) {
   Findings.Add(new Finding(severity, title, detail));
  }
  /// <summary>
  /// Entry point for shared check code; converts the severity and keeps the check's code on the
  /// finding.
  /// </summary>
  void ICheckReport.Add (IxmeRa.AddinChecks.CheckSeverity severity, string code, string title, string detail) {
   Findings.Add(new Finding(Map (severity), title, detail) {Code = code});
  }
  /// <summary>
  /// Records the fix in both lists, as the public Fixed does, with the code attached as well.
  /// </summary>
  void ICheckReport.Fixed (string code, string title, string detail) {
   Fixes.Add(title);
   Findings.Add(new Finding(Severity.Fixed, title, detail) {Code = code});
  }
  /// <summary>
  /// Any CheckSeverity without its own case, including values added later, becomes Info.
  /// </summary>
  private static Severity Map (IxmeRa.AddinChecks.CheckSeverity severity) {
   switch (severity) {
    case IxmeRa.AddinChecks.CheckSeverity.Warning: return Severity.Warning;
    case IxmeRa.AddinChecks.CheckSeverity.Error: return Severity.Error;
    case IxmeRa.AddinChecks.CheckSeverity.Fixed: return Severity.Fixed;
    default: return Severity.Info;
   }
  }
  public void Fixed (string title, string detail = null) {
   Fixes.Add(title);
   Findings.Add(new Finding(Severity.Fixed, title, detail));
  }

  /// <summary>
  /// Sections appear in a fixed order: summary, install-folder note, problems, fixes, log summary,
  /// Excel outcome, reference. Any empty section is skipped.
  /// </summary>
  public string BuildVerdict () {
   var sb = new StringBuilder();
   sb.AppendLine("================================================================================");
   sb.AppendLine("VERDICT");
   sb.AppendLine("================================================================================");
   sb.AppendLine(Summarise());
   if (!String.IsNullOrEmpty(InstallDirOverride)) {
    sb.AppendLine();
    sb.AppendLine("These checks ran against " + InstallDirOverride + ", named by the IXMERA_INSTALLDIR");
    sb.AppendLine("environment variable. They did not check an installed copy of Ixmera.");
   }
   sb.AppendLine();
   // Only errors and warnings are listed, in the order they were added; Info and Fixed findings
   // show up only through the summary and the fix list.
   var problems = Findings.FindAll(f => f.Severity == Severity.Error || f.Severity == Severity.Warning);
   if (problems.Count > 0) {
    sb.AppendLine("Problems:");
    foreach (var f in problems) sb.AppendLine($"  [{f.Severity}] {f.Title}");
    sb.AppendLine();
   }
   if (Fixes.Count > 0) {
    sb.AppendLine("Fixes applied:");
    foreach (var fix in Fixes) sb.AppendLine("  - " + fix);
    sb.AppendLine();
   }
   // Log is optional; with no log analysis this line is omitted.
   if (Log != null && !String.IsNullOrEmpty(Log.SummaryLine))
    sb.AppendLine(Log.SummaryLine);
   if (!string.IsNullOrEmpty (ExcelStartedOutcome)) {
    sb.AppendLine();
    sb.AppendLine(ExcelStartedOutcome);
   }
   sb.AppendLine();
   sb.AppendLine("Reference: " + Reference);
   sb.AppendLine("================================================================================");
   return sb.ToString();
  }

  /// <summary>One-paragraph answer for the GUI window.</summary>
  public string Summary {
   // Recomputed on each read, so it reflects findings added since the last read.
   get {
    return Summarise();
   }
  }

  /// <summary>
  /// The first matching rule wins, so the order is a priority. For example, an Error titled "Task
  /// pane ..." outranks a Fixed "LoadBehavior ..." finding, and both outrank any log result.
  /// Matching is a case-insensitive substring test on titles.
  /// </summary>
  private string Summarise () {
   // TitleContains ignores severity, so an Info finding mentioning "No Ixmera install" also
   // triggers this answer.
   if (Has(Severity.Error, "not installed") || TitleContains("No Ixmera install"))
    return "Ixmera does not appear to be installed for this user. Reinstall, then run this tool again.";
   if (TitleContains("bitness"))
    return "Excel and Ixmera are different bitness (32-bit vs 64-bit). Uninstall Ixmera and install the matching edition.";
   if (TitleContains("Office policy") || TitleContains("DisableAllAddins") || TitleContains("kill-bit"))
    return "Office policy is blocking add-ins. Ixmera cannot load until that policy is changed.";
   if (Has(Severity.Error, "Task pane"))
    return "The Ixmera task pane is not registered correctly for the installed version. The Ixmera tab appears, but commands that open a task pane fail. Repair or reinstall Ixmera.";
   if (TitleContains("COM registration") || TitleContains("InprocServer32"))
    return "The Ixmera COM loader is not registered correctly. Repair or reinstall Ixmera.";
   if (TitleContains("Required file"))
    return "Required Ixmera files are missing from the install folder. Repair or reinstall Ixmera.";
   // The fixed-repair rules come after all the configuration errors, so a remaining error is
   // reported before any repair message.
   if (Has(Severity.Fixed, "another build"))
    return "A task pane registration left by another build of Ixmera was removed; Excel had been loading that build instead of the installed one. Restart Excel and try a task pane command again.";
   if (Has(Severity.Fixed, "Disabled"))
    return "Excel had disabled Ixmera after a previous crash. It has been re-enabled. Restart Excel.";
   if (Has(Severity.Fixed, "LoadBehavior"))
    return "Ixmera was not set to load automatically. LoadBehavior has been reset to 3. Restart Excel.";
   if (Has(Severity.Fixed, "user.config") || Has(Severity.Fixed, "saved settings"))
    return "Saved Ixmera settings were reset, because they were damaged or start-up had been failing. A backup is in your temporary folder. Restart Excel and confirm the Ixmera tab appears.";
   // Log outcomes are consulted only after no configuration error or repair has matched.
   if (Log != null && Log.Recovered)
    return "Install looks loadable. Recent Ixmera launches succeeded; earlier log exceptions were from tooling or have since recovered.";
   if (Log != null && Log.RecentFailures > 0 && Log.LastException != null)
    return $"Recent start-up failed with {Log.LastException}. See the last failing session below.";
   if (Log != null && Log.RecentFailures > 0)
    return $"Start-up failed in {Log.RecentFailures} of the last {Log.RecentCount} sessions. See the log analysis below.";
   if (Has(Severity.Warning, "after start-up"))
    return "Ixmera starts, but a command failed while it was being used. Submit this report; the last session that logged an error is shown below.";
   if (Has(Severity.Warning, "settings"))
    return "Saved settings look damaged. Reset them if start-up still fails after a restart.";
   if (Has(Severity.Warning, "licence store"))
    return "The install looks loadable, but no current licence store was found. Ixmera should offer a trial or activation when it starts.";
   if (Has(Severity.Warning, "Licence server"))
    return "Ixmera looks correctly installed, but this computer cannot reach the Ixmera licence server, which activation and Send to support need. Check the firewall or proxy, or e-mail this report instead.";
   // A catch-all for fixes whose titles matched none of the specific rules above.
   if (Fixes.Count > 0)
    return "Problems were found and repaired. Restart Excel and confirm the Ixmera tab appears.";
   // Uses the Excel start-up outcome text when everything else came back clean.
   if (!string.IsNullOrEmpty (ExcelStartedOutcome) && ExcelStartedOutcome.IndexOf("has not", StringComparison.OrdinalIgnoreCase) >= 0)
    return "No configuration problem was found, but Ixmera still did not start. Submit this report.";
   return "No obvious configuration problem. If Ixmera still fails to start, submit this report — the recent log sessions are the most useful part.";
  }

  /// <summary>
  /// True when any finding has exactly this severity and its title contains the fragment, ignoring
  /// case.
  /// </summary>
  private bool Has (Severity severity, string titleFragment) {
   foreach (var f in Findings)
    if (f.Severity==severity && f.Title.IndexOf(titleFragment, StringComparison.OrdinalIgnoreCase)>=0)
     return true;
   return false;
  }
  /// <summary>
  /// Same substring test as Has, but for findings of any severity.
  /// </summary>
  private bool TitleContains (string fragment) {
   foreach (var f in Findings)
    if (f.Title.IndexOf(fragment, StringComparison.OrdinalIgnoreCase)>=0)
     return true;
   return false;
  }
 }
}
