// Stand-in for Excel's Office core library (office.dll): Excel can't run here and its interop
// assemblies are not served. The host's list of COM add-ins.
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	public interface COMAddIn
	{
		string Description { get; }
		string ProgId { get; }
		bool Connect { get; set; }
		object Object { get; set; }
	}

	public interface COMAddIns : IEnumerable
	{
		int Count { get; }
		COMAddIn Item(ref object Index);
	}

	/// <summary>A registered COM add-in; Object is what the add-in hands back to the host.</summary>
	public class COMAddInClass : COMAddIn
	{
		public COMAddInClass(string progId, string description, bool connect = true)
		{
			ProgId = progId;
			Description = description;
			Connect = connect;
		}

		public string Description { get; }
		public string ProgId { get; }
		public bool Connect { get; set; }
		public object Object { get; set; }
	}

	/// <summary>The add-ins, indexed from 1 or by ProgID.</summary>
	public class COMAddInsClass : COMAddIns
	{
		public readonly List<COMAddIn> AddIns = new List<COMAddIn>();

		public int Count => AddIns.Count;

		public COMAddIn Item(ref object Index)
		{
			var index = Index;
			if (index is string)
			{
				var found = AddIns.Find(a => a.ProgId == (string)index);
				if (found != null)
					return found;
			}
			else if (index is int && (int)index >= 1 && (int)index <= AddIns.Count)
				return AddIns[(int)index - 1];
			throw new COMException("No COM add-in " + index);
		}

		public IEnumerator GetEnumerator()
		{
			return AddIns.GetEnumerator();
		}
	}
}
