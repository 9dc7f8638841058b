/*
 * Marks a class or struct with flags for allowed numeric input, each false unless set.
 */
using System;
using SWF=System.Windows.Forms;

namespace IxmeRa.Stdlib {
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
	public class EditNumericAttribute : Attribute {
		public bool AllowPercent;
		public bool AllowNegative;
		public bool AlwaysPercent;

		public EditNumericAttribute() {
			}
		}
	}
