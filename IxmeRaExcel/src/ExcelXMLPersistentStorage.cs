/*
 * Stores an XML persistence stream for a worksheet as a custom property, together with worksheet
 * names that point at ranges. Create makes a writing storage buffered in a StringBuilder, while
 * Open wraps an existing property's text in a restoring storage. While writing, callers reserve
 * names with AllocateUniqueName and attach ranges with AddNamedRange. Flush then saves the text,
 * deletes names prefixed by the property name and an underscore, and re-adds the tracked names
 * that have ranges. Remove deletes both the property and those prefixed names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using IxmeRa.Stdlib;
using IxmeRa.XML;


namespace IxmeRa.Excel
{
    public class ExcelXMLPersistentStorage : Persistence.XMLPersistentStorage
    {
        /// <summary>
        /// Shared by every instance and both name allocators; uniqueness comes from the retry
        /// loops, not from the generator.
        /// </summary>
        public static Random rnd = new Random();

        /// <summary>
        /// Also the prefix of every worksheet name this storage creates, which is how Flush and
        /// Remove find them again.
        /// </summary>
        private readonly string _propertyName;

        protected internal ExcelXMLPersistentStorage(bool isRestoring, string propertyName, Persistence.PersistentStorage stored)
            : base(isRestoring, stored)
        {
            _propertyName = propertyName;
        }

        public Worksheet Worksheet { get; private set; }

        private class NamedRange
        {
            public string Name;
            public Range Range;
        }

        /// <summary>
        /// Entries whose Range is still null are kept but skipped when Flush re-creates names.
        /// </summary>
        private readonly List<NamedRange> _persistentRanges = new List<NamedRange>();

        /// <summary>
        /// Creates a unique name for this worksheet to be used as ref to the range
        /// </summary>
        public string AllocateUniqueName(string leafName)
        {
            Verify.Assert(!Worksheet.IsNull);

            string name;

            do
            {
                // For example, property "Cfg" and leaf "Src" give something like "Cfg_Src_12345";
                // the loop retries only against names already reserved in this instance.
                name = string.Format("{0}_{1}_{2}", _propertyName, leafName, rnd.Next());
            } while (_persistentRanges.Find(nr => nr.Name == name) != null);

            // Reserved without a range; AddNamedRange fills it in later.
            _persistentRanges.Add(new NamedRange { Name = name});

            return name;
        }

        public void AddNamedRange(string name, Range rg)
        {
            Verify.Assert(!Worksheet.IsNull);

            // The name must already be in the list, from AllocateUniqueName or GetName.
            _persistentRanges.Find(nr => nr.Name == name).Range = rg;
        }
        
        public Name GetName(string name)
        {
            Verify.Assert(!Worksheet.IsNull);

            var nm = Worksheet.Names[name];

            // The entry is registered with no range, and Flush re-creates it only if AddNamedRange
            // later gives it one.
            if (!nm.IsNull)
            {
                _persistentRanges.Add(new NamedRange {Name = name});
            }

            return nm;
        }
        
        /// <summary>
        /// Creates a unique name for the properties
        /// </summary>
        public static string AllocateUniquePropertyName(Worksheet worksheet, string leafName)
        {
            string name;
            CustomProperty prop;

            do
            {
                name = string.Format("{0}_{1}", leafName, rnd.Next());
                // Collisions are checked against the worksheet's existing custom properties rather
                // than against any list kept here.
                prop = worksheet.GetCustomProperty(name);
            } while (!prop.IsNull);

            return name;
        }

        private static void DeleteNamesFromWorksheet(Worksheet worksheet, string _propertyName)
        {
            foreach (Name name in worksheet.Names)
            {
                if (name.UnscopedName.StartsWith(_propertyName + "_"))
                {
                    name.Delete();
                }
            }
        }

        public override void  Flush()
        {
 	        base.Flush();

            // Only a writing storage has a buffer, and it is cleared at the end, so a second Flush
            // or a restoring storage writes nothing.
            if (_streamContents!=null && !IsRestoring)
            {
                var contents = _streamContents.ToString();

                UsageLog.Instance().RecordEvent("Excel", "Persistence", "Store", contents);

                if (!Worksheet.IsNull)
                {
                    Worksheet.AddCustomProperty(_propertyName, contents);
                    // Old prefixed names are removed before the current set is added, so names
                    // from an earlier save do not linger.
                    DeleteNamesFromWorksheet(Worksheet, _propertyName);

                    foreach (var nr in _persistentRanges)
                    {
                        if (nr.Range!=null) Worksheet.Names.Add(nr.Name, nr.Range);
                    }
                }

                // Keeps the saved text readable after the buffer is released.
                StreamContents = contents;
                _streamContents = null;
            }
        }

        public string StreamContents { get; private set; }

        protected StringBuilder _streamContents;     

        public static ExcelXMLPersistentStorage Open(Worksheet worksheet, string propertyName, string _strRootName)
        {
            CustomProperty p = worksheet.GetCustomProperty(propertyName);

            if (!p.IsNull)
            {
                var contents = p.Value;

                UsageLog.Instance().RecordEvent("Excel", "Persistence", "Restore", contents);

                // A restoring storage never gets a buffer, so its Flush does not write back to the
                // worksheet.
                ExcelXMLPersistentStorage storage = new ExcelXMLPersistentStorage(true, propertyName, null);
                storage.Worksheet = worksheet;
                storage.InitialiseReadFromStream(new StringReader(contents), _strRootName);

                return storage;
            }

            return null;
        }

        public static ExcelXMLPersistentStorage Create(Worksheet worksheet, string propertyName, string _strRootName, int _version)
        {
            return Create(worksheet, propertyName, _strRootName, _version, null);
        }

        public static ExcelXMLPersistentStorage Create(Worksheet worksheet, string propertyName, string _strRootName, int _version, Persistence.PersistentStorage stored)
        {
            ExcelXMLPersistentStorage storage = new ExcelXMLPersistentStorage(false, propertyName, stored);
            storage.Worksheet = worksheet;
            // The buffer must exist before InitialiseCreateStream, because the StringWriter writes
            // into it and Flush later reads it.
            storage._streamContents = new StringBuilder();

            storage.InitialiseCreateStream(new StringWriter(storage._streamContents), _strRootName, _version);

            return storage;
        }

        public static void Remove(Worksheet worksheet, string propertyName)
        {
            worksheet.DeleteCustomProperty(propertyName);
            // Static, so stored data can be cleared without opening a storage instance.
            DeleteNamesFromWorksheet(worksheet, propertyName);
        }
    }
}
