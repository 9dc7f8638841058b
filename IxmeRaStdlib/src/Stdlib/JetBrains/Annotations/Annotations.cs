using System;

namespace IxmeRa.Stdlib.JetBrains.Annotations
{
	#region Annotations

	/// <summary>Types of assertion checking functions</summary>
	public enum AssertionConditionType
	{
		/// <summary>Unconditional check: if the condition is false - generates exception</summary>
		IS_TRUE,
		/// <summary>
		/// Unconditional check: if the condition is true - generates exception
		/// </summary>
		IS_FALSE,
		/// <summary>Equal to 'null' check: if param is not null - generates exception</summary>
		IS_NULL,
		/// <summary>'Not null' check: if param is null - generates exception</summary>
		IS_NOT_NULL,
	}

	/// <summary>Kinds of implicit use of a marked element.</summary>
	[Flags]
	public enum ImplicitUseKindFlags
	{
		/// <summary>Access, assignment and instantiation.</summary>
		Default = Access | Assign | Instantiated,
		/// <summary>Only entity marked with attribute considered used.</summary>
		Access = 1,
		/// <summary>Indicates implicit assignment to a member.</summary>
		Assign = 2,
		/// <summary>Indicates implicit instantiation of a type.</summary>
		Instantiated = 4,
	}

	/// <summary>Which parts of a marked element are used implicitly.</summary>
	[Flags]
	public enum ImplicitUseTargetFlags
	{
		/// <summary>The marked element itself.</summary>
		Default = Itself,
		/// <summary>The marked element itself.</summary>
		Itself = 1,
		/// <summary>Members of the marked element.</summary>
		Members = 2,
		/// <summary>The marked element and its members.</summary>
		WithMembers = Itself | Members,
	}

	#endregion
}
