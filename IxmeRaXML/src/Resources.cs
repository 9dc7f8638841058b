/*
 * Loads an analysis type's ribbon, UI, report and string definitions from XML string resources in
 * that type's assembly. Each property parses its XML on first access and caches the result for
 * this instance. Resource names join the type name, a suffix and "XML". Strings also links the
 * string definitions of each base class as parents, reaching each base's Resources object through
 * a static field found by reflection. ReadFromDisk returns false, so cached definitions are
 * reused.
 */
using System;
using System.Reflection;
using System.Xml;
using System.IO;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Analyses;
using IxmeRa.XML.UI;
using IxmeRa.UI.Windows.XML;
using IxmeRa.ExcelAddin.Excel.Ribbon;

namespace IxmeRa.XML
{
    /// <summary>
    /// Resources define the ribbon, UI layout, report, and string resources.
    /// String resources may be inherited from a parent analysis.
    /// </summary>
    [DisableTypeLookup]
    public class Resources 
    {
        public readonly Type AnalysisType;
        /// <summary>
        /// The type fixes both the assembly that is searched and the prefix of each resource name.
        /// </summary>
        public Resources(Type type)
        {
            AnalysisType = type;
        }

        private RibbonDefinition _ribbon;
        /// <summary>
        /// The XML ribbon definition.
        /// </summary>
        public RibbonDefinition Ribbon
        {
            get
            {
                if (_ribbon == null || ReadFromDisk)
                {
                    _ribbon = RibbonDefinition.LoadXML(new XmlTextReader(new StringReader(GetXML("Ribbon"))), AnalysisType);
                }
                return _ribbon;
            }
        }

        private UIDefinition _ui;
        /// <summary>
        /// The XML UI resources.
        /// </summary>
        public UIDefinition UI
        {
            get
            {
                if (_ui == null || ReadFromDisk) 
                {
                    _ui = UIDefinition.XML.Deserialise(GetXML("UI"));
                }
                return _ui;
            }
        }

        private StringsDefinition _strings;
        /// <summary>
        /// The string resources that define what strings are used.
        /// </summary>
        public StringsDefinition Strings
        {
            get
            {
                if (_strings == null)
                {
                    _strings = StringsDefinition.XML.Deserialise(GetXML("Resources"));
                    StringsDefinition s = _strings;
                    // Walks the base classes up to, but not including, object. For C : B : A the
                    // chain becomes C strings, then B strings, then A strings, with s tracking the
                    // newest link.
                    for (Type baseClass = AnalysisType.BaseType; baseClass != typeof(object); baseClass = baseClass.BaseType)
                    {
                        var strings = GetResources(baseClass).Strings;
                        s.Parent = strings;
                        s = strings;
                    }
                }
                return _strings;
            }
        }

        public static Resources GetResources(Type t)
        {
            // Looks up a static field named Resources, public or not, and GetValue(null) reads it
            // without an instance. If the type lacks the field, GetField returns null and this
            // call throws.
            return (Resources)t.GetField("Resources", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public).GetValue(null);
        }

        private ReportDefinition _report;
        public ReportDefinition Report
        {
            get
            {
                if (_report == null || ReadFromDisk)
                {
                    _report = ReportDefinition.XML.Deserialise(GetXML("Report"));
                    // Runs once on each freshly parsed report, before it is cached and returned.
                    _report.InitialiseBlockDepths();
                }
                return _report;
            }
        }

        static bool ReadFromDisk
        {
            get
            {
                return false;
            }
        }

        private string GetXML(string suffix)
        {
            return GetXML(suffix, AnalysisType);
        }

        public static string GetXML(string suffix, Type type)
        {
            Assembly assembly = type.Assembly;
            // For a type named Regression and the suffix Ribbon, this gives RegressionRibbonXML.
            string resourceName = type.Name + suffix + "XML";
            string s = Stdlib.UI.Resources.GetResourceString(assembly, resourceName);
            Verify.Assert(s != null, string.Format("Cannot locate analysis resources for {0} in assembly {1}", resourceName, assembly.FullName));
            return s;
        }
    }
}
