/*
 * Holds a ribbon's definition, its tab controls and the ribbon XML generated from them. BuildXML
 * creates the tab controls on first use through Create, which picks each control class by name and
 * calls its (RibbonSet, parent, definition) constructor, and while writing XML those controls call
 * Set.Create for their children. The finished string is cached in CachedXML, and nothing in this
 * class clears it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using IxmeRa.Excel.Ribbon.Controls;
using IxmeRa.Excel.Utilities;
using IxmeRa.XML;
using Microsoft.Office.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.UI;
using IxmeRa.Excel.Ribbon.Menus;
using IxmeRa.UI.Services;
using IxmeRa.UI.SdkServices.Connections;
using IxmeRa.Excel.Ribbon;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace IxmeRa.Excel.Ribbon
{
	public class RibbonSet
	{
		[Parameter(0)]
		public RibbonDefinition RibbonDefinition;

		[Include]
		public IxmeRa.Excel.Ribbon.Controls.RibbonTabControl[] Tabs;

		[Include]
		public string CachedXML;

		private bool _enabled = true;

		public RibbonSet(RibbonDefinition ribbonDefinition)
		{
			this.RibbonDefinition = ribbonDefinition;
			this.Expression = new ValueExpression(RibbonDefinition.ContextType)
			                  	{
			                  		Name = "context"
			                  	};
		}

		public RibbonSet Initialise()
		{
			// Tabs must already be set, either by BuildXML or by whoever fills the field, and each
			// tab is initialised with no parent.
			foreach (var t in Tabs)
				t.Initialise(null, this);

			return this;
		}

		public void Activate(string id)
		{
			// A tab is only activated when the host's major version is at least 14; otherwise, and
			// also when no tab has the given Id, the call does nothing. Ribbon._ribbon must be set
			// by then.
			if (Application.Instance.MajorVersion >= 14)
			{
				foreach (var til in Tabs)
				{
					if (til.Definition.Id == id)
					{
						Ribbon._ribbon.ActivateTab(til.FormattedId);
						return;
					}
				}
			}
		}

		public bool Enabled
		{
			get
			{
				return _enabled;
			}
			set
			{
				// The whole ribbon is invalidated only on an actual change, so setting the same
				// value again does nothing.
				if (_enabled != value)
				{
					_enabled = value;
					Ribbon.InvalidateAll();
				}
			}
		}

		public string BuildXML()
		{
			if (CachedXML == null)
			{
				System.Diagnostics.Trace.WriteLine("Building Ribbon XML");

				// Tab controls are built only when Tabs is still null, so tabs supplied beforehand
				// are kept.
				if (RibbonDefinition != null && RibbonDefinition.Tabs != null && Tabs == null)
				{
					var tabs = new List<RibbonTabControl>();
					foreach (var rb in RibbonDefinition.Tabs)
					{
						var control = Create(null, rb);
						tabs.Add((RibbonTabControl)control);
						Tabs = tabs.ToArray();
					}
				}

				StringBuilder sb = new StringBuilder();
				foreach (var tab in Tabs)
				{
					// Each tab gets its own XmlWriter over the shared StringBuilder, and leaving
					// out the XML declaration lets the tab fragments follow one another in one
					// string.
					using (var sw = XmlWriter.Create(sb, new XmlWriterSettings() { Indent = true, OmitXmlDeclaration = true }))
						tab.AppendXml(new Ribbon.Builder(sw));
				}

				CachedXML = sb.ToString();
			}

			return CachedXML;
		}


		[Include]
		public Expression Expression { get; set; }


		protected internal RibbonControl Create(RibbonControl parent, XML.RibbonDefinition.RibbonControl rc)
		{
			var cc = GetXMLControlImplementationType(rc);
			var cons = cc.GetConstructor(new Type[] { typeof(RibbonSet), typeof(RibbonControl), rc.GetType() });
			return (RibbonControl)cons.Invoke(new object[] { this, parent, rc });
		}


		internal static Type GetXMLControlImplementationType(XML.RibbonDefinition.RibbonControl xml)
		{
			// For example, a RibbonMenu definition maps to Ribbon.Controls.RibbonMenuControl, so
			// each definition type needs a control class named this way.
			string typeName = "Ribbon.Controls." + xml.GetType().Name + "Control";
			return TypeLookup.Find(typeName);
		}
	}
}
