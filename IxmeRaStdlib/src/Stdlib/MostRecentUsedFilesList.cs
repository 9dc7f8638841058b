/*
 * Keeps file paths in order of use, oldest first internally and newest first through
 * MostRecentFiles. Add moves an existing path to the newest end, matching case-insensitively, and
 * Changed fires on each alteration. Files holds the list as one string separated by '|' for XML,
 * because the enumerable is excluded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Stdlib
{
  public class MostRecentUsedFilesList
  {
    /// <summary>
    /// The default cap is 50; the folder constructor lifts it to int.MaxValue.
    /// </summary>
    readonly int cMaxMostRecentUsedFiles = 50;
    List<FileReference> alMostRecentFiles = new List<FileReference>();

    public MostRecentUsedFilesList()
    {
    }

    public MostRecentUsedFilesList(string strFolder, string strFilter)
    {
      cMaxMostRecentUsedFiles = int.MaxValue;
      // Paths are added in the reverse of GetFiles order, so the first one returned ends up
      // newest.
      foreach (string strPath in Directory.GetFiles(strFolder, strFilter).Reverse())
      {
        Add(strPath);
      }
    }

    public event EventHandler Changed;
    protected void OnChanged(EventArgs e)
    {
      if (Changed != null)
        Changed(this, e);
    }

    public int Count
    {
      get { return alMostRecentFiles.Count; }
    }

    public void Add(string strPath)
    {
      // Removing first keeps each path only once; Changed can fire twice, once from Remove and
      // once below.
      Remove(strPath);

      // When the list is full, the oldest entry, at index 0, is dropped.
      if (Count >= cMaxMostRecentUsedFiles)
        alMostRecentFiles.RemoveAt(0);

      alMostRecentFiles.Add(new FileReference(strPath));

      OnChanged(EventArgs.Empty);
    }

    public bool Contains(string strPath)
    {
      return alMostRecentFiles.Find(i => String.Compare(i.Pathname, strPath, true) == 0) != null;
    }

    public bool Remove(string strPath)
    {
      FileReference fileref = alMostRecentFiles.Find(i => String.Compare(i.Pathname, strPath, true) == 0);
      if (fileref != null)
      {
        alMostRecentFiles.Remove(fileref);

        OnChanged(EventArgs.Empty);

        return true;
      }

      return false;
    }

    public void Clear()
    {
      alMostRecentFiles.Clear();

      OnChanged(EventArgs.Empty);
    }

    [XmlIgnore]
    public IEnumerable<FileReference> MostRecentFiles
    {
      get
      {
        for (int i = alMostRecentFiles.Count - 1; i >= 0; --i)
          yield return alMostRecentFiles[i];
      }
    }

    public string Files
    {
      get
      {
        return alMostRecentFiles.MakeList(fr => fr.Pathname, "|");
      }

      // Pieces are added in string order, which matches the oldest-first order the getter
      // produces, so a round trip keeps the order; empty pieces are skipped.
      set
      {
        Clear();

        foreach (string str in value.Split('|'))
        {
          string strTrimmed = str.Trim();

          if (!string.IsNullOrEmpty(strTrimmed))
          {
            Add(strTrimmed);
          }
        }
      }
    }
  }
}
