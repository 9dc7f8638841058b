/*
 * Reads and writes object graphs as XML on top of PersistentStorage. For writing, Create opens an
 * XmlWriter and starts a root element carrying version and application attributes. Serialize turns
 * each object into a queued root through SerializeRoot, and Flush writes the queued roots in order
 * and then closes the document, so nothing reaches the stream before Flush or Dispose. For
 * reading, Open reads the root attributes and steps inside the root element; each Deserialize call
 * then reads the next object element recursively with ReadElement and applies its member values.
 * Objects stored more than once carry an "id" of the form "#n", later occurrences carry a matching
 * "reference", and "#0" stands for null.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Security;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;

namespace Persistence
{
    /// <summary>
    /// Standard, easy persistence using XML
    /// </summary>
    public class XMLPersistentStorage : PersistentStorage, IDisposable
    {
        /// <summary>
        /// Roots queued by Serialize, written in the order they were added when Flush runs.
        /// </summary>
        readonly List<PersistentObject> alpoRoot = new List<PersistentObject>();

        /// <summary>
        /// Set only by InitialiseReadFromStream; Flush closes it and sets it back to null, which
        /// ends the read session.
        /// </summary>
        private XmlReader xmlreader
        {
            get;
            set;
        }

        /// <summary>
        /// Set only by InitialiseCreateStream. While it is non-null the root element is still open;
        /// Flush closes it and clears this field.
        /// </summary>
        private XmlWriter xmlwriter
        {
            get;
            set;
        }

        protected internal XMLPersistentStorage(bool isRestoring) : this(isRestoring, null)
        {
        }

        /// <summary>
        /// Instances come from Open or Create, which also set up the reader or writer that every
        /// other member relies on.
        /// </summary>
        protected internal XMLPersistentStorage(bool isRestoring, PersistentStorage stored) : base(isRestoring, stored)
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Disposing only calls Flush, so a using block completes the XML document but leaves the
        /// caller's TextWriter or TextReader open.
        /// </summary>
        void IDisposable.Dispose()
        {
            Flush();
        }

        #endregion

        /// <summary>
        /// Persist all objects that were serialized
        /// </summary>
        public virtual void Flush()
        {
            // A writer is only set by Create and a reader only by Open, so at most one branch
            // runs. A second call finds both null and does nothing.
            if (xmlwriter != null)
            {
                foreach (PersistentObject po in alpoRoot)
                {
                    // The element name comes from TypeName of the runtime type. A null declared
                    // type means WriteElement never adds a "type" attribute to a root.
                    xmlwriter.WriteStartElement(TypeName(po.Object.GetType()));
                    // A root already written, as a member of an earlier root, becomes a reference.
                    if (!po.Complete) WriteElement(po, null); else WriteReference(po);
                    xmlwriter.WriteEndElement();
                }
                // Closes the root element that InitialiseCreateStream opened.
                xmlwriter.WriteEndElement();
                xmlwriter.WriteEndDocument();
                // CloseOutput is false, so the caller's TextWriter stays open and remains the
                // caller's to dispose.
                xmlwriter.Close();
                ((IDisposable)xmlwriter).Dispose();
                xmlwriter = null;
            }
            else if (xmlreader != null)
            {
                // CloseInput is false, so closing the reader leaves the caller's TextReader open.
                xmlreader.Close();
                ((IDisposable)xmlreader).Dispose();
                xmlreader = null;
            }
        }

        /// <summary>
        /// Open an XML document for Deserialization
        /// </summary>
        /// <param name="s">An XML document from a text file</param>
        /// <param name="_strRootName">Expected root element name</param>
        public static XMLPersistentStorage Open(System.IO.TextReader s, string _strRootName)
        {
            XMLPersistentStorage result = new XMLPersistentStorage(true);

            result.InitialiseReadFromStream(s, _strRootName);

            return result;
        }

        protected void InitialiseReadFromStream(System.IO.TextReader s, string _strRootName)
        {
            try
            {
                // Comments and whitespace are skipped, so the reader only stops on elements, text
                // and end tags, as the reading methods expect.
                xmlreader = System.Xml.XmlReader.Create(s, new XmlReaderSettings()
                {
                    CloseInput = false,
                    IgnoreComments = true,
                    IgnoreWhitespace = true
                });
                // The version stays 0 when the first element is not the expected root. It becomes
                // Int32.MaxValue when the root matches but has no "version" attribute, so a
                // versionless file reads as the newest format.
                PersistentVersion = 0;
                RootElementName = _strRootName;
                // MoveToContent steps over the XML declaration so that the name check below looks
                // at the first element.
                xmlreader.MoveToContent();
                if (xmlreader.IsStartElement(_strRootName))
                {
                    PersistentVersion = Int32.MaxValue;
                    if (xmlreader.MoveToAttribute("version"))
                    {
                        PersistentVersion = xmlreader.ReadContentAsInt();
                    }

                    if (xmlreader.MoveToAttribute("application"))
                    {
                        Application = xmlreader.ReadContentAsString();
                    }

                    if (xmlreader.MoveToAttribute("applicationVersion"))
                    {
                        ApplicationVersion = xmlreader.ReadContentAsString();
                    }
                }
                // Moves past the root start tag onto the first object element, which is where
                // Deserialize expects to start.
                xmlreader.Read();
            }
            catch (XmlException xmlex)
            {
                // Only the line number is carried into the new exception; the XmlException itself
                // is not attached.
                throw new Exception(String.Format("File is not in the expected format ({0})", xmlex.LineNumber));
            }
        }

        /// <summary>
        /// Create an XML document for Serialization
        /// </summary>
        /// <param name="s">An empty text file to write into</param>
        /// <param name="_strRootName">Name of our root XML element</param>
        /// <param name="_version">Version number to persist</param>
        public static XMLPersistentStorage Create(System.IO.TextWriter s, string _strRootName, int _version)
        {
            return Create(s, _strRootName, _version, null);
        }

        public static XMLPersistentStorage Create(System.IO.TextWriter s, string _strRootName, int _version, PersistentStorage stored)
        {
            // The false flag marks this instance as writing; the optional storage is passed to the
            // base unchanged.
            XMLPersistentStorage result = new XMLPersistentStorage(false, stored);

            result.InitialiseCreateStream(s, _strRootName, _version);

            return result;
        }

        protected void InitialiseCreateStream(System.IO.TextWriter s, string _strRootName, int _version)
        {
            // Indents with tabs. CloseOutput is false, so Flush leaves the caller's writer open.
            xmlwriter = XmlWriter.Create(s, new XmlWriterSettings()
            {
                CloseOutput = false,
                Indent = true,
                IndentChars = "\t"
            });

            xmlwriter.WriteStartDocument();

            // This element stays open until Flush writes its end tag after all roots.
            xmlwriter.WriteStartElement(_strRootName);
            xmlwriter.WriteAttributeString("version", _version.ToString());
            xmlwriter.WriteAttributeString("application", ApplicationBase.ProductName);
            // On reading, InitialiseReadFromStream copies these two attributes into Application
            // and ApplicationVersion.
            xmlwriter.WriteAttributeString("applicationVersion", ApplicationBase.VersionAsString);

            // The version stored here is what Serialize passes to SerializeRoot for every root.
            PersistentVersion = _version;
            RootElementName = _strRootName;
        }

        /// <summary>
        /// Load an XMLPersistentStorage document, extracting all serialized objects of a given class
        /// </summary>
        /// <param name="_oContext">Context for the objects e.g. the configuration being restored - needed when for example restoring symbols with references to a document</param>
        public T Deserialize<T>(object _oContext) where T : class
        {
            // Once the reader reaches the root's closing tag no objects are left, so this returns
            // null and callers can loop until they get null.
            if (xmlreader.NodeType != XmlNodeType.EndElement)
            {
                System.Type t = typeof(T);

                // The context is on the stack only while this element tree is read, and it is
                // popped before post-restore notification.
                Context.Push(_oContext);

                // _map grows as objects are created, so entries from this index onward are exactly
                // the objects this call created. For example, with 5 entries before the read and 3
                // objects created, indices 5 to 7 are processed.
                int nPreStart = _map.Count;

                // The element name selects the concrete type, and T is the declared type used when
                // looking it up.
                PersistentObject poRoot = ReadElement(PersistentStorage.LookupType(xmlreader.Name, t));

                // Process each new object that was read in
                for (int i = nPreStart; i < _map.Count; ++i)
                {
                    PersistentObject po = _map[i];

                    // Member values are stored only after the whole element tree has been read, so
                    // every object this call creates exists before any member is assigned.
                    po.StoreMemberValues();
                    if (po.Object is IPostRestore)
                        aiprPostRestore.Add((IPostRestore)po.Object);
                    if (po.Object is IFinalRestore)
                        aiprFinalRestore.Add((IFinalRestore)po.Object);
                }

                Context.Pop();

                NotifyPostRestore();
                
                // The root just read, or the earlier object it refers to. If T does not match its
                // type, the result is null.
                return poRoot.BindProxy() as T;
            }
            return default(T);
        }

        /// <summary>
        /// Resolve a string element (based on an XmlElement nodename) to an object ID
        /// </summary>
        private PersistentObject LookupObjectID(string str, bool isProxy)
        {
            // "#0" gives null without a lookup; any other ID is found or created with no known
            // type.
            return str == "#0" ? null : FindElseCreateObject(null, ParseObjectID(str), isProxy);
        }

        private static int ParseObjectID(string str)
        {
            // IDs are always written as "#" followed by a number, for example "#12" parses to 12.
            // A non-numeric tail makes int.Parse throw.
            Verify.Assert(str.StartsWith("#"));
            return str == "#0" ? 0 : int.Parse(str.Substring(1));
        }

        private PersistentObject ReadElement(System.Type tDeclared)
        {
            // Kept for the error message, because xmlreader.Name changes as the child elements are
            // read.
            string strPreviousName = xmlreader.Name;

            System.Type t = tDeclared;

            int nID;
            // A reference element is written with no content, so a single Read steps past it; its
            // ID is resolved only through FindObjectByID.
            if (xmlreader.MoveToAttribute("reference"))
            {
                // This is a reference to an node we've already seen
                nID = ParseObjectID(xmlreader.ReadContentAsString());
                xmlreader.Read();
                return nID == 0 ? null : FindObjectByID(nID);
            }
            // A "type" attribute is written only when the runtime type differs from the declared
            // one, and it takes precedence over the declared type.
            if (xmlreader.MoveToAttribute("type"))
            {
                t = PersistentStorage.LookupType(xmlreader.ReadContentAsString(), tDeclared);
            }
            // A missing "id" gives 0, because the writer adds an ID only for objects referenced
            // more than once.
            nID = xmlreader.MoveToAttribute("id") ? ParseObjectID(xmlreader.ReadContentAsString()) : 0;

            // Only the presence of the "proxy" attribute is checked, not its value.
            bool isProxy = PersistentStorage.IsAlwaysProxied(t) || xmlreader.MoveToAttribute("proxy");

            PersistentObject po = FindElseCreateObject(t, nID, isProxy);

            // Context values published by members of this element; they are removed when the
            // element ends, so only later siblings and their descendants can see them.
            List<string> alstrPushedContexts = new List<string>();

            // Returns from an attribute to the element node so that IsEmptyElement and Read act on
            // the element itself.
            xmlreader.MoveToElement();

            if (!xmlreader.IsEmptyElement)
            {
                // Read through all child nodes
                xmlreader.Read(); // Move into child element(s)

                // Text directly inside the element means an object stored as a value, such as a
                // string or a comma-separated list.
                if (xmlreader.NodeType == XmlNodeType.Text)
                {
                    // Simple array value or string
                    po.StoreValue.Value = ReadValue(po.StoreValue.Type, false);
                }
                else while (xmlreader.NodeType == XmlNodeType.Element)
                    {
                        // For a value-stored object every child element belongs to its single
                        // member; otherwise the child's name selects the member.
                        PersistentObject.MemberValue mv = po.StoredAsValue ? po.Members.FirstOnly() : po.FindMember(xmlreader.Name);
                        if (mv == null)
                        {
                            throw RaiseException(String.Format("Unknown element '{0}' nested in element '{1}'", xmlreader.Name, strPreviousName));
                        }

                        object oContext;

                        // The member names a context entry. If that entry is absent, TryGetValue
                        // leaves null and null is pushed.
                        if (mv.PersistMemberAttribute != null && mv.PersistMemberAttribute.Context != null)
                        {
                            Contexts.TryGetValue(mv.PersistMemberAttribute.Context, out oContext);
                            Context.Push(oContext);
                        }

                        // Consumes the whole child element, leaving the reader on the next sibling
                        // or on this element's end tag, which ends the loop.
                        object oReadValue = ReadMemberValue(mv.Type, po.StoredAsValue);

                        mv.Value = oReadValue;

                        if (mv.PersistMemberAttribute != null && mv.PersistMemberAttribute.KeepAsContextValue != null)
                        {
                            // Members read after this one, including their nested objects, can now
                            // find this value under the given name.
                            Contexts.Add(mv.PersistMemberAttribute.KeepAsContextValue, mv.Store());
                            alstrPushedContexts.Add(mv.PersistMemberAttribute.KeepAsContextValue);
                        }

                        if (mv.PersistMemberAttribute != null && mv.PersistMemberAttribute.Context != null)
                        {
                            Context.Pop();
                        }
                    }
                // Consumes this element's end tag so the caller resumes at the next sibling.
                xmlreader.ReadEndElement();
            }
            else
            {
                // An empty element has no children to read; the object keeps its defaults and Read
                // just steps past the tag.
                xmlreader.Read();
            }

            alstrPushedContexts.ForEach((strContextName) => Contexts.Remove(strContextName));

            // Marks the object as read, whatever path filled it.
            po.Complete = true;

            return po;
        }

        private object ReadMemberValue(System.Type t, bool doNotReadSurroundElements)
        {
            // Arrays and simple values sit inside a wrapper element named after the member.
            // Value-stored objects pass true because their content is not wrapped.
            if (IsArrayType(t) || IsSimpleValue(t))
            {
                // We're reading an array
                bool fIsEmpty = xmlreader.IsEmptyElement; 
                if (!doNotReadSurroundElements && !fIsEmpty)
                {
                    xmlreader.ReadStartElement();
                }

                object oValue = ReadValue(t, fIsEmpty);

                if (!doNotReadSurroundElements)
                {
                    // An empty wrapper was never entered, so the reader is still on it and Read
                    // steps over it; otherwise ReadEndElement consumes the closing tag.
                    if (xmlreader.IsEmptyElement)
                    {
                        xmlreader.Read();
                    }
                    else
                    {
                        xmlreader.ReadEndElement();
                    }
                }

                return oValue;
            }
            // Reading a direct object
            return ReadElement(t);
        }

        /// <summary>
        /// Arrays come back as a List&lt;object&gt;. Text content becomes simple values, and child
        /// elements become objects whose element names give their types.
        /// </summary>
        private object ReadValue(System.Type t, bool isEmptyElement)
        {
            if (IsArrayType(t))
            {
                // We're reading an array of something
                List<object> alo = new List<object>();

                System.Type tDeclaredElementType = GetArrayElementType(t);

                if (!isEmptyElement)
                {
                    xmlreader.MoveToContent();    // Add simple strings as comma separated values
                    if (xmlreader.NodeType == XmlNodeType.Text)
                    {
                        string str = xmlreader.Value;
                        // Quoted parts keep embedded commas. For example, with string elements,
                        // "a,b","c" yields two strings, a,b and c.
                        foreach (string strLeaf in str.SplitStringWithQuotes(",", "\""))
                        {
                            alo.Add(ParseSimpleValue(tDeclaredElementType, strLeaf, true));
                        }
                        xmlreader.Read();
                    }
                    else
                    {
                        Verify.Assert(xmlreader.NodeType == XmlNodeType.Element);
                        while (xmlreader.NodeType == XmlNodeType.Element)
                        {
                            // WriteMemberValue names each array element after the object's type,
                            // so the name is used to look the type up.
                            string strTypeFromElement = xmlreader.Name; // The name will be the type
                            alo.Add(ReadElement(PersistentStorage.LookupType(strTypeFromElement, tDeclaredElementType)));
                        }
                    }
                }
                return alo;
            }
            else
            {
                if (IsSimpleValue(t))
                {
                    // ReadContentAsString reads the text node and moves past it.
                    return ParseSimpleValue(t, xmlreader.ReadContentAsString(), true);
                }
            }

            return ReadElement(t);
        }

        /// <summary>
        /// Builds the exception but does not throw it; callers throw the result. The cast assumes
        /// the reader implements IXmlLineInfo.
        /// </summary>
        private XmlSyntaxException RaiseException(string strMessage)
        {
            IXmlLineInfo ixliMyinfo = (IXmlLineInfo) xmlreader;

            return ixliMyinfo.HasLineInfo() ?
                new XmlSyntaxException(ixliMyinfo.LineNumber, String.Format("{0} at position {1}", strMessage, ixliMyinfo.LinePosition)) :
                new XmlSyntaxException(strMessage);
        }

        /// <summary>
        /// Parse a simple value into an object based on the type
        /// </summary>
        /// <param name="strValue">Null or a valid simpel string representation (or an empty string?)</param>
        /// <param name="t">Null or a class type for the object (not a value type, that would be deserializable, but not persistable by default)</param>
        /// <param name="fStripQuotes">If true, quoted 'simple values' have the surrounding quotes removed</param>
        /// <returns></returns>
        public static object ParseSimpleValue(System.Type t, string strValue, bool fStripQuotes)
        {
            // A null string, or a type that is not a simple value, falls through to null.
            if (strValue != null && IsSimpleValue(t))
            {
                string strStatus = fStripQuotes ? strValue.StripQuotes() : strValue;

                // After StripQuotes, each pair of double quotes becomes one, for example a""b
                // becomes a"b. This undoes the quote doubling in ValueAsString.
                strStatus = strStatus.Replace("\"\"", "\"");
                // The raw string is tested, so an unquoted #0 gives null but a quoted "#0" stays
                // the string #0. An object-typed value is only treated as a string when it starts
                // with a quote.
                if (t == typeof(string) || (t == typeof(object) && strValue.StartsWith("\"")))
                {
                    return strValue == "#0" ? null : strStatus;
                }
                if (t == typeof(short))
                {
                    return XmlConvert.ToInt16(strStatus);
                }
                if (t == typeof(int))
                {
                    return XmlConvert.ToInt32(strStatus);
                }
                if (t == typeof(long))
                {
                    return XmlConvert.ToInt64(strStatus);
                }
                if (t == typeof(ushort))
                {
                    return XmlConvert.ToUInt16(strStatus);
                }
                if (t == typeof(uint))
                {
                    return XmlConvert.ToUInt32(strStatus);
                }
                if (t == typeof(ulong))
                {
                    return XmlConvert.ToUInt64(strStatus);
                }
                // An unquoted value declared as object is parsed as a double.
                if (t == typeof(double) || (t == typeof(object))) // For backwards compatablity use conver to double for objects
                {
                    // "-" is how ValueAsString writes NaN.
                    return strStatus == "-" ? double.NaN : XmlConvert.ToDouble(strStatus);
                }
                if (t == typeof(float))
                {
                    return strStatus == "-" ? float.NaN : XmlConvert.ToSingle(strStatus);
                }
                if (t == typeof(decimal))
                {
                    return XmlConvert.ToDecimal(strStatus);
                }
                if (t == typeof(bool))
                {
                    return XmlConvert.ToBoolean(strStatus);
                }
                if (t == typeof(System.DateTime))
                {
                    // ValueAsString writes dates in UTC form; here they are converted back to
                    // local time.
                    return XmlConvert.ToDateTime(strStatus, XmlDateTimeSerializationMode.Local);
                }
                if (t == typeof(Color))
                {
                    return XMLColorConverter.Parse(strStatus);
                }
                if (t.IsEnum)
                {
                    return new EnumConverter(t).ConvertFromString(strStatus);
                }
            }
            return null;
        }

        /// <summary>
        /// Write an object hierarchy to the XML text stream
        /// </summary>
        /// <param name="o"></param>
        public void Serialize(Object o)
        {
            Serialize(o, null);
        }

        /// <summary>
        /// Write an object hierarchy to the XML text stream
        /// </summary>
        public void Serialize(Object o, object _oContext)
        {
            // Only the converted root is queued here; the XML is written later by Flush.
            alpoRoot.Add(SerializeRoot(o, _oContext, PersistentVersion));
        }

        private void WriteReference(PersistentObject po)
        {
            // Written as "#" plus the ID, which is the form ParseObjectID expects.
            xmlwriter.WriteAttributeString("reference", String.Format("#{0}", po.ID));
        }

        /// <summary>
        /// Write an element based on a persistent object (writing the class implicitly based on the element name, unless declared)
        /// </summary>
        private void WriteElement(PersistentObject po, System.Type typeDeclared)
        {
            // Complete is set before the members are written, so any path that leads back to this
            // object writes a reference instead of recursing again.
            if (!po.Complete)
            {
                po.Complete = true;

                System.Type t = po.Type;

                // Only shared objects get an "id"; single-use objects are read back with ID 0.
                if (po.ReferenceCount > 1)
                {
                    xmlwriter.WriteAttributeString("id", String.Format("#{0}", po.ID));
                }

                // For proxies the type written comes from the wrapped object's runtime type rather
                // than po.Type.
                if (po.IsProxy)
                {
                    // The reader already treats always-proxied types as proxies, so the attribute
                    // is only needed for the others.
                    if (!PersistentStorage.IsAlwaysProxied(typeDeclared))
                    {
                        xmlwriter.WriteAttributeString("proxy", "true");
                    }
                    WriteTypeAttribute(typeDeclared, po.Object.GetType());
                }
                else
                {
                    WriteTypeAttribute(typeDeclared, t);
                }

                // A value-stored object writes its single value straight inside its own element,
                // with no member element around it.
                if (po.StoredAsValue)
                {
                    PersistentObject.MemberValue mv = po.StoreValue;
                    WriteMemberValue(mv.Value, mv.IsForwardReference, mv.Type);
                }
                else foreach (PersistentObject.MemberValue mv in po.Members)
                    {
                        // Members that are not stored or still hold their default are left out; on
                        // reading, those members keep whatever the new object already holds.
                        if (mv.ShouldStore && !mv.IsDefaultValue)
                        {
                            xmlwriter.WriteStartElement(mv.Name);
                            WriteMemberValue(mv.Value, mv.IsForwardReference, mv.Type);
                            xmlwriter.WriteEndElement();
                        }
                    }
            }
        }

        private void WriteTypeAttribute(System.Type typeDeclared, Type t)
        {
            // Roots pass null, and array elements pass their exact type, so neither ever gets a
            // "type" attribute.
            if (typeDeclared != null && typeDeclared != t)
            {
                // Store the type attribute if the user wanted a smaller superclass type as the declared and it isn't the same as the declared type
                xmlwriter.WriteAttributeString("type", TypeName(t));
            }
        }

        private void WriteMemberValue(object o, bool forwardReference, System.Type tDeclared)
        {
            // PersistentObject elements become child elements named by type; any other elements
            // become comma-joined text.
            if (o is System.Array)
            {
                // Handle arrays, since we store them as simple comma-separated values for primatives and strings 
                // note other value types are not supported; they can be achieved with a simple array of complex type (so we write//read the element name to get the class)
                bool fNeedsComma = false;
                System.Type tDeclaredElementType = GetArrayElementType(tDeclared);
                System.Array a = (System.Array)o; // cast for performance
                foreach (object oElem in a)
                {
                    PersistentObject po = oElem as PersistentObject;
                    if (po != null)
                    {
                        System.Type t = po.IsProxy ? po.Object.GetType() : po.Type;
                        xmlwriter.WriteStartElement(TypeName(t));
                        if (!po.Complete)
                        {
                            // The same type is used for the element name and as the declared type,
                            // so no "type" attribute is added.
                            WriteElement((PersistentObject)oElem, t);
                        }
                        else
                        {
                            WriteReference((PersistentObject)oElem);
                        }
                        xmlwriter.WriteEndElement();
                    }
                    else
                    {
                        if (fNeedsComma) xmlwriter.WriteString(",");

                        // Simple array elements are quoted where ValueAsString quotes them, so
                        // embedded commas survive the quote-aware split. For example, the strings
                        // a,b and c become "a,b","c"; numbers stay bare, as in 1,2.
                        xmlwriter.WriteString(ValueOrRefAsString(oElem, true, false));
                        fNeedsComma = true;
                    }
                }
            }
            else if (o is PersistentObject)
            {
                // A forward reference is written as a reference even when its object has not been
                // written yet.
                if (!((PersistentObject)o).Complete && !forwardReference)
                {
                    WriteElement((PersistentObject)o, tDeclared);
                }
                else
                {
                    WriteReference((PersistentObject)o);
                }
            }
            else
            {
                // A string the reader would strip or collapse (wrapped in quotes, or holding two
                // quotes in a row) is written quoted, so it reads back unchanged.
                string str = o as string;
                xmlwriter.WriteString(ValueOrRefAsString(o, str != null && (str.Contains("\"\"") || str.StripQuotes() != str), forwardReference));
            }
        }

        /// <summary>
        /// Convert a null simple value or non null persistent ref into a string (throwing an assert exception for unsupported objects)
        /// </summary>
        public static string ValueAsString(object o, bool fQuotedIfNecessary)
        {
            // Null, and any type that is not a simple value, give null.
            if (o != null)
            {
                System.Type t = o.GetType();
                if (IsSimpleValue(t))
                {
                    // Numeric types return before the quoting step, so they are never quoted.
                    // Strings, bools, dates, colours and enums can be quoted.
                    string strStatus = "";
                    if (t == typeof(string))
                    {
                        strStatus = (string)o;
                    }
                    else if (t == typeof(short))
                    {
                        return XmlConvert.ToString((short)o);
                    }
                    else if (t == typeof(int))
                    {
                        return XmlConvert.ToString((int)o);
                    }
                    else if (t == typeof(long))
                    {
                        return XmlConvert.ToString((long)o);
                    }
                    else if (t == typeof(ushort))
                    {
                        return XmlConvert.ToString((ushort)o);
                    }
                    else if (t == typeof(uint))
                    {
                        return XmlConvert.ToString((uint)o);
                    }
                    else if (t == typeof(ulong))
                    {
                        return XmlConvert.ToString((ulong)o);
                    }
                    else if (t == typeof(double))
                    {
                        // NaN is written as "-", which ParseSimpleValue turns back into NaN.
                        return double.IsNaN((double)o) ? "-" : XmlConvert.ToString((double)o);
                    }
                    else if (t == typeof(float))
                    {
                        return float.IsNaN((float)o) ? "-" : XmlConvert.ToString((float)o);
                    }
                    else if (t == typeof(decimal))
                    {
                        return XmlConvert.ToString((decimal)o);
                    }
                    else
                    {
                        if (t == typeof(bool))
                        {
                            strStatus = XmlConvert.ToString((bool)o);
                        }
                        else if (t == typeof(System.DateTime))
                        {
                            // Dates must be local or unspecified; they are stored in UTC form and
                            // converted back to local on reading.
                            Verify.Assert(((DateTime)o).Kind != DateTimeKind.Utc);
                            strStatus = XmlConvert.ToString((DateTime)o, XmlDateTimeSerializationMode.Utc);
                        }
                        else if (t == typeof(Color))
                        {
                            strStatus = XMLColorConverter.ToString((Color)o);
                        }
                        else if (t.IsEnum)
                        {
                            strStatus = new EnumConverter(t).ConvertToString(o);
                        }
                        else
                        {
                            Verify.Fail("Unsupported type");
                        }
                    }

                    if (!fQuotedIfNecessary) return strStatus;
                    // Handle when we require strings to be quoted                    
                    return "\"" + strStatus.Replace("\"", "\"\"") + "\"";
                }
            }
            return null;
        }

        private static string ValueOrRefAsString(object o, bool fQuotedIfNecessary, bool fForwardRef)
        {
            return ValueAsString(o, fQuotedIfNecessary);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public static string TypeName(Type t)
        {
            // A PersistAttribute name takes precedence over the namespace-qualified type name; the
            // reader maps either back through LookupType.
            PersistAttribute pa = t.GetAttribute<PersistAttribute>();
            return pa != null ? pa.GetName(t) : t.GetTypeNameWithNamespace();
        }
    }
}
