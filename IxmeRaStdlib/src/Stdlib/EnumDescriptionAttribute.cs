/*
 * Pairs a value with description text; it fits any target and may be repeated, so one member can
 * carry several pairs.
 */
using System;
using System.Linq;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib;

namespace IxmeRa.Stdlib {
	[AttributeUsage(AttributeTargets.All, AllowMultiple=true)]
	public class EnumDescriptionAttribute : Attribute {

		public string Description { get; set; }
		public object Value { get; set; }
		public EnumDescriptionAttribute(object value, string description) {
			Description = description;
			Value = value;
			}
		}
	}
