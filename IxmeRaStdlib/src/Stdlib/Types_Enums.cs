using System;

namespace IxmeRa.Stdlib
{
	///<include file='../IxmeRa-CodeDoc.xml' path='doc/GetDyanmicMemberValueDelegate/class'/>
	public delegate Object GetDyanmicMemberValueDelegate(Object value, DynamicMemberExpression expression);

	/// <include file='../IxmeRa-CodeDoc.xml' path='doc/ICustomFormat/class'/>
	public interface ICustomFormat
	{
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/ICustomFormat/ICustomFormat.ToString/method'/>
		string ToString(Format fmt);
	}

	/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/class"/>
	public enum SimpleFormat
	{
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/None/field"/>
		None = 0,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/General/field"/>
		General,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/Date/field"/>
		Date,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/Time/field"/>
		Time,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DateTime/field"/>
		DateTime,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/Proportion/field"/>
		Proportion,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/Variable/field"/>
		Variable,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/VariablePlus1DP/field"/>
		VariablePlus1DP,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/VariablePlus2DP/field"/>
		VariablePlus2DP,

		// fixed sig fig formats - min count 1 = {Start... + 1}
		// fixed dp formats - min count 0 = {Start... + count + 10}
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/StartFixedFormats/field"/>
		StartFixedFormats,




		// significant figures formats
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/SF1/field"/>
		SF1,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/SF2/field"/>
		SF2,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/SF3/field"/>
		SF3,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/SF4/field"/>
		SF4,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/SF5/field"/>
		SF5,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/SF6/field"/>
		SF6,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/SF7/field"/>
		SF7,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/SF8/field"/>
		SF8,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/SF9/field"/>
		SF9,




		// decimal place formats
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP0/field"/>
		DP0,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP1/field"/>
		DP1,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP2/field"/>
		DP2,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP3/field"/>
		DP3,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP4/field"/>
		DP4,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP5/field"/>
		DP5,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP6/field"/>
		DP6,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP7/field"/>
		DP7,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP8/field"/>
		DP8,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP9/field"/>
		DP9,

		// percent sig fig formats
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentSF1/field"/>
		PercentSF1,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentSF2/field"/>
		PercentSF2,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentSF3/field"/>
		PercentSF3,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentSF4/field"/>
		PercentSF4,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentSF5/field"/>
		PercentSF5,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentSF6/field"/>
		PercentSF6,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentSF7/field"/>
		PercentSF7,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentSF8/field"/>
		PercentSF8,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentSF9/field"/>
		PercentSF9,

		// percent decimal place formats
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentDP0/field"/>
		PercentDP0,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentDP1/field"/>
		PercentDP1,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentDP2/field"/>
		PercentDP2,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentDP3/field"/>
		PercentDP3,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentDP4/field"/>
		PercentDP4,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentDP5/field"/>
		PercentDP5,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentDP6/field"/>
		PercentDP6,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentDP7/field"/>
		PercentDP7,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentDP8/field"/>
		PercentDP8,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/PercentDP9/field"/>
		PercentDP9,

		// 1000's fixed formats
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP0Thousand/field"/>
		DP0Thousand,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP1Thousand/field"/>
		DP1Thousand,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SimpleFormat/DP2Thousand/field"/>
		DP2Thousand,

		/// <summary>
		/// A format read from a worksheet: General with Excel's own format text in CustomFormat (none
		/// for a General cell), so a column that Excel shows as General still counts as General.
		/// </summary>
		Custom = General,

		// Second names used by the generated UI builders: their dropdown labels are "as Proportion"
		// and "as Percent (%)" (DecimalPercent0dp: percent to 0 dp).
		GeneralDecimal = Proportion, NumberStandard = Proportion, PercentAsProportion = Proportion,
		DecimalPercent0dp = PercentDP0, NumberPercentage = PercentDP0, PercentAsPercent = PercentDP0,
	}

	/// <include file="../IxmeRa-CodeDoc.xml" path="doc/RegChangeNotifyFilter/class"/>
	[Flags]
	public enum RegChangeNotifyFilter
	{
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/RegChangeNotifyFilter/Key/field"/>
		Key		  = 0x00000001,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/RegChangeNotifyFilter/Attribute/field"/>
		Attribute = 0x00000002,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/RegChangeNotifyFilter/Value/field"/>
		Value	  = 0x00000004,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/RegChangeNotifyFilter/Security/field"/>
		Security  = 0x00000008
	}

	/// <include file="../IxmeRa-CodeDoc.xml" path="doc/TypeLookupScope/class"/>
	public enum TypeLookupScope
	{
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/TypeLookupScope/Global/field"/>
		Global,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/TypeLookupScope/Assembly/field"/>
		Assembly,
	}

	/// <include file="../IxmeRa-CodeDoc.xml" path="doc/OSTypes/class"/>
	public enum OSTypes
	{
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/OSTypes/Unknown/field"/>
		Unknown,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/OSTypes/WinXP/field"/>
		WinXP,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/OSTypes/WinVista/field"/>
		WinVista,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/OSTypes/Win7/field"/>
		Win7,
	}

	/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SoftwareIDs/class"/>
	public enum SoftwareIDs
	{
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SoftwareIDs/IxmeRa/field"/>
		IxmeRa,
		/// <include file="../IxmeRa-CodeDoc.xml" path="doc/SoftwareIDs/StatisPro/field"/>
		StatisPro,
	}
}
