/*
 * Static file-system helpers: access-control objects that grant the Everyone account full control,
 * deletion that swallows errors, creation of empty files with unique names, resolution of relative
 * names against an assembly's location, drive-type lookup, and conversion of mapped paths to UNC
 * form through mpr.dll. The temp-file creators leave an empty file on disk and return its path.
 * DeleteFileAndDirectory removes such a file, and its folder too if that folder is then empty.
 */
using IxmeRa.Stdlib.W32;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;

namespace IxmeRa.Stdlib
{
  public static class FileHelpers
  {
    /// <summary>
    /// Returns a FileSecurity that is tied to no file; the caller must apply it to a file before
    /// its single allow rule has any effect.
    /// </summary>
    public static FileSecurity GetEveryoneFileSecurity()
    {
      FileSecurity fileSecurity = new FileSecurity();
      fileSecurity.AddAccessRule(new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, AccessControlType.Allow));

      return fileSecurity;
    }

    public static DirectorySecurity GetEveryoneDirectorySecurity()
    {
      DirectorySecurity directorySecurity = new DirectorySecurity();
      directorySecurity.AddAccessRule(new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, AccessControlType.Allow));

      return directorySecurity;
    }

    /// <summary>
    /// Deletes the file first. Directory.Delete without the recursive flag fails on a non-empty
    /// folder, and that failure is swallowed, so the folder is removed only when nothing else is in
    /// it.
    /// </summary>
    [DebuggerStepThrough]
    public static void DeleteFileAndDirectory(string strPath)
    {
      if (string.IsNullOrEmpty(strPath)) return;

      DeleteFile(strPath);

      try
      {
        Directory.Delete(Path.GetDirectoryName(strPath));
      }
      catch
      {
        // Silence.
      }
    }

    [DebuggerStepThrough]
    public static void DeleteFile(string strPath)
    {
      // Null or empty paths return at once. Any exception from File.Delete is swallowed.
      if (string.IsNullOrEmpty(strPath)) return;

      try
      {
        File.Delete(strPath);
      }
      catch
      {
        // Silence.
      }
    }

    /// <summary>
    /// Makes a folder with a random name under the temp path and creates an empty file with the
    /// given leaf name inside it.
    /// </summary>
    public static string GetTempFileNameInDirectory(string strLeafname)
    {
      string strFolder = Path.GetTempPath();

      string strPath = "";
      // Loops until a create succeeds; a failure to create the file in a fresh folder, such as an
      // invalid leaf name, removes that folder and is raised.
      while (true)
      {
        var strRandom = Path.GetRandomFileName();
        string strFolderRandom = Path.Combine(strFolder, strRandom);
        bool bCreated = false;

        try
        {
          Directory.CreateDirectory(strFolderRandom);
          bCreated = true;

          strPath = Path.Combine(strFolderRandom, strLeafname);
          // The using disposes the stream at once, leaving an empty closed file, and break runs
          // after that disposal.
          using (File.Create(strPath)) break;
        }
        catch
        {
          if (bCreated)
          {
            try
            {
              Directory.Delete(strFolderRandom);
            }
            catch
            {
              // Silence.
            }
            throw;
          }
          // Just loop round again until success.
        }
      }

      return strPath;
    }

    /// <summary>
    /// Unlike the method above, no folder is made; the directory must already exist and be
    /// writable or this throws.
    /// </summary>
    public static string GetTempFileName(string strDirectory, string strExtension)
    {
      string strPath;
      while (true)
      {
        // GetRandomFileName yields a random name with an extension, which is swapped for
        // strExtension; a null extension drops it.
        strPath = Path.Combine(strDirectory, Path.ChangeExtension(Path.GetRandomFileName(), strExtension));

        try
        {
          using (File.Create(strPath)) break;
        }
        catch
        {
          // Retries only when the failed path exists, which is treated as a name clash; any other
          // failure, such as a missing directory, is rethrown.
          if (!File.Exists(strPath)) throw;
          // Just loop round again until success.
        }
      }

      return strPath;
    }

    public static string MakePathname(string strFilenameResults)
    {
      return MakePathname(strFilenameResults, null, Assembly.GetCallingAssembly());
    }

    public static string MakePathname(string strFilenameResults, string strDotExtension)
    {
      return MakePathname(strFilenameResults, strDotExtension, Assembly.GetCallingAssembly());
    }

    /// <summary>
    /// Rooted names go straight to GetFullPath. Relative ones are appended to the part of
    /// asmScope's location that comes before its bin\Debug or bin\Release folder, with the x64
    /// forms checked first. For example, C:\p\App\bin\x64\Debug\App.dll with data\r.txt gives
    /// C:\p\App\data\r.txt.
    /// </summary>
    public static string MakePathname(string strFilenameResults, string strDotExtension, Assembly asmScope)
    {
      string strPathname = strFilenameResults;
      if (!Path.IsPathRooted(strPathname))
      {
        int nBinX64Debug = IndexOfRunPath(asmScope, @"bin\x64\Debug\", @"bin\Debug\");
        if (nBinX64Debug < 0)
        {
          nBinX64Debug = IndexOfRunPath(asmScope, @"bin\x64\Release\", @"bin\Release\");
        }

        // With no Debug or Release folder, as in an installed copy, relative names resolve against
        // the assembly's own folder.
        if (nBinX64Debug < 0) nBinX64Debug = asmScope.Location.Length - Path.GetFileName(asmScope.Location).Length;
        strPathname = asmScope.Location.Substring(0, nBinX64Debug) + strFilenameResults;

        // The extension is added only to relative names, and only when the name does not already
        // end with it in lower case.
        if (!string.IsNullOrEmpty(strDotExtension) && !strPathname.EndsWith(strDotExtension.ToLower()))
        {
          strPathname += strDotExtension;
        }
      }

      return System.IO.Path.GetFullPath(strPathname);
    }

    /// <summary>
    /// Returns the index where the run folder begins in the location, trying the x64 form before
    /// the plain one, or -1 when neither appears; the match is case-sensitive.
    /// </summary>
    private static int IndexOfRunPath(Assembly asmScope, string binX64Debug, string binDebug)
    {
      int nBin = asmScope.Location.IndexOf(binX64Debug);

      if (nBin < 0)
      {
        nBin = asmScope.Location.IndexOf(binDebug);
      }

      return nBin;
    }

    public static string MakePathnameAlongsideCaller(string strFilename)
    {
      return MakePathnameAlongside(strFilename, Assembly.GetCallingAssembly());
    }

    public static string MakePathnameAlongside(string strFilename, Assembly asmScope)
    {
      return Path.Combine(Path.GetDirectoryName(asmScope.Location), strFilename);
    }

    /// <summary>
    /// Cuts the path to its root before the native call. For \\srv\sh\x it finds the backslash
    /// after the server and then the one after the share, giving \\srv\sh\. C:\dir\f gives C:\. The
    /// native result is cast to DriveType.
    /// </summary>
    public static DriveType GetDriveType(string str)
    {
      if (str.StartsWith(@"\\"))
      {
        str = str.Substring(0, str.IndexOf('\\', str.IndexOf('\\', 2) + 1) + 1);
      }
      else
      {
        str = str.Substring(0, str.IndexOf('\\') + 1);
      }

      return (DriveType) Kernel.GetDriveType(str);
    }

    /// <summary>
    /// The first call gets only a buffer the size of the struct, so it reports ERROR_MORE_DATA and
    /// puts the needed size in nBufferSize. The second call fills an unmanaged buffer of that size.
    /// On any other result the input is returned unchanged.
    /// </summary>
    public static string ToUNC(string str)
    {
      NativeMethods.UNIVERSAL_NAME_INFO info = new NativeMethods.UNIVERSAL_NAME_INFO();

      int nBufferSize = Marshal.SizeOf(info);
      if (NativeMethods.WNetGetUniversalName(str, NativeMethods.InfoLevel.UniversalName, ref info, ref nBufferSize) == NativeMethods.ERROR_MORE_DATA)
      {
        IntPtr pBuffer =  Marshal.AllocHGlobal(nBufferSize);
        try
        {
          if (NativeMethods.WNetGetUniversalName(str, NativeMethods.InfoLevel.UniversalName, pBuffer, ref nBufferSize) == 0)
          {
            // The struct's string points into pBuffer, so it is copied out here, before the
            // finally block frees that buffer.
            str = ((NativeMethods.UNIVERSAL_NAME_INFO)(Marshal.PtrToStructure(pBuffer, typeof(NativeMethods.UNIVERSAL_NAME_INFO)))).lpUniversalName;
          }
        }
        finally
        {
          Marshal.FreeHGlobal(pBuffer);
        }
      }
      return str;
    }

    internal class NativeMethods
    {
      public const int ERROR_MORE_DATA = 234;

      public enum InfoLevel
      {
        UniversalName = 1,
        RemoteName = 2
      }

      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
      public struct UNIVERSAL_NAME_INFO
      {
        [MarshalAs(UnmanagedType.LPTStr)]
        public string lpUniversalName;
      }

      [DllImport("mpr.dll", CharSet = CharSet.Auto)]
      public static extern int WNetGetUniversalName(string lpLocalPath, InfoLevel dwInfoLevel, ref UNIVERSAL_NAME_INFO lpBuffer, ref int lpBufferSize);

      [DllImport("mpr.dll", CharSet = CharSet.Auto)]
      public static extern int WNetGetUniversalName(string lpLocalPath, InfoLevel dwInfoLevel, IntPtr lpBuffer, ref int lpBufferSize);
    }
  }
}
