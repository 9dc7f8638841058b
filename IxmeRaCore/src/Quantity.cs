/*
 * Describes a measured quantity through its name, units, display format and suggested axis range,
 * arranged in a chain of parents. Units, Format and the three suggested-scale values fall back to
 * the parent while this quantity leaves them unset (empty units, Format.None, NaN), so a child
 * stores only what differs. FullName joins the non-empty names from the root down and is cached.
 * The fields marked PersistMember are the state that persistence saves.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Core
{
	[DebuggerDisplay("Quantity ({Name})")]
	[Persist]
	public class Quantity
	{
		public Quantity()
		{
		}

		/// <summary>
		/// The scale suggestions are read through copyFrom's getters, so values it inherits from
		/// its own parents are stored here as explicit values. Name, units and format are not
		/// copied.
		/// </summary>
		public Quantity(Quantity parent, Quantity copyFrom = null)
		{
			Parent = parent;
			if (copyFrom != null)
			{
				SuggestedMin = copyFrom.SuggestedMin;
				SuggestedMax = copyFrom.SuggestedMax;
				SuggestedUnits = copyFrom.SuggestedUnits;
			}
		}

		public Quantity Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}
		private Quantity _parent;

		/// <summary>
		/// Yields ancestors from the root down to the direct parent, by recursing before yielding
		/// Parent itself.
		/// </summary>
		public IEnumerable<Quantity> IterateParents()
		{
			if (Parent != null)
			{
				foreach (var parent in Parent.IterateParents())
					yield return parent;
				yield return Parent;
			}
		}
		
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
				_fullName = null;
			}
		}
		[PersistMember("Name")]
		private string _name;
		
		/// <summary>
		/// Compares names level by level up the chain. Once this quantity has no parent, the
		/// comparison stops, whatever q's parents are.
		/// </summary>
		public bool HasSameName(Quantity q)
		{
			return q != null && Name == q.Name && (Parent == null || Parent.HasSameName(q.Parent));
		}
		
		/// <summary>
		/// If this is true, then the naming of this quantity 'makes sense'
		/// for constructed names. For example, a ratio quantity's name may
		/// be constructed from the quantities being divided. 
		/// </summary>
		public bool NameIsAutoAssigned { get; set; }
		
		/// <summary>
		/// The cached value is cleared only by this quantity's own Name setter.
		/// </summary>
		public string FullName
		{
			get
			{
				if (_fullName == null)
					_fullName = NameWithParentNames();
					
				return _fullName;
			}
		}

		private string NameWithParentNames()
		{
			if (Parent != null)
			{
				string parentFull = Parent.NameWithParentNames();
				if (string.IsNullOrEmpty(_name))
					return parentFull;
				if (string.IsNullOrEmpty(parentFull))
					return _name;

				// Example: a parent named "Length" and a child named "Left" give "Length: Left".
				// An empty name at either level is skipped, with no separator added.
				return parentFull + ": " + _name;
			}

			return _name;
		}

		public bool HasName
		{
			get { return !string.IsNullOrEmpty(FullName); }
		}

		public override string ToString()
		{
			return FullNameWithUnits;
		}
		
		private string _fullName;
		
		public string FullNameWithUnits
		{
			get { return !string.IsNullOrEmpty(FullName) && HasUnits ? FullName + " (" + Units + ")" : (FullName ?? ""); }
		}
		
		public static readonly Quantity Unspecified = new Quantity();
		
		public string NameWithUnits
		{
			get { return HasUnits ? _name + " (" + Units + ")" : (_name ?? ""); }
			set
			{
				int obra = value == null ? -1 : value.IndexOf('(');
				
				// The units are split off only when '(' is not the first character, the string
				// ends with ')', and at most 10 characters sit between the brackets. Example:
				// "Weight (kg)" gives Name "Weight" and Units "kg". "Speed (kilometres per hour)"
				// becomes the whole name with empty units.
				if (obra > 0 && value[value.Length-1] == ')' && value.Length - 1 - obra - 1 <= 10)
				{
					Name = value.Substring(0, obra).Trim();
					Units = value.Substring(obra+1, value.Length-1-obra - 1).Trim();
				}
				else
				{		
					Name = value;
					Units = "";
				}
			}
		}
		
		public string Units
		{
			get { return Parent != null && string.IsNullOrEmpty(_units) ? Parent.Units : _units; }
			set
			{
				_units = value;
			}
		}
		[PersistMember("Units")]
		private string _units;

		public bool HasUnits
		{
			get { return !string.IsNullOrEmpty(Units); }
		}

		public string UnitsInBrackets 
		{
			get { return HasUnits ? " (" + Units + ")" : ""; }
		}

		public double SuggestedMin
		{
			// NaN means unset and falls through to the parent; a root quantity returns its own
			// value, NaN included.
			get { return Parent == null || !_suggestedMin.IsNaN() ? _suggestedMin : Parent.SuggestedMin; }
			set { _suggestedMin = value; }
		}
		[PersistMember("SuggestedMin")]
		private double _suggestedMin = double.NaN;

		public double SuggestedMax
		{
			get { return Parent == null || !_suggestedMax.IsNaN() ? _suggestedMax : Parent.SuggestedMax; }
			set { _suggestedMax = value; }
		}
		[PersistMember("SuggestedMax")]
		private double _suggestedMax = double.NaN;
		
		public double SuggestedUnits
		{
			get { return Parent == null || !_suggestedUnits.IsNaN() ? _suggestedUnits : Parent.SuggestedUnits; }
			set { _suggestedUnits = value; }
		}
		[PersistMember("SuggestedUnits")]
		private double _suggestedUnits = double.NaN;

		public bool HasValidScaleSuggestions
		{
			get
			{
				bool A = !SuggestedMin.IsNaN();
				bool B = !SuggestedMax.IsNaN();
				bool C = !SuggestedUnits.IsNaN();
				// Only three combinations count as valid: all three set, only the minimum set, or
				// only the maximum set. No suggestions at all, or a minimum and maximum without
				// units, return false.
				if (!(A && B && C || A && !B && !C || !A && B && !C))
					return false;
				return true;
			}
		}

		public bool HasNoScaleSuggestions
		{
			get { return SuggestedMin.IsNaN() && SuggestedMax.IsNaN() && SuggestedUnits.IsNaN(); }
		}

		public Format Format
		{
			get { return Parent != null && _format == Format.None ? Parent.Format : _format; }
			set { _format = value; }
		}
		[PersistMember("Format")]
		private Format _format;

		/// <summary>
		/// Null entries are skipped, and a null array returns null. The new quantity gets a list of
		/// the full names but no parent, units or scale.
		/// </summary>
		public static Quantity Combine(params Quantity[] quantities)
		{
			if (quantities == null)
				return null;

			return new Quantity()
			{
				Name = quantities.Where(q => q != null).MakeList(q => q.FullName),
			};
		}
	}
}
