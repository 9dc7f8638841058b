using System;
using System.IO;
using System.Xml.Serialization;
using IxmeRa.Stdlib;

namespace IxmeRa.Services
{
    /// <summary>
    /// licence.config in the install folder: the product key given when Ixmera was installed
    /// (written by IxmeRa.Services.Utility /productkey), which the activation window offers. The key
    /// is kept encrypted for this computer (EncryptedProductKey), since the installer and the user
    /// who activates may be different accounts.
    /// </summary>
    [XmlRoot("LicenceConfiguration")]
    public class LicenceConfigurationXML
    {
        /// <summary>The name of the file in the install folder.</summary>
        public const string FileName = "licence.config";

        [XmlElement("EncryptedProductKey")]
        public string EncryptedProductKey;

        /// <summary>
        /// The product key; null when there is none or it was encrypted on another computer.
        /// </summary>
        [XmlIgnore]
        public string ProductKey
        {
            get
            {
                if (string.IsNullOrEmpty(EncryptedProductKey))
                    return null;
                try
                {
                    return Encryption.Decrypt(EncryptedProductKey, FileName);
                }
                catch (Exception e)
                {
                    ApplicationBase.OutputToLog("The product key in " + FileName + " could not be read: " + e.Message);
                    return null;
                }
            }
            set
            {
                EncryptedProductKey = value == null ? null
                                      : Encryption.Encrypt(value, FileName);
            }
        }

        /// <summary>
        /// The configuration in the file; null when there is no file or it cannot be read as a
        /// licence configuration.
        /// </summary>
        public static LicenceConfigurationXML Read(string path)
        {
            if (!File.Exists(path))
                return null;
            try
            {
                using (var stream = File.OpenRead(path))
                    return (LicenceConfigurationXML)XMLHelpers.CreateSerializer(typeof(LicenceConfigurationXML)).Deserialize(stream);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void Write(string path)
        {
            using (var stream = File.Create(path))
                XMLHelpers.CreateSerializer(typeof(LicenceConfigurationXML)).Serialize(stream, this);
        }
    }
}
