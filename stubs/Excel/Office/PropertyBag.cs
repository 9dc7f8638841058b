// Stand-in for Excel's Office core library (office.dll): Excel can't run here and its interop
// assemblies are not served. Formats, charts and shapes draw nothing; they keep what is set on them
// in a bag like this one and hand it back.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Microsoft.Office.Interop.Excel")]

namespace Microsoft.Office.Core
{
	/// <summary>
	/// Values set through the stand-in's properties, by property name; a property never set reads
	/// its default.
	/// </summary>
	internal class PropertyBag
	{
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		internal T Get<T>(T defaultValue = default(T), [CallerMemberName] string name = null)
		{
			object value;
			return _values.TryGetValue(name, out value) ? (T)value : defaultValue;
		}

		internal void Set<T>(T value, [CallerMemberName] string name = null)
		{
			_values[name] = value;
		}
	}
}
