/*
 * Application type that adds nothing beyond constructing ApplicationBase with fixed arguments.
 */
using IxmeRa.Stdlib;
using System.Windows.Forms;

namespace IxmeRa.Services.Utility {
    public class _Application : ApplicationBase {
        /// <summary>
        /// The second base-constructor argument is always false for this type.
        /// </summary>
        public _Application(string settingsAssemblyFilename) : base(settingsAssemblyFilename, false) {
        }
    }
}
