/*
 * Turns a ribbon definition into a tree of control objects, writes that tree out as ribbon XML,
 * and answers the ribbon's callbacks. BuildXML creates the tab controls from the definition by
 * reflection when Tabs is not already set, then caches the XML. Controls are stored under integer
 * ids, and callbacks map their string id back to a control through FindControl. Pending flags on
 * each control and on the whole set stop repeated invalidation requests until the ribbon reads the
 * state again.
 */
using System.Collections.Generic;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.UI;
using Microsoft.Office.Core;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using MessageBox = System.Windows.Forms.MessageBox;

namespace IxmeRa.ExcelAddin.Excel.Ribbon
{
	using System.Diagnostics;
	using System.IO;
	using System.Reflection;
	using Stdlib;
	using System;
	using System.Text;
	using System.Xml;
	using Stdlib.Collections;
	using Stdlib.Testing;

	public class RibbonSet
	{
		public class Builder
		{
			readonly XmlWriter _xmlWriter;

			public Builder(XmlWriter xmlWriter)
			{
				_xmlWriter = xmlWriter;
			}

			public void OpenTag(string strTag)
			{
				_xmlWriter.WriteStartElement(strTag);
			}

			/// <summary>
			/// Null or empty values are dropped, so no empty attribute is ever written.
			/// </summary>
			public void AppendAttribute(string strID, string strValue)
			{
				if (!string.IsNullOrEmpty(strValue))
				{
					_xmlWriter.WriteAttributeString(strID, strValue);
				}
			}

			public void AppendAttribute(string strID, FormattedStringDefinition fs)
			{
				if (fs != null)
				{
					var strValue = fs.ToString();
					if (!string.IsNullOrEmpty(strValue))
					{
						_xmlWriter.WriteAttributeString(strID, strValue);
					}
				}
			}

			public void CloseTag()
			{
				_xmlWriter.WriteEndElement();
			}
		}

		[Parameter(0)]
		public RibbonDefinition RibbonDefinition;

		[Include]
		public RibbonTabControl[] Tabs;

		[Include]
		public string CachedXML;

		[Include]
		public Expression Expression { get; set; }

		bool _invalidateAllPending;

		private readonly Dictionary<int, RibbonControl> _idControlMap = new Dictionary<int, RibbonControl>(512);
		static int _nextId;

		internal Hashset<string> Images = new Hashset<string>();

		public RibbonSet(RibbonDefinition ribbonDefinition)
		{
			RibbonDefinition = ribbonDefinition;
			Expression = new ValueExpression(RibbonDefinition.ContextType)
			{
				Name = "context"
			};
		}

		public RibbonSet Initialise()
		{
			foreach (var t in Tabs)
				t.Initialise(null, this);
			return this;
		}

		public IRibbonUI Ribbon { get; set; }

		bool _enabled = true;

		// handlers called by Ribbon

		public void DespatchOnAction(IRibbonControl control, RibbonControl controlChild)
		{
			var rcInvoke = FindControl(control.Id);

			ExecuteActionIncludingParentActions(controlChild, rcInvoke, rcInvoke, 0);
		}

		/// <summary>
		/// Recursion reaches the root first, so ancestors act before the child. Ancestors act only
		/// when ExecuteForChildActions is set, and once any action returns false, later ones are
		/// skipped. Example: with grandparent (set), parent (not set) and button, the grandparent
		/// runs, the parent is skipped, and the button runs only if the grandparent succeeded.
		/// </summary>
		private static bool ExecuteActionIncludingParentActions(RibbonControl controlChild, RibbonControl rc, RibbonControl rcInvoke, int level)
		{
			var result = true; // action success?
			object parameter = null;
			if (rc.Parent != null)
				result = ExecuteActionIncludingParentActions(controlChild, rc.Parent, rcInvoke, level + 1);
			if (level == 0 || rc.ExecuteForChildActions)
				result = result && rc.OnAction(controlChild, rcInvoke, ref parameter);
			return result;
		}

		public bool GetVisible(IRibbonControl control)
		{
			return ClearInvalidateFlag(control).IsVisible;
		}

		public bool GetEnabled(IRibbonControl control)
		{
			return ClearInvalidateFlag(control).IsEnabled;
		}

		public bool GetState(IRibbonControl control)
		{
			return ClearInvalidateFlag(control).State;
		}

		/// <summary>
		/// Clearing both flags here lets a later Invalidate or InvalidateAll send a new request
		/// once the ribbon has queried this control.
		/// </summary>
		private RibbonControl ClearInvalidateFlag(IRibbonControl control)
		{
			var getControl = FindControl(control.Id);
			getControl._invalidatePending = false;
			_invalidateAllPending = false;
			return getControl;
		}

		#region Dynamic name

		/// <summary>
		/// Registers a ribbon control (usually automatically, if knowing the id is not required)
		/// </summary>
		internal int RegisterControl(RibbonControl control, int id = 0)
		{
			// An id of zero means assign one automatically. The counter is static, so automatic
			// ids are unique across every RibbonSet; a duplicate explicit id makes Add throw.
			if (id == 0)
				id = ++_nextId;
			_idControlMap.Add(id, control);
			return id;
		}

		public RibbonControl FindControl(string Id)
		{
			// The first two characters of the callback id are dropped and the rest is parsed as
			// the registered number, so "xx42" finds control 42. A non-numeric remainder or an
			// unregistered id throws.
			var id = int.Parse(Id.Substring(2));
			return FindControl(id);
		}

		public RibbonControl FindControl(int id)
		{
			return _idControlMap[id];
		}

		public void Invalidate(RibbonControl control)
		{
			// Nothing is sent while the ribbon is not attached, while a full invalidation is
			// pending, or while this control already awaits a refresh.
			if (!_invalidateAllPending && !control._invalidatePending && Ribbon != null)
			{
				control._invalidatePending = true;
				Ribbon.InvalidateControl(control.FormattedId);
			}
		}

		public void InvalidateAll()
		{
			if (!_invalidateAllPending && Ribbon != null)
			{
				_invalidateAllPending = true;
				Ribbon.Invalidate();
			}
		}

		public void Activate(string id)
		{
			// Before major version 14 this does nothing. It also does nothing when no tab has the
			// given id.
			if (Application.Instance.MajorVersion < 14)
				return;

			foreach (var tab in Tabs)
				if (tab.Definition.Id == id)
				{
					Ribbon.ActivateTab(tab.FormattedId);
					return;
				}
		}

		public bool Enabled
		{
			get { return _enabled; }
			set
			{
				// The ribbon is asked to refresh only when the value actually changes.
				if (_enabled != value)
				{
					_enabled = value;
					InvalidateAll();
				}
			}
		}

		#endregion

		public string BuildXML()
		{
			if (CachedXML == null)
			{
				Trace.WriteLine("Building Ribbon XML");

				// Tab controls are built from the definition only if Tabs was not already
				// supplied, for example by restored state.
				if (RibbonDefinition != null && RibbonDefinition.Tabs != null && Tabs == null)
				{
					var ltabs = new List<RibbonTabControl>();
					foreach (var tab in RibbonDefinition.Tabs)
					{
						var tabc = (RibbonTabControl) Create(null, tab);
						ltabs.Add(tabc);
						Tabs = ltabs.ToArray();
					}
				}

				var strBuilder = new StringBuilder();

				// Each tab gets its own writer on the shared builder, and the XML declaration is
				// left out so the fragments can be joined.
				foreach (var t in Tabs)
					using (var xw = XmlWriter.Create(strBuilder, new XmlWriterSettings {Indent = true, OmitXmlDeclaration = true}))
						t.AppendXml(new Builder(xw));

				CachedXML = strBuilder.ToString();
			}
			return CachedXML;
		}

		/// <summary>
		/// Returns C# source text for a dictionary initializer that maps each image id to its
		/// resource property. A "Monoline" variant, when one exists, is listed before the main
		/// entry.
		/// </summary>
		public string GetImageListCode()
		{
			var sb = new StringBuilder();
			sb.Append("return new Dictionary<string, object>(){");
			foreach (var id in Images)
			{
				Assembly assembly, assemblyMonoline;
				object resource = Resources.FindResource(id, out assembly);
				if (resource == null)
					MessageBox.Show(id);
				Verify.Assert(resource != null);

				object resourceMonoline = Resources.FindResource(id + "Monoline", out assemblyMonoline);
				if (resourceMonoline != null)
				{
					var resourcePathMonoline = String.Format("{0}.Properties.Resources.{1}Monoline", assemblyMonoline.GetName().Name, id);
					sb.Append(string.Format("{{\"{0}Monoline\", {1}}},\n", id, resourcePathMonoline));
				}

				var resourcePath = String.Format("{0}.Properties.Resources.{1}", assembly.GetName().Name, id);
				sb.Append(string.Format("{{\"{0}\", {1}}},\n", id, resourcePath));
			}
			sb.Append("};");

			return sb.ToString();
		}

		internal protected RibbonControl Create(RibbonControl parent, RibbonDefinition.RibbonControl rc)
		{
			// The implementation type must have a constructor taking (RibbonSet, RibbonControl,
			// the definition's exact type).
			var constructorInfo = GetXMLControlImplementationType(rc).GetConstructor(new[] {typeof (RibbonSet), typeof (RibbonControl), rc.GetType()});
			return (RibbonControl) constructorInfo.Invoke(new object[] {this, parent, rc});
		}

		internal static Type GetXMLControlImplementationType(RibbonDefinition.RibbonControl xml)
		{
			// The type name is the definition class name plus "Control"; a definition class named
			// Button resolves "Excel.Ribbon.Controls.ButtonControl".
			return TypeLookup.Find("Excel.Ribbon.Controls." + xml.GetType().Name + "Control");
		}
	}
}
