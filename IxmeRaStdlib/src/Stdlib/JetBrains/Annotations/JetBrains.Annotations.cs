#region Header

#region Using directives

using System;
using System.Collections.Generic;

#endregion
namespace IxmeRa.Stdlib.JetBrains.Annotations
{
	/// <summary>
	/// Marks whether an element requires localization.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class LocalizationRequiredAttribute : Attribute
	{
		/// <summary>
		/// Required also has a public setter, so it can change after construction.
		/// </summary>
		public LocalizationRequiredAttribute(bool required)
		{
			Required = required;
		}

		public bool Required { get; set; }

		public override bool Equals(object obj)
		{
			var attribute = obj as LocalizationRequiredAttribute;
			// Equal whenever Required matches, whatever the other instance's origin.
			return attribute != null && attribute.Required == Required;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// Marks a method that takes a format string, naming the parameter that holds it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public sealed class StringFormatMethodAttribute : Attribute
	{
		/// <summary>
		/// Only the name is stored; nothing here checks it against the marked method's parameters.
		/// </summary>
		readonly string myFormatParameterName;

		public StringFormatMethodAttribute(string formatParameterName)
		{
			myFormatParameterName = formatParameterName;
		}

		public string FormatParameterName
		{
			get {return myFormatParameterName;}
		}
	}

	/// <summary>
	/// Marks a parameter that receives the name of a parameter of the calling method.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
	public sealed class InvokerParameterNameAttribute : Attribute
	{
		public InvokerParameterNameAttribute()
		{
		}
	}

	/// <summary>
	/// Marks a method as an assertion.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public sealed class AssertionMethodAttribute : Attribute
	{
		public AssertionMethodAttribute()
		{
		}
	}

	/// <summary>
	/// Marks the condition parameter of an assertion method.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
	public sealed class AssertionConditionAttribute : Attribute
	{
		readonly AssertionConditionType myConditionType;

		/// <summary>
		/// The condition type tells which argument value the assertion treats as passing.
		/// </summary>
		public AssertionConditionAttribute(AssertionConditionType conditionType)
		{
			myConditionType = conditionType;
		}

		public AssertionConditionType ConditionType
		{
			get {return myConditionType;}
		}
	}

	/// <summary>
	/// Marks a method that ends the program.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public sealed class TerminatesProgramAttribute : Attribute
	{
		public TerminatesProgramAttribute()
		{
		}
	}

	/// <summary>
	/// Marks an element whose value may be null.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = false, Inherited = true)]
	public sealed class CanBeNullAttribute : Attribute
	{
		public CanBeNullAttribute()
		{
		}
	}

	/// <summary>
	/// Marks an element whose value is never null.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = false, Inherited = true)]
	public sealed class NotNullAttribute : Attribute
	{
		public NotNullAttribute()
		{
		}
	}

	/// <summary>
	/// Indicates that a value-type must be checked for "Equals" before compared with "==".
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
	public sealed class CannotApplyEqualityOperatorAttribute : Attribute
	{
		public CannotApplyEqualityOperatorAttribute()
		{
		}
	}

	/// <summary>
	/// When applied to a target attribute, specifies a requirement for any type marked with the target attribute
	/// to implement or inherit specific type or types.
	/// </summary>
	[BaseTypeRequired(typeof (Attribute))]
	
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class BaseTypeRequiredAttribute : Attribute
	{
		/// <summary>
		/// Types that any class marked with the target attribute must derive from. AllowMultiple
		/// lets several sets be stated.
		/// </summary>
		readonly Type[] myBaseTypes;

		public BaseTypeRequiredAttribute(params Type[] baseTypes)
		{
			// Stores the array as passed, without copying it. A call with no arguments gives an
			// empty array.
			myBaseTypes = baseTypes;
		}

		/// <summary>
		/// Returns the stored array itself.
		/// </summary>
		public IEnumerable<Type> BaseTypes
		{
			get {return myBaseTypes;}
		}
	}
}
#endregion
