/*
 * Holds a string table deserialised from XML and keyed by id. It answers lookups from its own
 * entries and otherwise from an optional parent table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using Stdlib = IxmeRa.Stdlib;
using XML = IxmeRa.XML;

namespace IxmeRa.XML.UI
{
  public partial class StringDefinition
  {
    [XmlAttribute("id")]
    public string Id;

    [XmlText]
    public string Text;
  }

  [XmlRoot("strings")]
  public partial class StringsDefinition
  {
    public static readonly Stdlib.ValidatingXMLReader<StringsDefinition> XML = new Stdlib.ValidatingXMLReader<StringsDefinition>();


    public StringsDefinition Parent;

    [XmlElement("string", typeof(StringDefinition))]
    public StringDefinition[] Strings;

    Dictionary<string, StringDefinition> dct;
    /// <summary>
    /// Builds the id map on the first lookup; a duplicate id makes Dictionary.Add throw. An id not
    /// found here is asked of Parent, and null comes back when no table in the chain has it.
    /// </summary>
    public string this[string id]
    {
      get
      {
        if (dct == null)
        {
          dct = new Dictionary<string, StringDefinition>();
          foreach (var s in Strings)
            dct.Add(s.Id, s);
        }
        StringDefinition result;
        if (dct.TryGetValue(id, out result))
          return result.Text;
        if (Parent != null)
          return Parent[id];
        return null;
      }
    }
  }
}
