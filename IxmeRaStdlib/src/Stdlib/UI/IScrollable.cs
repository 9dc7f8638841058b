using System.Drawing;

namespace IxmeRa.Stdlib.UI
{
	/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IScrollable/class'/>
	public interface IScrollable
	{
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IScrollable/Update/method'/>
		void Update();

		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IScrollable/ScrollPosition/method'/>
		Point ScrollPosition { get; set; }
	}
}
