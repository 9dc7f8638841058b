namespace IxmeRa.Stdlib.Debugging
{
	///<include file='../IxmeRa-CodeDoc.xml' path='doc/voidmethod/class'/>
	public delegate void voidmethod();
}
