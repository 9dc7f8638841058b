namespace IxmeRa.Stdlib.GDI
{
	/// <include file='../IxmeRa-CodeDoc.xml' path='doc/HeaderState/class'/>
	public enum HeaderState
    {
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/HeaderState/Nomral/field'/>
		Normal,
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/HeaderState/Pressed/field'/>
		Pressed,
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/HeaderState/Hot/field'/>
		Hot
    }
}
