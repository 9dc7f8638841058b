// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. Workbooks: new ones, CSV files opened
// and saved, their sheets, names and activation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
	public interface Workbooks : IEnumerable
	{
		int Count { get; }
		Workbook this[object Index] { get; }
		Workbook Add(object Template = null);
		Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
			object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
			object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null);
	}

	public interface _Workbook
	{
		string Name { get; }
		string FullName { get; }
		string Path { get; }
		bool Saved { get; set; }
		bool ReadOnly { get; }
		bool MultiUserEditing { get; }
		bool ProtectStructure { get; }
		bool ProtectWindows { get; }
		XlFileFormat FileFormat { get; }
		XlDisplayDrawingObjects DisplayDrawingObjects { get; set; }
		Sheets Sheets { get; }
		Sheets Worksheets { get; }
		object ActiveSheet { get; }
		Names Names { get; }
		IconSets IconSets { get; }
		void Activate();
		void Save();
		void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
			object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
			object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null);
		void SaveCopyAs(object Filename = null);
		void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
	}

	public interface Workbook : _Workbook
	{
	}

	/// <summary>The sheets of a workbook (all of them are worksheets in the stand-in).</summary>
	public interface Sheets : IEnumerable
	{
		int Count { get; }
		object this[object Index] { get; }
		object Add(object Before = null, object After = null, object Count = null, object Type = null);
	}

	public interface IconSets
	{
		IconSet this[object Index] { get; }
	}

	public interface IconSet
	{
		int ID { get; }
		Icon this[object Index] { get; }
	}

	public interface Icon
	{
		int Index { get; }
		IconSet Parent { get; }
	}

	class WorkbooksClass : Workbooks
	{
		readonly ApplicationClass _application;
		readonly List<WorkbookClass> _books = new List<WorkbookClass>();
		int _nextBook = 1;

		public WorkbooksClass(ApplicationClass application)
		{
			_application = application;
			WindowList = new WindowsClass(this);
		}

		internal readonly WindowsClass WindowList;
		internal WorkbookClass Active { get; private set; }
		internal IList<WorkbookClass> Books => _books;

		public int Count => _books.Count;

		public Workbook this[object Index]
		{
			get
			{
				if (Index is string)
				{
					var found = _books.FirstOrDefault(b => string.Equals(b.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
					if (found == null)
						throw StandIn.Error("No open workbook " + Index);
					return found;
				}
				var i = Convert.ToInt32(Index);
				if (i < 1 || i > _books.Count)
					throw StandIn.Error("No workbook " + i);
				return _books[i - 1];
			}
		}

		public Workbook Add(object Template = null)
		{
			// Template is ignored and each new book starts with one sheet named from the counter,
			// unlike Excel, which builds the book from the given template file or sheet type and
			// otherwise gives it as many sheets as SheetsInNewWorkbook.
			var book = new WorkbookClass(_application, "Book" + _nextBook++, "", XlFileFormat.xlWorkbookDefault);
			book.AddSheet(null);
			_books.Add(book);
			_application.Raise("NewWorkbook", book);
			Activate(book);
			return book;
		}

		/// <summary>
		/// Opens a file as CSV text (the one format the stand-in reads and writes): one sheet named
		/// after the file, values as Excel reads them.
		/// </summary>
		public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
			object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
			object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
		{
			// Of the options, only ReadOnly and Local are read here; Password, Format, Delimiter,
			// UpdateLinks and the rest are ignored, whereas Excel applies them.
			var fullName = System.IO.Path.GetFullPath(Filename);
			var open = _books.FirstOrDefault(b => string.Equals(b.FullName, fullName, StringComparison.OrdinalIgnoreCase));
			if (open != null)
			{
				Activate(open);
				return open;
			}
			if (!File.Exists(fullName))
				throw StandIn.Error("'" + Filename + "' could not be found.");
			var book = new WorkbookClass(_application, System.IO.Path.GetFileName(fullName), System.IO.Path.GetDirectoryName(fullName), XlFileFormat.xlCSV)
			{
				IsReadOnly = StandIn.Arg(ReadOnly, false),
			};
			// Any file is taken as CSV text, and a file holding a NUL character is refused, unlike
			// Excel, which also opens its own workbook formats such as .xlsx.
			var text = File.ReadAllText(fullName);
			if (text.IndexOf('\0') >= 0)
				throw StandIn.Error("'" + Filename + "' is not a CSV file.");
			var sheetName = System.IO.Path.GetFileNameWithoutExtension(fullName);
			var sheet = book.AddSheet(null, sheetName.Length > 31 ? sheetName.Substring(0, 31) : sheetName);
			// Local changes only the culture used for numbers and dates, and the separator stays a
			// comma, whereas Excel with Local set to true also takes the list separator from the
			// regional settings.
			Csv.Read(sheet, text, StandIn.Arg(Local, false) ? CultureInfo.CurrentCulture : CultureInfo.InvariantCulture);
			book.Saved = true;
			_books.Add(book);
			_application.Raise("WorkbookOpen", book);
			Activate(book);
			return book;
		}

		/// <summary>Makes the book the active one, raising the deactivate and activate events.</summary>
		internal void Activate(WorkbookClass book)
		{
			if (Active == book)
				return;
			var previous = Active;
			if (previous != null)
			{
				_application.Raise("WorkbookDeactivate", previous);
				_application.Raise("WindowDeactivate", previous, previous.Window);
			}
			Active = book;
			_application.Raise("WorkbookActivate", book);
			_application.Raise("WindowActivate", book, book.Window);
		}

		internal void Remove(WorkbookClass book)
		{
			var wasActive = Active == book;
			if (wasActive)
			{
				_application.Raise("WorkbookDeactivate", book);
				_application.Raise("WindowDeactivate", book, book.Window);
				Active = null;
			}
			_books.Remove(book);
			if (wasActive && _books.Count > 0)
				Activate(_books[_books.Count - 1]);
		}

		public IEnumerator GetEnumerator()
		{
			return _books.ToList().GetEnumerator();
		}
	}

	class WorkbookClass : Workbook, Sheets
	{
		readonly List<WorksheetClass> _sheets = new List<WorksheetClass>();
		int _nextSheet = 1;
		bool _closed;

		internal WorkbookClass(ApplicationClass application, string name, string path, XlFileFormat format)
		{
			Application = application;
			_name = name;
			_path = path;
			_format = format;
			NameList = new NamesClass(this, null);
			Window = new WindowClass(this);
		}

		internal readonly ApplicationClass Application;
		internal readonly NamesClass NameList;
		internal readonly WindowClass Window;
		internal bool IsReadOnly;
		internal IList<WorksheetClass> SheetList => _sheets;
		internal WorksheetClass ActiveWorksheet { get; private set; }
		internal bool IsClosed => _closed;

		string _name, _path;
		XlFileFormat _format;
		bool _saved = true;

		internal void CheckOpen()
		{
			if (_closed)
				throw StandIn.Error("The workbook has been closed.");
		}

		WorkbooksClass Books => (WorkbooksClass)Application.Workbooks;

		public string Name { get { CheckOpen(); return _name; } }
		public string FullName { get { CheckOpen(); return _path.Length == 0 ? _name : System.IO.Path.Combine(_path, _name); } }
		public string Path { get { CheckOpen(); return _path; } }
		public bool Saved { get { CheckOpen(); return _saved; } set { CheckOpen(); _saved = value; } }
		public bool ReadOnly { get { CheckOpen(); return IsReadOnly; } }
		/// <summary>
		/// MultiUserEditing, ProtectStructure and ProtectWindows are fixed at false in this stub,
		/// while Excel reports sharing and workbook protection through them.
		/// </summary>
		public bool MultiUserEditing { get { CheckOpen(); return false; } }
		public bool ProtectStructure { get { CheckOpen(); return false; } }
		public bool ProtectWindows { get { CheckOpen(); return false; } }
		public XlFileFormat FileFormat { get { CheckOpen(); return _format; } }
		public XlDisplayDrawingObjects DisplayDrawingObjects { get; set; } = XlDisplayDrawingObjects.xlDisplayShapes;
		public Sheets Sheets { get { CheckOpen(); return this; } }
		public Sheets Worksheets { get { CheckOpen(); return this; } }
		public object ActiveSheet { get { CheckOpen(); return ActiveWorksheet; } }
		public Names Names { get { CheckOpen(); return NameList; } }
		public IconSets IconSets { get; } = new IconSetsClass();

		public void Activate()
		{
			CheckOpen();
			Books.Activate(this);
		}

		// Sheets

		int Sheets.Count { get { CheckOpen(); return _sheets.Count; } }

		object Sheets.this[object Index]
		{
			get
			{
				CheckOpen();
				if (Index is string)
				{
					var found = _sheets.FirstOrDefault(s => string.Equals(s.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
					if (found == null)
						throw StandIn.Error("No sheet " + Index);
					return found;
				}
				var i = Convert.ToInt32(Index);
				if (i < 1 || i > _sheets.Count)
					throw StandIn.Error("No sheet " + i);
				return _sheets[i - 1];
			}
		}

		object Sheets.Add(object Before, object After, object Count, object Type)
		{
			CheckOpen();
			WorksheetClass added = null;
			// Type is ignored, so only worksheets are added, unlike Excel, where it can also add
			// chart sheets.
			for (int i = 0, n = StandIn.Arg(Count, 1); i < n; i++)
			{
				int position;
				if (!StandIn.IsMissing(Before))
					position = _sheets.IndexOf((WorksheetClass)Before);
				else if (!StandIn.IsMissing(After))
					position = _sheets.IndexOf((WorksheetClass)After) + 1;
				else
					position = ActiveWorksheet == null ? _sheets.Count : _sheets.IndexOf(ActiveWorksheet);
				added = AddSheet(position);
				Application.Raise("WorkbookNewSheet", this, added);
				added.Activate();
			}
			return added;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			CheckOpen();
			return _sheets.ToList().GetEnumerator();
		}

		internal WorksheetClass AddSheet(int? position, string name = null)
		{
			while (name == null)
			{
				name = "Sheet" + _nextSheet++;
				if (_sheets.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)))
					name = null;
			}
			var sheet = new WorksheetClass(this, name);
			_sheets.Insert(position ?? _sheets.Count, sheet);
			if (ActiveWorksheet == null)
				ActiveWorksheet = sheet;
			_saved = false;
			return sheet;
		}

		/// <summary>Makes the sheet active, raising the sheet deactivate and activate events.</summary>
		internal void ActivateSheet(WorksheetClass sheet)
		{
			Activate();
			if (ActiveWorksheet == sheet)
				return;
			var previous = ActiveWorksheet;
			if (previous != null)
			{
				previous.Events.Fire("Deactivate");
				Application.Raise("SheetDeactivate", previous);
			}
			ActiveWorksheet = sheet;
			sheet.Events.Fire("Activate");
			Application.Raise("SheetActivate", sheet);
		}

		internal void RemoveSheet(WorksheetClass sheet)
		{
			if (_sheets.Count == 1)
				throw StandIn.Error("A workbook must contain at least one visible worksheet.");
			var index = _sheets.IndexOf(sheet);
			if (ActiveWorksheet == sheet)
				ActivateSheet(_sheets[index == 0 ? 1 : index - 1]);
			_sheets.Remove(sheet);
			NameList.SheetDeleted(sheet);
			_saved = false;
		}

		internal void Changed()
		{
			_saved = false;
		}

		public void Save()
		{
			CheckOpen();
			if (_path.Length == 0)
			{
				SaveAs(System.IO.Path.Combine(DefaultFolder, _name + ".csv"));
				return;
			}
			if (Cancelled(false))
				return;
			Write(FullName);
			_saved = true;
			Application.Raise("WorkbookAfterSave", this, true);
		}

		static string DefaultFolder
		{
			get
			{
				var documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
				return documents.Length > 0 ? documents : Environment.CurrentDirectory;
			}
		}

		bool Cancelled(bool saveAsUI)
		{
			return (bool)Application.Raise("WorkbookBeforeSave", this, saveAsUI, false)[2];
		}

		public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
			object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
			object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
		{
			CheckOpen();
			if (Cancelled(false))
				return;
			var fullName = System.IO.Path.GetFullPath(StandIn.IsMissing(Filename) ? FullName : (string)Filename);
			Write(fullName);
			_name = System.IO.Path.GetFileName(fullName);
			_path = System.IO.Path.GetDirectoryName(fullName);
			_format = StandIn.IsMissing(FileFormat)
				? (fullName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase) ? XlFileFormat.xlCSV : XlFileFormat.xlWorkbookDefault)
				: (XlFileFormat)Convert.ToInt32(FileFormat);
			_saved = true;
			Application.Raise("WorkbookAfterSave", this, true);
		}

		public void SaveCopyAs(object Filename = null)
		{
			CheckOpen();
			Write(System.IO.Path.GetFullPath((string)Filename));
		}

		/// <summary>The stand-in writes one format only: the active sheet as CSV text, whatever the file's name.</summary>
		void Write(string fullName)
		{
			File.WriteAllText(fullName, Csv.Write(ActiveWorksheet), Encoding.UTF8);
		}

		public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
		{
			CheckOpen();
			if ((bool)Application.Raise("WorkbookBeforeClose", this, false)[1])
				return;
			// A missing SaveChanges closes the book without saving here, whereas Excel asks the
			// user first when the book has unsaved changes.
			if (StandIn.Arg(SaveChanges, false))
			{
				if (StandIn.IsMissing(Filename))
					Save();
				else
					SaveAs(Filename);
			}
			Books.Remove(this);
			_closed = true;
		}

		public override string ToString()
		{
			return _name;
		}
	}

	class IconSetsClass : IconSets
	{
		public IconSet this[object Index] => new IconSetClass(Convert.ToInt32(Index));

		class IconSetClass : IconSet
		{
			public IconSetClass(int id)
			{
				ID = id;
			}

			public int ID { get; }
			public Icon this[object Index] => new IconClass(this, Convert.ToInt32(Index));
		}

		class IconClass : Icon
		{
			public IconClass(IconSet parent, int index)
			{
				Parent = parent;
				Index = index;
			}

			public int Index { get; }
			public IconSet Parent { get; }
		}
	}

	/// <summary>
	/// CSV as Excel reads and writes it: comma separated, quotes doubled inside quoted fields; a field
	/// is read as if typed into its cell, and the used range is written as its cells display.
	/// </summary>
	static class Csv
	{
		internal static void Read(WorksheetClass sheet, string text, CultureInfo culture)
		{
			int row = 1, column = 1, i = 0;
			var field = new StringBuilder();
			bool any = false;
			Action put = () =>
			{
				if (field.Length > 0)
					sheet.SetInput(row, column, field.ToString(), culture);
				field.Clear();
			};
			while (i < text.Length)
			{
				var ch = text[i++];
				any = true;
				if (ch == '"' && field.Length == 0)
				{
					while (i < text.Length)
					{
						ch = text[i++];
						if (ch == '"')
						{
							if (i < text.Length && text[i] == '"')
								i++;
							else
								break;
						}
						field.Append(ch);
					}
				}
				else if (ch == ',')
				{
					put();
					column++;
				}
				else if (ch == '\r' || ch == '\n')
				{
					if (ch == '\r' && i < text.Length && text[i] == '\n')
						i++;
					put();
					row++;
					column = 1;
					any = false;
				}
				else
					field.Append(ch);
			}
			if (any)
				put();
		}

		internal static string Write(WorksheetClass sheet)
		{
			var text = new StringBuilder();
			var used = sheet.UsedArea;
			for (int r = used.R1; r <= used.R2; r++)
			{
				for (int c = used.C1; c <= used.C2; c++)
				{
					if (c > used.C1)
						text.Append(',');
					var s = sheet.GetText(r, c);
					if (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
						s = "\"" + s.Replace("\"", "\"\"") + "\"";
					text.Append(s);
				}
				text.Append("\r\n");
			}
			return text.ToString();
		}
	}
}
