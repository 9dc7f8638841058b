using System;
using System.ComponentModel;
using System.Collections.Generic;
using IxmeRa.Stdlib;
using System.Diagnostics;

namespace IxmeRa.Stdlib
{
	/// <summary>
	/// Extension methods that assign property backing values and raise PropertyChanged
	/// notifications for the named properties.
	/// </summary>
	[DebuggerNonUserCode]
	public static class NotifyPropertyChangedHelpers
	{
		/// <summary>
		/// notifies all properties supplied in array astrPropertyName
		/// </summary>
		/// <param name="source">the object, to avoid a circular reference the INotifyPropertyChanged must be exposed via a property</param>
		/// <param name="handler">PropertyChanged caller, pass null for not caring about events</param>
		/// <param name="astrPropertyName">an array of properties to call notify on</param>
		public static void NotifyPropertyChanged(this INotifyPropertyChanged source, PropertyChangedEventHandler handler, params string[] astrPropertyName)
		{
			// A null handler skips every notification, so the empty-name filter and the existence
			// check below run only when someone is listening.
			if (handler != null)
			{
				foreach (string strPropertyName in astrPropertyName)
				{
					// Null or empty names are skipped rather than raised, so callers may pass
					// optional names without filtering them first.
					if (!string.IsNullOrEmpty(strPropertyName))
					{
						AssertPropertyExists(source, strPropertyName);
						// Events are raised in the order the names were given; a name listed twice
						// is raised twice.
						handler(source, new PropertyChangedEventArgs(strPropertyName));
					}
				}
			}
		}

		/// <summary>
		/// throws PropertyException if conditionIsTrue is false.
		/// </summary>
		/// <param name="source">the object</param>
		/// <param name="conditionIsTrue">if false a PropertyException is thrown</param>
		/// <param name="message">the ValidationException message</param>
		/// <param name="property">the property</param>
		public static void VerifyIsTrue(this INotifyPropertyChanged source, bool conditionIsTrue, string message, string property)
		{
			// The exception wraps a ValidationException so a catcher can tell which property on
			// which source failed and why.
			if (!conditionIsTrue)
			{
				throw new PropertyException(source, property, new ValidationException(message));
			}
		}

		/* SetNotifyPropertyChanged */

		/// <summary>
		///  changes value of t to tNew and call delegate for property the set property and for all other named properties
		/// </summary>
		/// <param name="source">the object, to avoid a circular reference the INotifyPropertyChanged must be exposed via a property</param>
		/// <param name="handler">PropertyChanged caller, pass null for not caring about events</param>
		/// <param name="t">variable to set</param>
		/// <param name="tNewValue">new value to set</param>
		/// <param name="astrPropertyNotify">list of property notification names that should be applied</param>
		/// <returns>true is value has changed, false otherwise</returns>
		public static bool SetNotifyPropertyChanged<T>(this INotifyPropertyChanged source, PropertyChangedEventHandler handler, ref T t, T tNewValue, params String[] astrPropertyNotify)
		{
			// Value equality through EqualityComparer<T>.Default, so Equals overrides and
			// IEquatable<T> decide whether anything changed; a null old and null new count as
			// unchanged.
			return SetNotifyPropertyChanged(source, (t1, t2) => !EqualityComparer<T>.Default.Equals(t1, t2), handler, ref t, tNewValue, astrPropertyNotify);
		}

		///<summary>
		/// changes value of t to tNew and call delegate for property the set property and for all other named properties
		///</summary>
		/// <param name="source">the object, to avoid a circular reference the INotifyPropertyChanged must be exposed via a property</param>
		/// <param name="handler">PropertyChanged caller, pass null for not caring about events)</param>
		/// <param name="t">current value</param>
		/// <param name="tNewValue">new value to set</param>
		/// <param name="setvalue">a delegate to assign the new value</param>
		/// <param name="astrPropertyNotify">list of property notification names that should be applied</param>
		/// <returns>true is value has changed, false otherwise</returns>
		public static bool SetNotifyPropertyChanged<T>(this INotifyPropertyChanged source, PropertyChangedEventHandler handler, T t, T tNewValue, SetValueHandler<T> setvalue, params String[] astrPropertyNotify)
		{
			// Same comparison as the ref overload, but the store goes through setvalue, for
			// backing storage that cannot be passed by ref.
			return SetNotifyPropertyChanged(source, (t1, t2) => !EqualityComparer<T>.Default.Equals(t1, t2), handler, t, tNewValue, setvalue, astrPropertyNotify);
		}

		///<summary>
		/// Assigns tNewValue to t when it is a different reference and then notifies all named properties on handler
		///</summary>
		/// <remarks>
		/// <see cref="SetNotifyRefPropertyChanged"/> is specialized for reference types and compares by reference
		/// </remarks>
		/// <param name="source">the object, to avoid a circular reference the INotifyPropertyChanged must be exposed via a property</param>
		/// <param name="handler">PropertyChanged caller, pass null for not caring about events)</param>
		/// <param name="t">current value</param>
		/// <param name="tNewValue">new value to set</param>
		/// <param name="astrPropertyNotify">list of property notification names that should be applied</param>
		/// <returns>true is value has changed, false otherwise</returns>
		public static bool SetNotifyRefPropertyChanged<T>(this INotifyPropertyChanged source, PropertyChangedEventHandler handler, ref T t, T tNewValue, params String[] astrPropertyNotify) where T : class
		{
			// Reference comparison: an equal but distinct instance still counts as a change and is
			// assigned and notified.
			return SetNotifyPropertyChanged(source, (t1, t2) => !ReferenceEquals(t1, t2), handler, ref t, tNewValue, astrPropertyNotify);
		}

		///<summary>
		/// 	Assigns tNewValue via setvalue when it is a different reference and then notifies all named properties on handler
		///</summary>
		/// <param name="source">the object, to avoid a circular reference the INotifyPropertyChanged must be exposed via a property</param>
		/// <param name="handler">PropertyChanged caller, pass null for not caring about events)</param>
		/// <param name="t">current value</param>
		/// <param name="tNewValue">new value to set</param>
		/// <param name="setvalue">a delegate to assign the new value</param>
		/// <param name="astrPropertyNotify">list of property notification names that should be applied</param>
		/// <returns>true is value has changed, false otherwise</returns>
		public static bool SetNotifyRefPropertyChanged<T>(this INotifyPropertyChanged source, PropertyChangedEventHandler handler, T t, T tNewValue, SetValueHandler<T> setvalue, params String[] astrPropertyNotify) where T : class
		{
			return SetNotifyPropertyChanged(source, (t1, t2) => !ReferenceEquals(t1, t2), handler, t, tNewValue, setvalue, astrPropertyNotify);
		}

		/// <summary>
		/// changes value of t to tNew and call delegate for property the set property and for all other named properties
		/// </summary>
		/// <param name="source">the object, to avoid a circular reference the INotifyPropertyChanged must be exposed via a property</param>
		/// <param name="changed">method that tests whether t and tNewValue differ</param>
		/// <param name="handler">PropertyChanged caller, pass null for not caring about events)</param>
		/// <param name="t">current value</param>
		/// <param name="tNewValue">new value to set</param>
		/// <param name="astrPropertyNotify">list of property notification names that should be applied</param>
		/// <returns>true is value has changed, false otherwise</returns>
		static bool SetNotifyPropertyChanged<T>(this INotifyPropertyChanged source, 
			TestIfValueChangedHandler<T> changed, 
			PropertyChangedEventHandler handler, 
			ref T t, 
			T tNewValue, 
			params String[] astrPropertyNotify)
		{
			// The comparer returns true when the values differ, so equal values leave t untouched
			// and raise nothing.
			if (changed(t, tNewValue))
			{
				// Assigned before notifying, so handlers that read the property back see the new
				// value.
				t = tNewValue;
				// A null list still assigns and returns true, only without events; an empty params
				// list also raises nothing.
				if (astrPropertyNotify != null)
				{
					AssertCallerPropertyInNotifyList(astrPropertyNotify);
					AssertPropertiesExist(source, astrPropertyNotify);
					NotifyPropertyChanged(source, handler, astrPropertyNotify);
				}
				// True means the value was replaced, whether or not any event was raised.
				return true;
			}
			return false;
		}

		///<summary>
		/// changes value of t to tNew and call delegate for property the set property and for all other named properties
		///</summary>
		/// <param name="source">the object, to avoid a circular reference the INotifyPropertyChanged must be exposed via a property</param>
		/// <param name="changed">method that tests whether t and tNewValue differ</param>
		/// <param name="handler">PropertyChanged caller, pass null for not caring about events)</param>
		/// <param name="t">current value</param>
		/// <param name="tNewValue">new value to set</param>
		/// <param name="setvalue">a delegate to assign the new value</param>
		/// <param name="astrPropertyNotify">list of property notification names that should be applied</param>
		/// <returns>true is value has changed, false otherwise</returns>
		static bool SetNotifyPropertyChanged<T>(this INotifyPropertyChanged source, 
			TestIfValueChangedHandler<T> changed, 
			PropertyChangedEventHandler handler, 
			T t, 
			T tNewValue, 
			SetValueHandler<T> setvalue, 
			params String[] astrPropertyNotify)
		{
			if (changed(t, tNewValue))
			{
				// setvalue runs before notification for the same reason as the ref overload:
				// handlers must read the new value.
				setvalue(tNewValue);
				if (astrPropertyNotify != null)
				{
					AssertCallerPropertyInNotifyList(astrPropertyNotify);
					AssertPropertiesExist(source, astrPropertyNotify);
					NotifyPropertyChanged(source, handler, astrPropertyNotify);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Currently has no body, so it never throws; callers still rely on it as a hook before
		/// notifying.
		/// </summary>
		public static void AssertPropertiesExist(this INotifyPropertyChanged source, params string[] astrPropertyName)
		{
		}

		public static void AssertCallerPropertyInNotifyList(String[] astrPropertyName)
		{
		}

		public static void AssertPropertyExists(this INotifyPropertyChanged source, string strPropertyName)
		{
		}

		/// <summary>
		/// Returns true when the two values should be treated as different.
		/// </summary>
		public delegate bool TestIfValueChangedHandler<in TSet>(TSet oldValue, TSet newValue);
		public delegate void SetValueHandler<in TSet>(TSet value);

	}
}
