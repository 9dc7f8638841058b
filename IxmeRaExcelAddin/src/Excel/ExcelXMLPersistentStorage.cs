#region Namespaces

using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Text;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.ExcelAddin.Excel
{

/// <summary>
/// Provides a storage medium by storing the data in a custom worksheet property.
/// Can be used to store a large amount of data, so the storage is transparent to the user.
/// </summary>
/// <seealso cref="XMLPersistentStorage"/>
public class ExcelXMLPersistentStorage : XMLPersistentStorage
{
    /// <summary>
    /// Creates.
    /// </summary>
    /// <param name="propertyName" pcdata="true">
    /// The name of the custom property to hold the storage.
    /// </param>
    /// <param name="stored" pcdata="true">
    /// The persistent storage that provides the source or the destination of the storage
    /// </param>
    /// <param name="isRestoring" pcdata="true">
    /// Whether the storage is being restored
    /// </param>
    protected internal ExcelXMLPersistentStorage(bool isRestoring, string propertyName, PersistentStorage stored)
        : base(isRestoring, stored)
    {
        _propertyName = propertyName;
    }

    /// <summary>
    /// Gets the worksheet holding the storage.
    /// </summary>
    public Worksheet Worksheet
    {
        get;
        private set;
    }

    // Helper for creating unique names for any ranges

    public string AllocateUniqueName(string leafName)
    {
        string uniqueName;
        Verify.Assert(!Worksheet.IsNull);
        do
        {
            uniqueName = String.Format("{0}_{1}_{2}", _propertyName, leafName, rnd.Next());
        }
        while (_persistentRanges.Find(nr => nr.Name == uniqueName) != null);
        // Reserves the name with no range yet. It is only written to the sheet if AddNamedRange
        // later gives it a range.
        _persistentRanges.Add(new NamedRange { Name = uniqueName });
        return uniqueName;
    }

    public void AddNamedRange(string name, Range rg)
    {
        Verify.Assert(!Worksheet.IsNull);
        // The name must first have been reserved by AllocateUniqueName or GetName. Otherwise Find
        // returns null and this line throws.
        _persistentRanges.Find(nr => nr.Name == name).Range = rg;
    }

    public Name GetName(string name)
    {
        Verify.Assert(!Worksheet.IsNull);
        Name rname = Worksheet.Names[name];
        if (!rname.IsNull)
        {
            // Re-registers an existing sheet name while restoring. This lets the same name be
            // reserved again and passed to AddNamedRange, so Flush can recreate it.
            _persistentRanges.Add(new NamedRange { Name = name });
        }
        return rname;
    }

    public static string AllocateUniquePropertyName(Worksheet worksheet, string leafName)
    {
        string uniqueName;
        CustomProperty prop;
        do
        {
            uniqueName = String.Format("{0}_{1}", leafName, rnd.Next());
            prop = worksheet.GetCustomProperty(uniqueName);
        }
        while (!prop.IsNull);
        return uniqueName;
    }

    class NamedRange
    {
        public string Name;
        public Range Range;
    }

    public static Random rnd = new Random();

    static readonly string[] _persistentLeafnames = { "range", "dataset", "report" };

    static void DeleteNamesFromWorksheet(Worksheet worksheet, string _propertyName)
    {
        // delete all sheet names related to the persistent data
        foreach (Name name in worksheet.Names)
        {
            string unscopedName = name.UnscopedName;
            foreach (string persistentLeafname in _persistentLeafnames)
            {
                // This is a prefix test on "{property}_{leaf}", so names for a property whose name
                // starts with this one's plus "_range" (and so on) are removed too.
                if (unscopedName.StartsWith(_propertyName + "_" + persistentLeafname))
                {
                    name.Delete();
                    break;
                }
            }
        }
    }

    #region PersistentStorage Methods

    /// <summary>
    /// Flushes the storage. This must be called after the storage has been written, when using the
    /// the storage to create persistent data, otherwise changes will potentially be lost.
    /// </summary>
    public override void Flush()
    {
        base.Flush();
        // Only a storage that is writing saves. A restoring storage, or one already flushed, does
        // nothing, because _streamContents is cleared below.
        if (_streamContents != null && !IsRestoring)
        {
            // this saves the text in the custom property, and delete any unreferenced named ranges.

            string streamContents = _streamContents.ToString();

            Trace.WriteLine("\n\nXML stream\n" + streamContents + "\n\n");

            if (!Worksheet.IsNull)
            {
                Worksheet.AddCustomProperty(_propertyName, streamContents);
                // Every sheet name for this property with a persistent leaf prefix is removed
                // before re-adding. Any name not given a range again during this write is dropped.
                DeleteNamesFromWorksheet(Worksheet, _propertyName);
                foreach (NamedRange named in _persistentRanges)
                {
                    if (named.Range != null)
                    {
                        Worksheet.Names.Add(named.Name, named.Range);
                    }
                }
            }

            // Keeps the saved XML readable after _streamContents is cleared, so a second Flush
            // writes nothing.
            StreamContents = streamContents;
            _streamContents = null;
        }
    }
    #endregion

    #region Static Methods

    public string StreamContents { get; private set; }

    public static ExcelXMLPersistentStorage Open(Worksheet worksheet, string propertyName, string _strRootName, 
        bool throwOnVersionError = true)
    {
        CustomProperty prop = worksheet.GetCustomProperty(propertyName);
        if (!prop.IsNull)
        {
            // Returns null when the property is absent. Callers must treat null as "no saved
            // data".
            return Open(worksheet, propertyName, _strRootName, prop.Value, throwOnVersionError);
        }
        else
        {
            return null;
        }
    }

    public static System.Diagnostics.TraceSwitch xmlSwitch = new System.Diagnostics.TraceSwitch("XML", "Ixmera");

    public static ExcelXMLPersistentStorage Open(Worksheet worksheet, string propertyName, string _strRootName, string value, 
        bool throwOnVersionError = true)
    {
        Trace.WriteLine("Persistent data " + value);

        // The contents are copied into _streamContents even when restoring. Flush ignores them
        // because IsRestoring is true.
        ExcelXMLPersistentStorage storage = new ExcelXMLPersistentStorage(true, propertyName, null) 
        {
            Worksheet = worksheet, _streamContents = new StringBuilder(value)
        };

        storage.InitialiseReadFromStream(new StringReader(value), _strRootName);

        // Data written by a version older than the minimum is rejected. It either throws or
        // returns null, as chosen by throwOnVersionError.
        if (storage.PersistentVersion < IxmeRa.Stdlib.ApplicationBase.MinPersistVersion)
        {
            if (throwOnVersionError)
            {
                throw new PersistenceException(String.Format(IxmeRa.ExcelAddin.Properties.Resources.PersistentVersionTooOld, 
                    IxmeRa.Stdlib.ApplicationBase.ProductName, storage.DescribeApplication()));
            }

            return null;
        }

        return storage;
    }

    public static ExcelXMLPersistentStorage Create(Worksheet worksheet, string propertyName, string _strRootName, 
        int _version)
    {
        return Create(worksheet, propertyName, _strRootName, _version, null);
    }

    public static ExcelXMLPersistentStorage Create(Worksheet worksheet, string propertyName, string _strRootName, 
        int _version, PersistentStorage stored)
    {
        ExcelXMLPersistentStorage storage = new ExcelXMLPersistentStorage(false, propertyName, stored) 
        {
            Worksheet = worksheet, _streamContents = new StringBuilder()
        };

        // The writer appends straight into _streamContents, so Flush sees everything written so
        // far.
        storage.InitialiseCreateStream(new StringWriter(storage._streamContents), _strRootName, _version);

        return storage;
    }

    public static void Remove(Worksheet worksheet, string propertyName)
    {
        worksheet.DeleteCustomProperty(propertyName);
        // Removes the property and its sheet names together, so no orphaned ranges are left
        // behind.
        DeleteNamesFromWorksheet(worksheet, propertyName);
    }
    #endregion

    #region Private

    readonly List<NamedRange> _persistentRanges = new List<NamedRange>();
    readonly string _propertyName;
    protected StringBuilder _streamContents;
    #endregion
}

}
