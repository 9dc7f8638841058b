using IxmeRa.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;
using IxmeRa.XML;
using Microsoft.Office.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Xml;

namespace IxmeRa.Excel.Ribbon
{
	public static class Ribbon
	{
		/// <summary>
		/// Set from outside; until it is set, invalidation requests are ignored.
		/// </summary>
		public static IRibbonUI _ribbon { get; set; }
		private static readonly Dictionary<int, RibbonControl> _idControlMap = new Dictionary<int, RibbonControl>(512);
		internal static int _nextId = 0;

		public static Bitmap LoadImage(String image)
		{
			Bitmap img = Resources.GetImage(Assembly.GetCallingAssembly(), image);
			Verify.Assert(img != null);
			return img;
		}

		/// <summary>
		/// Finds the clicked control and executes its action, running the
		/// actions of parents that execute for child actions first.
		/// </summary>
		/// <param name="control">the clicked ribbon control</param>
		/// <param name="controlChild">the child control the action came from</param>
		public static void DespatchOnAction(IRibbonControl control, RibbonControl controlChild)
		{
			RibbonControl rc = FindControl(control.Id);
			ExecuteActionIncludingParentActions(controlChild, rc, 0);
		}

		/// <summary>
		/// Recurses up to the root first, so ancestor actions run before the clicked control's.
		/// Every ancestor must be visible and enabled or an exception is thrown; an ancestor's
		/// action runs only if ExecuteForChildActions is set, and a false result stops all later
		/// actions.
		/// </summary>
		private static bool ExecuteActionIncludingParentActions(RibbonControl controlChild, RibbonControl rc, int level)
		{
			if (!rc.IsVisible || !rc.IsEnabled)
				throw new ApplicationUserException("You cannot use this command at the moment.");

			bool result = true;

			if (rc.Parent != null)
				result = ExecuteActionIncludingParentActions(controlChild, rc.Parent, level + 1);

			if (level == 0 || rc.ExecuteForChildActions)
				result = result && rc.OnAction(controlChild);

			return result;
		}

		/// <summary>
		/// Executes the dynamic state for getVisible
		/// </summary>
		/// <param name="control">control for the clicked control</param>
		public static bool GetVisible(IRibbonControl control)
		{
			RibbonControl rc = FindControl(control.Id);
			return rc.IsVisible;
		}

		/// <summary>
		/// Executes the dynamic state for getEnabled
		/// </summary>
		/// <param name="control">control for the clicked control</param>
		public static bool GetEnabled(IRibbonControl control)
		{
			RibbonControl rc = FindControl(control.Id);
			return rc.IsEnabled;
		}

		/// <summary>
		/// Executes the dynamic state for getPressed
		/// </summary>
		/// <param name="control">control for the clicked control</param>
		public static bool GetState(IRibbonControl control)
		{
			RibbonControl rc = FindControl(control.Id);
			return rc.State;
		}

		/// <summary>
		/// Registers the control under the next free id and returns that id
		/// </summary>
		internal static int RegisterControl(RibbonControl control)
		{
			// Ids start at 1 and are never reused; adding the same id twice throws.
			int n = ++_nextId;
			RegisterControl(control, n);
			return n;
		}

		internal static void RegisterControl(RibbonControl control, int id)
		{
			_idControlMap.Add(id, control);
		}


		public static RibbonControl FindControl(string Id)
		{
			// Control ids have a two-character prefix before the number, so "xx12" maps to control
			// 12; an id that is unknown or not numeric throws.
			string v = Id.Substring(2);
			int n = int.Parse(v);

			return _idControlMap[n];
		}

		public static void Invalidate(RibbonControl control)
		{
			if (_ribbon != null)
				_ribbon.InvalidateControl(control.FormattedId);
		}

		public static void InvalidateAll()
		{
			if (_ribbon != null)
				_ribbon.Invalidate();
		}


		public class Builder
		{
			private readonly XmlWriter _xmlWriter;
			public Builder(XmlWriter xmlWriter)
			{
				this._xmlWriter = xmlWriter;
			}

			public void OpenTag(string strTag)
			{
				this._xmlWriter.WriteStartElement(strTag);
			}

			/// <summary>
			/// Null or empty values write no attribute, so optional definition fields can be passed
			/// unconditionally.
			/// </summary>
			public void AppendAttribute(string strID, string strValue)
			{
				if (!String.IsNullOrEmpty(strValue))
					_xmlWriter.WriteAttributeString(strID, strValue);
			}

			public void AppendAttribute(string strID, FormattedStringDefinition fs)
			{
				if (fs != null)
				{
					var formattedString = fs.ToString();
					if (!String.IsNullOrEmpty(formattedString))
						_xmlWriter.WriteAttributeString(strID, formattedString);
				}
			}

			public void CloseTag()
			{
				this._xmlWriter.WriteEndElement();
			}
		}
	}


}
