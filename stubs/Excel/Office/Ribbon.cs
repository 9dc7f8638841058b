// Stand-in for Excel's Office core library (office.dll): Excel can't run here and its interop
// assemblies are not served. The ribbon is not drawn; RibbonUIClass records what the add-in asks of it.
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
	/// <summary>Implemented by an add-in that supplies ribbon XML.</summary>
	public interface IRibbonExtensibility
	{
		string GetCustomUI(string RibbonID);
	}

	/// <summary>The control a ribbon callback is made for.</summary>
	public interface IRibbonControl
	{
		string Id { get; }
	}

	/// <summary>Handed to the add-in's onLoad callback.</summary>
	public interface IRibbonUI
	{
		void Invalidate();
		void InvalidateControl(string ControlID);
		void ActivateTab(string ControlID);
	}

	/// <summary>A control of the ribbon, as the host passes it to a callback.</summary>
	public class RibbonControlClass : IRibbonControl
	{
		public RibbonControlClass(string id)
		{
			Id = id;
		}

		public string Id { get; }
	}

	/// <summary>
	/// Nothing is drawn: the ribbon keeps which controls were invalidated (until the host reads
	/// them again) and which tab is active.
	/// </summary>
	public class RibbonUIClass : IRibbonUI
	{
		public readonly HashSet<string> InvalidatedControls = new HashSet<string>();
		public bool InvalidatedAll;
		public string ActiveTab;

		public void Invalidate()
		{
			InvalidatedAll = true;
		}

		public void InvalidateControl(string ControlID)
		{
			InvalidatedControls.Add(ControlID);
		}

		public void ActivateTab(string ControlID)
		{
			ActiveTab = ControlID;
		}
	}
}
