using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using IxmeRa.AddinChecks;
using IxmeRa.Stdlib;

namespace IxmeRa.Services.Utility { namespace Properties {

	//==================================================================
	// • Resources
	//==================================================================
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
	class Resources
	{
		static ResourceManager resourceMan;
		static CultureInfo resourceCulture;

		internal Resources()
		{
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					ResourceManager temp = new ResourceManager("IxmeRa.Services.Utility.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture {
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}
	}

}} // END OF IxmeRa.Services.Utility.Properties

namespace IxmeRa.Services.Utility
{
	//==================================================================
	// • Entry Point
	//==================================================================
	static class Program
	{
		static _Application app;

		[STAThread]
		static void Main()
		{
			// Downloads made from here use TLS 1.2.
			System.Net.ServicePointManager.SecurityProtocol =
				System.Net.SecurityProtocolType.Tls12;

			string[] args = Environment.GetCommandLineArgs();
			if (args.Length == 4 && string.Equals(args[1], "/productkey", StringComparison.OrdinalIgnoreCase)) {
				Environment.ExitCode = WriteProductKey(args[2], args[3]) ? 0 : 1;
				return;
			}

			// Installation check: runs before anything else in case the rest
			// is what is broken
			if (args.Length >= 2 && string.Equals(args[1], "/check", StringComparison.OrdinalIgnoreCase)) {
				Environment.ExitCode = AddinCheck.Run(args);
				return;
			}

			try {
				if (args.Length > 1) {
					switch (args[1].ToLower()) {
					case "/activate":
						if (args.Length == 3) {
							AttachApplication(args[2]);
							LicenceManager.LoadLocalLicence();
							LicenceActivationDialog dialog = new LicenceActivationDialog();
							dialog.ShowInTaskbar = true;
							dialog.TopMost = true;
							dialog.Show(false, LicenceActivationDialog.Steps.Unknown);
						}
						break;
					
					case "/deactivate":
						if (args.Length == 3) {
							AttachApplication(args[2]);
							LicenceManager.LoadLocalLicence();
							if (LicenceManager.Active.State == Licence._States.Valid) {
								LicenceDeactivationDialog dialog = new LicenceDeactivationDialog();
								dialog.ShowInTaskbar = true;
								dialog.TopMost = true;
								dialog.ShowDeactivateOnly();
							}
						}
						break;
						
					case "/update":
						if (args.Length == 6) {
							AttachApplication(args[5]);
							UpdateDialog dialog = UpdateDialog.PrepareDownload(args[2], args[3], int.Parse(args[4]));
							Application.Run(dialog);
						}
						break;
					}
				}
			} catch (Exception exception) {
				MessageBox.Show(exception.Message + "\n" + Exceptions.Describe(exception));
			}
		}

		static bool WriteProductKey(string productKey, string path)
		{
			try {
				productKey = productKey.Trim();
				if (productKey.Length == 0)
					return true;

				LicenceConfigurationXML configuration = LicenceConfigurationXML.Read(path);
				if (object.ReferenceEquals(configuration, null) && File.Exists(path)) {
					// A file already exists that cannot be read as a
					// configuration: refuse rather than overwrite it.
					Fail("{0} already exists but could not be read as a licence configuration, so the product key was not written.", path);
					return false;
				}

				if (object.ReferenceEquals(configuration, null))
					configuration = new LicenceConfigurationXML();
				configuration.ProductKey = productKey;
				configuration.Write(path);
				return true;
			} catch (Exception exception) {
				Fail("Unable to write the product key to {0}\n{1}", path, Exceptions.Describe(exception));
				return false;
			}
		}

		static void Fail(string format, params object[] args)
		{
			Console.Error.WriteLine(format, args);
		}

		static void AttachApplication(string str)
		{
			app = new _Application(str);
		}
	}
}
