namespace IxmeRa.Stdlib.W32
{
	/// <summary>
	/// A COM result code: S_OK for success, a negative failure code otherwise.
	/// </summary>
	public enum HRESULT : int
	{
		S_OK = 0,
	}
}
