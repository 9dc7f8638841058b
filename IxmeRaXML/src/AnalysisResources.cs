/*
 * Loads an analysis type's ribbon, UI, string and report definitions from XML strings kept as
 * resources in that type's assembly and named after the type. Each definition is deserialised on
 * first access and then cached. The string table is also linked to the string tables of every base
 * type, which are reached through their static Resources fields, so a lookup falls back up the
 * inheritance chain.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using IxmeRa;
using System.Xml.Serialization;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Analyses;

namespace IxmeRa.XML {

    [DisableTypeLookup]
    public class AnalysisResources {

	/// <summary>
	/// The analysis type whose name and assembly locate every resource read below.
	/// </summary>
	public readonly Type AnalysisType;

	public AnalysisResources(Type type) {
	    AnalysisType = type;
	}

	IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition _ribbon;
	public IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition Ribbon {
	    get {
		// ReadFromDisk returns false, so each definition is deserialised on first use and then
		// reused.
		if (_ribbon == null || ReadFromDisk) {
		    _ribbon = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.LoadXML(
			new XmlTextReader
			    (new StringReader( GetXML("Ribbon") )),
			AnalysisType);
		}
		return _ribbon;
	    }
	}

	IxmeRa.UI.Windows.XML.UIDefinition _ui;
	public IxmeRa.UI.Windows.XML.UIDefinition UI {
	    get {
		if (_ui == null || ReadFromDisk) {
		    _ui = IxmeRa.UI.Windows.XML.UIDefinition.XML.Deserialise(GetXML("UI"));
		}
		return _ui;
	    }
	}

	UI.StringsDefinition _strings;
	public UI.StringsDefinition Strings {
	    get {
		if (_strings == null) {
		    _strings = IxmeRa.XML.UI.StringsDefinition.XML.Deserialise(GetXML("Resources"));

		    //Allow parent analysis to provide strings.
		    Type parent = AnalysisType.BaseType;
		    UI.StringsDefinition child = _strings;
		    // Walks the base types up to object, linking each base type's table as the Parent of
		    // the one below it. Every base type must therefore expose a static Resources field.
		    while (parent != typeof(object))
		    {
			UI.StringsDefinition ps
			    = GetResources(parent).Strings;
			child.Parent = ps;
			child = ps;
			parent = parent.BaseType;
		    }

		}
		return _strings;
	    }
	}

	/// <summary>
	/// Reads the static field named Resources, public or not, from t; GetField returns null when t
	/// has none, and the call then throws.
	/// </summary>
	public static AnalysisResources GetResources(Type t) {
	    return (AnalysisResources)t
		 .GetField("Resources",
			   System.Reflection.BindingFlags.Static
			   | System.Reflection.BindingFlags.Public
			   | System.Reflection.BindingFlags.NonPublic)
			   .GetValue(null);
	}

	ReportDefinition _report;
	public ReportDefinition Report {
	    get {
		if (_report == null || ReadFromDisk) {
		    _report = ReportDefinition.XML.Deserialise(GetXML("Report"));
		    // Block depths are set once, right after deserialising and before the report is handed
		    // out.
		    _report.InitialiseBlockDepths();
		}
		return _report;
	    }
	}

	static bool ReadFromDisk { get { return false; } }
	

	string GetXML(string suffix) {
	    return GetXML(suffix, AnalysisType);
	}

	public static string GetXML(string suffix, Type type) {

	    // For a type named Foo and the suffix UI, the resource name is FooUIXML.
	    string finalResource = type.Name + suffix + "XML";

	    string resource
		= Stdlib.UI.Resources.GetResourceString(type.Assembly, finalResource);

	    // A missing resource fails this assertion, whose message names the resource and the
	    // assembly.
	    Verify.Assert(resource != null, string.Format(
		    "Cannot locate analysis resources for {0} in assembly {1}",
		    finalResource, type.Assembly.FullName));

	    return resource;
	}
    }

    /// <summary>
    /// Fixes the analysis type to the type argument.
    /// </summary>
    public class Resources<T> : AnalysisResources {

	public Resources() : base(typeof(T)) {
	}

    }
}
