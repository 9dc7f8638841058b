/*
 * Holds a settable path, with a parameterless constructor for serializers, and shows only the
 * file-name part through Filename and ToString.
 */
using System.IO;
using System.Xml.Serialization;

namespace IxmeRa.Stdlib
{
  public class FileReference
  {
    public FileReference()
    {
    }

    public FileReference(string str)
    {
      Pathname = str;
    }

    public string Pathname { get; set; }

    public string Filename {
      get { return Path.GetFileName(Pathname); }
    }

    public override string ToString()
    {
      return Filename;
    }
  }
}
