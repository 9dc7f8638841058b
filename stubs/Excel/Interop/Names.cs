// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. Defined names: workbook-level or
// sheet-level, referring to ranges (which follow rows and columns inserted or deleted) or to a
// constant.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
	public interface Names : IEnumerable
	{
		Name Add(object Name = null, object RefersTo = null, object Visible = null, object MacroType = null, object ShortcutKey = null,
			object Category = null, object NameLocal = null, object RefersToLocal = null, object CategoryLocal = null,
			object RefersToR1C1 = null, object RefersToR1C1Local = null);
	}

	public interface Name
	{
		string Name { get; }
		object RefersTo { get; set; }
		string Value { get; set; }
		bool Visible { get; set; }
		Range RefersToRange { get; }
		void Delete();
	}

	/// <summary>The names of a workbook (all of them) or of a sheet (those scoped to it).</summary>
	class NamesClass : Names
	{
		readonly WorkbookClass _book;
		readonly WorksheetClass _scope;
		readonly List<NameClass> _all;

		internal NamesClass(WorkbookClass book, WorksheetClass scope)
		{
			_book = book;
			_scope = scope;
			_all = scope == null ? new List<NameClass>() : book.NameList._all;
		}

		IEnumerable<NameClass> InScope => _scope == null ? _all : _all.Where(n => n.Scope == _scope);

		public IEnumerator GetEnumerator()
		{
			_book.CheckOpen();
			return InScope.ToList().GetEnumerator();
		}

		public Name Add(object Name = null, object RefersTo = null, object Visible = null, object MacroType = null, object ShortcutKey = null,
			object Category = null, object NameLocal = null, object RefersToLocal = null, object CategoryLocal = null,
			object RefersToR1C1 = null, object RefersToR1C1Local = null)
		{
			_book.CheckOpen();
			var local = (string)Name;
			var bang = local.LastIndexOf('!');
			var scope = _scope;
			if (bang >= 0)
			{
				scope = _book.SheetList.FirstOrDefault(s => References.SheetPrefix(s, false) == local.Substring(0, bang + 1) || s.Name == local.Substring(0, bang));
				local = local.Substring(bang + 1);
			}
			if (!IsValidName(local))
				throw StandIn.Error("'" + local + "' is not a valid name.");
			var name = _all.FirstOrDefault(n => n.Scope == scope && string.Equals(n.LocalName, local, StringComparison.OrdinalIgnoreCase));
			if (name == null)
				_all.Add(name = new NameClass(this, scope, local));
			name.RefersTo = RefersTo;
			name.Visible = StandIn.Arg(Visible, true);
			_book.Changed();
			return name;
		}

		static bool IsValidName(string name)
		{
			return name.Length > 0 && (char.IsLetter(name[0]) || name[0] == '_' || name[0] == '\\')
				&& name.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '\\')
				&& References.ParseArea(name) == null;
		}

		internal WorkbookClass Book => _book;

		internal void Remove(NameClass name)
		{
			_all.Remove(name);
			_book.Changed();
		}

		/// <summary>The range a name gives when used on a sheet: the sheet's own name first, then the workbook's.</summary>
		internal RangeClass Lookup(string name, WorksheetClass on)
		{
			var found = _all.FirstOrDefault(n => n.Scope == on && string.Equals(n.LocalName, name, StringComparison.OrdinalIgnoreCase))
				?? _all.FirstOrDefault(n => n.Scope == null && string.Equals(n.LocalName, name, StringComparison.OrdinalIgnoreCase));
			return found?.Reference;
		}

		internal void SheetShifted(WorksheetClass sheet, bool rows, int at, int count, Area span)
		{
			foreach (var name in _all.Where(n => n.Reference != null && n.Reference.Sheet == sheet))
			{
				var areas = name.Reference.AreaList.Select(a => WorksheetClass.ShiftArea(a, rows, at, count, span)).ToList();
				if (areas.Any(a => a == null))
					name.RefersTo = "=" + Formulas.ErrorText(Formulas.Ref);
				else
					name.Reference = new RangeClass(sheet, areas.Select(a => a.Value).ToArray());
			}
		}

		internal void SheetDeleted(WorksheetClass sheet)
		{
			_all.RemoveAll(n => n.Scope == sheet);
			foreach (var name in _all.Where(n => n.Reference != null && n.Reference.Sheet == sheet))
				name.RefersTo = "=" + Formulas.ErrorText(Formulas.Ref);
		}
	}

	class NameClass : Name
	{
		readonly NamesClass _names;
		string _formula;
		bool _visible = true;
		bool _deleted;

		internal NameClass(NamesClass names, WorksheetClass scope, string localName)
		{
			_names = names;
			Scope = scope;
			LocalName = localName;
		}

		internal readonly WorksheetClass Scope;
		internal readonly string LocalName;

		/// <summary>The range referred to, or null when the name holds a formula or constant.</summary>
		internal RangeClass Reference;

		void CheckAlive()
		{
			_names.Book.CheckOpen();
			if (_deleted)
				throw StandIn.Error("The name has been deleted.");
		}

		public string Name
		{
			get
			{
				CheckAlive();
				return Scope == null ? LocalName : References.SheetPrefix(Scope, false) + LocalName;
			}
		}

		/// <summary>
		/// "=Sheet1!$A$1:$B$3" for a range. Set from a Range, from a formula ("=..."; a reference is
		/// resolved on the name's sheet, else the active one), or from a constant, which becomes a
		/// formula giving it (text in quotes).
		/// </summary>
		public object RefersTo
		{
			get
			{
				CheckAlive();
				if (Reference == null)
					return _formula;
				var prefix = References.SheetPrefix(Reference.Sheet, false);
				return "=" + string.Join(",", Reference.AreaList.Select(a => prefix + References.Format(a, true, true)));
			}
			set
			{
				CheckAlive();
				Reference = value as RangeClass;
				_formula = null;
				if (Reference != null)
					return;
				var text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
				double number;
				if (text.StartsWith("="))
				{
					Formulas.Parse(text.Substring(1));
					var on = Scope ?? _names.Book.ActiveWorksheet ?? _names.Book.SheetList[0];
					Reference = References.TryResolve(on, text.Substring(1).Trim());
					_formula = Reference == null ? text : null;
				}
				else if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					_formula = "=" + text;
				else
					_formula = "=\"" + text.Replace("\"", "\"\"") + "\"";
				_names.Book.Changed();
			}
		}

		public string Value
		{
			get { return (string)RefersTo; }
			set { RefersTo = value; }
		}

		public bool Visible
		{
			get { CheckAlive(); return _visible; }
			set { CheckAlive(); _visible = value; }
		}

		public Range RefersToRange
		{
			get
			{
				CheckAlive();
				if (Reference == null)
					throw StandIn.Error("The name '" + LocalName + "' does not refer to a range.");
				Reference.Sheet.CheckAlive();
				return Reference;
			}
		}

		public void Delete()
		{
			CheckAlive();
			_names.Remove(this);
			_deleted = true;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
