/*
 * Declares attributes applied to an assembly to carry its product metadata, such as identifiers,
 * image resource names, version numbers and links. Each one keeps its constructor arguments in
 * readonly public fields, so the values are fixed once the attribute is built and are read back
 * through reflection on the assembly.
 */
using System;
using System.Reflection;

//Assembly Attributes for associating files to an assembly
namespace IxmeRa.Stdlib {
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple=false)]
	public class AssemblyProductIDAttribute :Attribute {
		public readonly SoftwareIDs SoftwareID;
		public readonly string ProductID;
		/// <summary>
		/// The text name argument is stored as ProductID, so callers read it under that field name.
		/// </summary>
		public AssemblyProductIDAttribute (SoftwareIDs softwareID,string textName) {
			this.SoftwareID=softwareID;
			this.ProductID=textName;
			}
		}
		
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple=false)]
	public class AssemblyProductLogoAttribute :Attribute {
		public readonly string ProductLogoImageResource;
		public AssemblyProductLogoAttribute (string productLogoImageResource) {
			this.ProductLogoImageResource=productLogoImageResource;
			}
		}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple=false)]
	public class AssemblyProductIconAttribute :Attribute {
		public readonly string ProductIconResource;
		public AssemblyProductIconAttribute (string productIconResource) {
			this.ProductIconResource=productIconResource;
			}
		}
	
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple=false)]
	public class AssemblyPersistVersionAttribute :Attribute {
		public readonly int PersistVersion;
		public readonly int MinPersistVersion;
		/// <summary>
		/// Both values are stored as given; the constructor does not compare the minimum with the
		/// current version.
		/// </summary>
		public AssemblyPersistVersionAttribute (int persistVersion, int minPersistVersion) {
			this.PersistVersion=persistVersion;
			this.MinPersistVersion=minPersistVersion;
			}
		}
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple=false)]
	public class AssemblyFreeTrialVersionAttribute :Attribute {
		public readonly int FreeTrialVersion;
		public AssemblyFreeTrialVersionAttribute (int freeTrialVersion) {
			this.FreeTrialVersion=freeTrialVersion;
			}
		}
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple=false)]
	public class AssemblyVersionLabel :Attribute {
		public readonly string Label;
		public AssemblyVersionLabel (string label) {
			Label = label;
			}
		}
	/// <summary>
	/// Unlike the other attributes here, several instances may be applied to one assembly, each
	/// pairing a URL with its purpose.
	/// </summary>
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public class AssemblyURLAttribute : Attribute {
		public readonly string URL;
		public readonly string Purpose;

		public AssemblyURLAttribute (string url, string purpose) {
			this.URL = url;
			this.Purpose = purpose;
			}
		}
	}
