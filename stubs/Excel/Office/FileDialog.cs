// Stand-in for Excel's Office core library (office.dll): Excel can't run here and its interop
// assemblies are not served. There is no one to answer a dialog here, so Show reports it was
// cancelled.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
	public interface FileDialog
	{
		string InitialFileName { get; set; }
		string Title { get; set; }
		FileDialogSelectedItems SelectedItems { get; }
		int Show();
	}

	public interface FileDialogSelectedItems : IEnumerable
	{
	}

	/// <summary>A file dialog that is never shown: Show returns 0 (cancelled) and nothing is selected.</summary>
	public class FileDialogClass : FileDialog, FileDialogSelectedItems
	{
		readonly List<string> _selected = new List<string>();

		public FileDialogClass(MsoFileDialogType type)
		{
			DialogType = type;
		}

		public MsoFileDialogType DialogType { get; }
		public string InitialFileName { get; set; } = "";
		public string Title { get; set; } = "";
		public FileDialogSelectedItems SelectedItems => this;

		public int Show()
		{
			_selected.Clear();
			return 0;
		}

		public IEnumerator GetEnumerator()
		{
			return _selected.GetEnumerator();
		}
	}
}
