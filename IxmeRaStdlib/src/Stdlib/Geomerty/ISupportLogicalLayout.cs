namespace IxmeRa.Stdlib.Geomerty
{
	/// <include file='../IxmeRa-CodeDoc.xml' path='doc/ISupportLogicalLayout/class'/>
	public interface ISupportLogicalLayout
    {
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/ISupportLogicalLayout/LogicalBounds/method'/>
		System.Drawing.RectangleF LogicalBounds { get; set; }
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/ISupportLogicalLayout/IsVisible/method'/>
		bool IsVisible { get; }
    }
}
