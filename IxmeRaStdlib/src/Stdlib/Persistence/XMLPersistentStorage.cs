/*
 * Reads and writes object graphs as XML on top of PersistentStorage. On the write side, Create
 * opens a writer and emits the root element with version and application attributes. Each
 * Serialize call queues the result of SerializeRoot in alpoRoot, and Flush, also called by
 * Dispose, writes every queued root, closes the root element and ends the document. On the read
 * side, Open reads those attributes and moves past the root start tag. Each Deserialize call then
 * reads one top-level element through ReadElement, ReadMemberValue and ReadValue, which recurse
 * into members and arrays, until EOF meets the closing root tag.
 */
namespace IxmeRa.Stdlib.Persistence {
	using System;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;
	using IxmeRa.Stdlib.Testing;
	using System.Security;

	public class XMLPersistentStorage : PersistentStorage, IDisposable {
		/// <summary>
		/// Open sets only the reader and Create only the writer, so Flush picks its branch by
		/// whichever of these two is non-null.
		/// </summary>
		XmlReader xmlreader = null;
		XmlWriter xmlwriter = null;

		protected internal XMLPersistentStorage(bool isRestoring) : this(isRestoring, null) { }

		/// <summary>
		/// Roots queued by Serialize, in call order; nothing reaches the writer until Flush walks
		/// this list.
		/// </summary>
		private System.Collections.Generic.List<PersistentStorage.PersistentObject> alpoRoot;
		protected internal XMLPersistentStorage(bool isRestoring, PersistentStorage stored) : base(isRestoring, stored) {
			alpoRoot = new System.Collections.Generic.List<PersistentObject>();
		}
		
		/// <summary>
		/// Disposing flushes, so a using block around a storage made by Create ends with a complete
		/// document unless the storage was abandoned.
		/// </summary>
		void IDisposable.Dispose() { Flush(); }
		/// <summary>
		/// Roots are buffered in alpoRoot and written only here. Shared objects therefore get their
		/// "id" on first output, and later uses, a later root among them, become references. If the
		/// storage is Abandoned, the open writer is dropped without finishing the document.
		/// </summary>
		public virtual void Flush() {
			if (xmlwriter != null) {
				if (Abandoned) {
					xmlwriter = null;
					return;
				}
				try {
					// Each root element is named after the root object's runtime type. A root
					// already marked Complete, because an earlier root wrote it as a member, gets
					// only a reference attribute.
					foreach (PersistentObject po in alpoRoot) {
						xmlwriter.WriteStartElement(EnableTypeLookupAttribute.TypeName(po.Object.GetType()));
						if (!po.Complete) { WriteElement(po, null); } else { WriteReference(po); }
						xmlwriter.WriteEndElement();
					}
					// Closes the root element opened in InitialiseCreateStream.
					xmlwriter.WriteEndElement();
					xmlwriter.WriteEndDocument();
					xmlwriter.Close();
				} catch {
					// The writer is cleared, so a second Flush, such as the one from Dispose,
					// finds no writer and does nothing before the exception is rethrown.
					Abandoned = true;
					xmlwriter = null;
					throw;
				}
				xmlwriter.Dispose();
				xmlwriter = null;
			} else if (xmlreader != null) {
				// The caller's TextReader stays open because the reader was created with
				// CloseInput = false.
				xmlreader.Close();
				xmlreader.Dispose();
				xmlreader = null;
			}
		}

		public static XMLPersistentStorage Open(TextReader s, string _strRootName) {
			XMLPersistentStorage ps = new XMLPersistentStorage(true);
			ps.InitialiseReadFromStream(s, _strRootName);
			return ps;
		}

		protected void InitialiseReadFromStream(TextReader s, string _strRootName) {
			try {
				// Whitespace is ignored so that the indented output of InitialiseCreateStream has
				// no whitespace nodes between elements, which the element loops in ReadElement and
				// ReadValue depend on.
				xmlreader = XmlReader.Create(s, new XmlReaderSettings() { CloseInput = false, IgnoreComments = true, IgnoreWhitespace = true });
				// The version is 0 when the first element is not the expected root. It is
				// int.MaxValue when the root matches but carries no version attribute, as in <Doc
				// application="x"> read with root name "Doc".
				PersistentVersion = 0;
				RootElementName = _strRootName;
				xmlreader.MoveToContent();
				if (xmlreader.IsStartElement(_strRootName)) {
					PersistentVersion = int.MaxValue;
					if (xmlreader.MoveToAttribute("version")) { PersistentVersion = xmlreader.ReadContentAsInt(); }
					if (xmlreader.MoveToAttribute("application")) { Application = xmlreader.ReadContentAsString(); }
					if (xmlreader.MoveToAttribute("applicationVersion")) { ApplicationVersion = xmlreader.ReadContentAsString(); }
				}
				// Moves off the root start tag, or off its last attribute, onto the first child so
				// that EOF and Deserialize see the first stored object.
				xmlreader.Read();
			} catch (XmlException e) {
				// Only the line number of the XmlException is carried into the new message.
				throw new Exception(string.Format("File is not in the expected format ({0})", e.LineNumber));
			}
		}
		public static XMLPersistentStorage Create(TextWriter s, string _strRootName, int _version) { return Create(s, _strRootName, _version, null); }
		public static XMLPersistentStorage Create(TextWriter s, string _strRootName, int _version, PersistentStorage stored) {
			XMLPersistentStorage ssStorage = new XMLPersistentStorage(false, stored);
			ssStorage.InitialiseCreateStream(s, _strRootName, _version);
			return ssStorage;
		}

		protected void InitialiseCreateStream(TextWriter s, string _strRootName, int _version) { 
			// CloseOutput = false leaves the TextWriter to its owner; tab indentation is harmless
			// on reading because whitespace is ignored there.
			xmlwriter = XmlWriter.Create(s, new XmlWriterSettings() { CloseOutput = false, Indent = true, IndentChars = "\t" });
			xmlwriter.WriteStartDocument();
			xmlwriter.WriteStartElement(_strRootName);
			// The version, application and applicationVersion attributes written here are the ones
			// InitialiseReadFromStream reads back.
			xmlwriter.WriteAttributeString("version", _version.ToString());
			xmlwriter.WriteAttributeString("application", ApplicationBase.ProductName);
			xmlwriter.WriteAttributeString("applicationVersion", ApplicationBase.VersionAsString);
			PersistentVersion = _version;
			RootElementName = _strRootName;
		}

		/// <summary>
		/// Reads the element at the reader's position, then runs StoreMemberValues from the count
		/// of _map before this read, so the pass starts at the objects this call added. The context
		/// is pushed for the read only, and the restore notifications follow. At EOF the result is
		/// null; a stored object that is not a T also yields null because of the as cast.
		/// </summary>
		public T Deserialize<T>(object _oContext = null) where T : class {
			if (!EOF) {
				Context.Push(_oContext);
				int idxRoot = _map.Count;
				PersistentObject po = ReadElement(null, PersistentStorage.LookupType(xmlreader.Name, typeof(T)));
				StoreMemberValues(idxRoot);
				Context.Pop();
				NotifyPostRestore();
				PostStoreMemberValues();
				return po.BindProxy() as T;
			}
			return default(T);
		}
		/// <summary>
		/// At EOF this returns null rather than an empty list; otherwise it keeps calling
		/// Deserialize until the closing root tag.
		/// </summary>
		public System.Collections.Generic.List<T> DeserializeMultiple<T>(object _oContext = null) where T : class {
			if (EOF) { return null; }
			System.Collections.Generic.List<T> l = new System.Collections.Generic.List<T>();
			while (!EOF) {
				l.Add(Deserialize<T>(_oContext));
			}
			return l;
		}

		/// <summary>
		/// At top level the end tag is the root's closing tag, so EOF becomes true after the last
		/// stored object.
		/// </summary>
		public bool EOF { get { return xmlreader.NodeType == XmlNodeType.EndElement || xmlreader.EOF; } }

		/// <summary>
		/// The element's forms are tried in order. A "Null" element gives null. A reference
		/// attribute gives an object looked up by id, with "#0" meaning null. Otherwise a type
		/// attribute overrides the declared type, and an id attribute plus proxy rules feed
		/// FindElseCreateObject.
		/// </summary>
		private PersistentObject ReadElement(PersistentObject parent, Type tDeclared, object located = null) {
			string strElementName = xmlreader.Name;
			Type tdef = tDeclared;
			if (strElementName == "Null") { xmlreader.Read(); return null; }
			if (xmlreader.MoveToAttribute("reference")) {
				string sr = xmlreader.ReadContentAsString();
				xmlreader.Read();
				// The reference value "#0" maps to null without a lookup.
				return sr == "#0" ? null : FindObjectByID(sr);
			}
			if (xmlreader.MoveToAttribute("type")) { tdef = PersistentStorage.LookupType(xmlreader.ReadContentAsString(), tDeclared); }
			string strUniqueID = xmlreader.MoveToAttribute("id") ? xmlreader.ReadContentAsString() : null;
			// A proxy is assumed for always-proxied types even without the attribute, matching
			// WriteElement, which omits the attribute for those types.
			bool isProxy = IsAlwaysProxied(tdef) || xmlreader.MoveToAttribute("proxy");
			PersistentObject po = FindElseCreateObject(tdef, strUniqueID, isProxy, located);

			// Push any key classes onto the context stack
			System.Collections.Generic.List<string> elementsToRemove = new System.Collections.Generic.List<string>();
			// Returns from the last attribute read to the element itself, so IsEmptyElement
			// reflects the element.
			xmlreader.MoveToElement();
			if (!xmlreader.IsEmptyElement) {

				xmlreader.Read(); // read the start tag
				// Text directly inside the element means the object was written as a single stored
				// value.
				if (xmlreader.NodeType == XmlNodeType.Text) {
					po.StoreValue.Value = ReadValue(po, po.StoreValue.Type, false);
				} else {
					while (xmlreader.NodeType == XmlNodeType.Element) {
						string strMemberName = xmlreader.Name;
						// For an object stored as a value, the child element's name is not checked
						// and its first member takes the content.
						var mv = po.StoredAsValue ? IxmeRa.Stdlib.Collections.CollectionHelpers.FirstOnly<PersistentObject.MemberValue>(po.Members) : po.FindMember(strMemberName);
						if (mv == null) {
							throw RaiseException(string.Format("Unknown element '{0}' nested in element '{1}'", strMemberName, strElementName));
						}
						// If this is supposed to be a context variable, then the size of the context
						// stack is possibly going to change. We take a local copy, so that we can 
						// let go of it when we're done
						if (mv.PersistMemberAttribute != null && mv.PersistMemberAttribute.Context != null) {
							// The pushed context value stays on the stack only while this one
							// member is read and is popped after it.
							Context.Push(GetContextValue(mv.PersistMemberAttribute.Context));
						}

						// Read the value
						object oVal = ReadMemberValue(po, mv.Type, po.StoredAsValue, mv.PersistMemberAttribute != null && mv.PersistMemberAttribute.IsLocated && po.Object != null ? Reflection.GetMemberValue(mv.MemberInfo, po.Object) : null);

						// Set the member to be this value
						mv.Value = oVal;
						// The member's stored value is registered under that name until every
						// sibling has been read. It is removed after the closing tag, so only
						// later members of this element can use it.
						if ((mv.PersistMemberAttribute != null) && (mv.PersistMemberAttribute.KeepAsContextValue != null)) {
							AddKeepContext(mv.PersistMemberAttribute.KeepAsContextValue, mv.Store());
							elementsToRemove.Add(mv.PersistMemberAttribute.KeepAsContextValue);
						}
						if (mv.PersistMemberAttribute != null && mv.PersistMemberAttribute.Context != null) {
							Context.Pop();
						}
					} // end while
				}
				// Non-empty elements need their end tag consumed here so that the caller's loop
				// lands on the next sibling.
				xmlreader.ReadEndElement(); // We consume the end element
			} else {
				xmlreader.Read(); // read '/>'
			}
			foreach (string k in elementsToRemove) { Contexts.Remove(k); }
			// Marked Complete only after all members are read.
			po.Complete = true;
			return po;
		}
		/// <summary>
		/// Arrays and simple values are wrapped in a member element that this method opens and
		/// closes unless doNotReadSurroundElements is set; other types are read as elements in
		/// their own right.
		/// </summary>
		private object ReadMemberValue(PersistentObject parent, Type t, bool doNotReadSurroundElements, object located = null) {
			if (IsArrayType(t) || IsSimpleValue(t)) {
				// An empty member element with no attributes, such as <Items/>, has no start tag
				// to read and yields an empty list for an array type.
				bool bEmptyElement = xmlreader.IsEmptyElement && !xmlreader.HasAttributes;
				if (!doNotReadSurroundElements && !bEmptyElement) { xmlreader.ReadStartElement(); } // read the member start element
				var o = (ReadValue(parent, t, bEmptyElement));
				if (!doNotReadSurroundElements) {
					// An element not yet consumed, the empty case, is skipped with Read; otherwise
					// its end tag is read.
					if (xmlreader.IsEmptyElement) {
						xmlreader.Read();
					} else {
						xmlreader.ReadEndElement(); // read the member end element
					}
				}
				return o;
			} else {
				return ReadElement(parent, t, located);
			}
		}
		private object ReadValue(PersistentObject parent, Type t, bool isEmptyList) {
			// Arrays are returned as a List<object>, not as a typed array.
			if (PersistentStorage.IsArrayType(t)) {
				System.Collections.Generic.List<object> l = new System.Collections.Generic.List<object>();
				Type tElt = PersistentStorage.GetArrayElementType(t);
				if (!isEmptyList) {
					xmlreader.MoveToContent();
					// Text content holds comma-separated simple values, as WriteMemberValue writes
					// them. For an Int32 element type, 1,2,3 yields three boxed ints.
					if (xmlreader.NodeType == XmlNodeType.Text) { // Maintain binary format backwards compatability
						foreach (string s in StringHelpers.SplitStringWithQuotes(xmlreader.Value, ",", "\"")) {
							l.Add(ParseSimpleValue(tElt, s, true));
						}
						xmlreader.Read(); // read the text value
					} else {
						Verify.Assert(xmlreader.NodeType == XmlNodeType.Element);
						// The element form holds one child per item, and each child's name is
						// looked up as a type with the array element type as the fallback.
						while (xmlreader.NodeType == XmlNodeType.Element) {
							string key = xmlreader.Name;
							l.Add(ReadElement(parent, PersistentStorage.LookupType(key, tElt)));
						}
					}
				}
				return l;
			}
			if (IsSimpleValue(t)) { return ParseSimpleValue(t, xmlreader.ReadContentAsString(), true); }
			return ReadElement(parent, t);
		}
		/// <summary>
		/// Builds the exception without throwing it, so callers write throw RaiseException(...).
		/// The line and position are added when the reader has line information.
		/// </summary>
		private XmlSyntaxException RaiseException(string strMessage) {
			IXmlLineInfo lineInfo = (IXmlLineInfo)xmlreader;
			if (lineInfo.HasLineInfo()) {
				return new XmlSyntaxException(lineInfo.LineNumber, string.Format("{0} at position {1}", strMessage, lineInfo.LinePosition));
			}
			return new XmlSyntaxException(strMessage);
		}
		/// <summary>
		/// Returns null for a null string or a type this method does not handle. When quotes are
		/// stripped, a doubled quote "" is turned back into a single quote.
		/// </summary>
		static public object ParseSimpleValue(Type t, string strValue, bool fStripQuotes) {
			if (strValue != null && IsSimpleValue(t)) {
				string strSanitised = fStripQuotes ? StringHelpers.StripQuotes(strValue) : strValue;
				if (fStripQuotes) { strSanitised = strSanitised.Replace("\"\"", "\""); }
				// For a declared type of object, only a value that starts with a quote is read as
				// a string; any other object value falls through to the double branch.
				if (t == typeof(string) || (t == typeof(object) && strValue.StartsWith("\""))) {
					// "#0" is tested on the raw value, so a quoted "#0" still reads as the string
					// #0 rather than null.
					return strValue == "#0" ? null : strSanitised;
				} else if (t == typeof(System.Int16)) { return XmlConvert.ToInt16(strSanitised);
				} else if (t == typeof(System.Int32)) { return XmlConvert.ToInt32(strSanitised);
				} else if (t == typeof(System.Int64)) { return XmlConvert.ToInt64(strSanitised);
				} else if (t == typeof(System.UInt16)) { return XmlConvert.ToUInt16(strSanitised);
				} else if (t == typeof(System.UInt32)) { return XmlConvert.ToUInt32(strSanitised);
				} else if (t == typeof(System.UInt64)) { return XmlConvert.ToUInt64(strSanitised);
				} else if (t == typeof(double) || t == typeof(object)) {
					// "-" stands for NaN, the same token ValueAsString writes.
					return strSanitised == "-" ? double.NaN : XmlConvert.ToDouble(strSanitised);
				} else if (t == typeof(float)) {
					return strSanitised == "-" ? float.NaN : XmlConvert.ToSingle(strSanitised);
				} else if (t == typeof(decimal)) {
					return XmlConvert.ToDecimal(strSanitised);
				} else if (t == typeof(bool)) {
					return XmlConvert.ToBoolean(strSanitised);
				} else if (t == typeof(DateTime)) {
					// ValueAsString writes dates in UTC; reading them in Local mode turns them
					// back into local time.
					return XmlConvert.ToDateTime(strSanitised, XmlDateTimeSerializationMode.Local);
				} else if (t == typeof(System.Drawing.Color)) {
					return XMLColorConverter.Parse(strSanitised);
				} else if (t.IsEnum) {
					return new System.ComponentModel.EnumConverter(t).ConvertFromString(strSanitised);
				}
			}
			return null;
		}

		public void Serialize(object o) { Serialize(o, null); }
		/// <summary>
		/// Only the object graph is built here, through SerializeRoot at the storage's version; XML
		/// output waits for Flush. Any failure marks the storage Abandoned before rethrowing.
		/// </summary>
		public void Serialize(object o, object _oContext) {
			try {
				alpoRoot.Add(SerializeRoot(o, _oContext, PersistentVersion));
			} catch {
				Abandoned = true;
				throw;
			}
		}

		public bool Abandoned { get; private set; }

		private void WriteReference(PersistentObject po) {
			xmlwriter.WriteAttributeString("reference", po.ID);
		}
		/// <summary>
		/// Complete is set before any output, so a cycle that leads back to this object writes a
		/// reference instead of recursing. An id attribute is written only when the object is
		/// referenced more than once, which is what later reference attributes resolve against.
		/// </summary>
		private void WriteElement(PersistentObject po, Type typeDeclared) {
			if (!po.Complete) {
				po.Complete = true;
				Type typeActual = po.Type;
				if (po.ReferenceCount > 1) { xmlwriter.WriteAttributeString("id", po.ID); }
				if (po.IsProxy) {
					if (!IsAlwaysProxied(typeDeclared)) { xmlwriter.WriteAttributeString("proxy", "true"); }
					// For a proxy, the type attribute uses the wrapped object's runtime type.
					WriteTypeAttribute(typeDeclared, po.Object.GetType());
				} else {
					WriteTypeAttribute(typeDeclared, typeActual);
				}
				if (po.StoredAsValue) {
					var value = po.StoreValue;
					WriteMemberValue(value.Value, value.IsForwardReference, value.Type);
				} else {
					foreach (PersistentObject.MemberValue value in po.Members) {
						// Members that should not be stored or still hold their default value
						// produce no element, so reading leaves them untouched.
						if (value.ShouldStore && !value.IsDefaultValue) {
							xmlwriter.WriteStartElement(value.Name);
							WriteMemberValue(value.Value, value.IsForwardReference, value.Type);
							xmlwriter.WriteEndElement(); // end of this member, or, the entire object
						}
					}
				}
			}
		}
		/// <summary>
		/// A type attribute is written only when the runtime type differs from a known declared
		/// type. Roots and array items pass their own type, so their element name alone names the
		/// type.
		/// </summary>
		private void WriteTypeAttribute(Type typeDeclared, Type t) {
			if (typeDeclared != null && typeDeclared != t) {
				xmlwriter.WriteAttributeString("type", EnableTypeLookupAttribute.TypeName(t));
			}
		}
		/// <summary>
		/// In arrays, persistent objects become elements named after their type, and nulls in
		/// complex-typed arrays become &lt;Null/&gt;. Simple values are joined with commas, each
		/// quoted with inner quotes doubled, so the strings a and b"c give "a","b""c".
		/// </summary>
		private void WriteMemberValue(object o, bool forwardReference, Type tDeclared) {
			if (o is Array) {
				bool fNeedsComma = false;
				Type typeObj = GetArrayElementType(tDeclared);
				foreach (object _oRelement in (Array)o) {
					PersistentObject otherpo = _oRelement as PersistentObject;
					if (otherpo != null) {
						Type __type = otherpo.IsProxy ? otherpo.Object.GetType() : otherpo.Type;
						xmlwriter.WriteStartElement(EnableTypeLookupAttribute.TypeName(__type));
						if (!otherpo.Complete) { WriteElement((PersistentObject)_oRelement, __type); } else { WriteReference((PersistentObject)_oRelement); }
						xmlwriter.WriteEndElement();
					} else if (IsComplexType(typeObj)) {
						xmlwriter.WriteElementString("Null", null);
					} else {
						if (fNeedsComma) { xmlwriter.WriteString(","); }
						xmlwriter.WriteString(ValueOrRefAsString(_oRelement, true, false));
						fNeedsComma = true;
					}
				}
			} else {
				if (o is PersistentObject) {
					var _value = (PersistentObject)o;
					// An object already written, or marked as a forward reference, is written only
					// as a reference attribute.
					if (!_value.Complete && !forwardReference) {
						WriteElement((PersistentObject)o, tDeclared);
					} else {
						WriteReference((PersistentObject)o);
					}
				} else {
					// A string the reader would strip or collapse (wrapped in quotes, or holding two
					// quotes in a row) is written quoted, so it reads back unchanged.
					string str = o as string;
					xmlwriter.WriteString(ValueOrRefAsString(o, str != null && (str.Contains("\"\"") || StringHelpers.StripQuotes(str) != str), forwardReference));
				}
			}
		}

		/// <summary>
		/// Numbers return early and are never quoted; only strings, bools, dates, colours and enums
		/// pass through the quoting step. With quoting, ab"c becomes "ab""c". Null or a type this
		/// method does not handle gives null.
		/// </summary>
		public static string ValueAsString(object o, bool fQuotedIfNecessary) {
			if (o != null) {
				var t = o.GetType();
				if (IsSimpleValue(t)) {
					string s = "";
					if (t == typeof(string)) { s = (string)o;
					} else if (t == typeof(System.Int16)) { return XmlConvert.ToString((System.Int16)o);
					} else if (t == typeof(System.Int32)) { return XmlConvert.ToString((System.Int32)o);
					} else if (t == typeof(System.Int64)) { return XmlConvert.ToString((System.Int64)o);
					} else if (t == typeof(System.UInt16)) { return XmlConvert.ToString((System.UInt16)o);
					} else if (t == typeof(System.UInt32)) { return XmlConvert.ToString((System.UInt32)o);
					} else if (t == typeof(System.UInt64)) { return XmlConvert.ToString((System.UInt64)o);
					} else if (t == typeof(double)) { 
						return double.IsNaN((double)o) ? "-" : XmlConvert.ToString((double)o);
					} else if (t == typeof(float)) {
						return float.IsNaN((float)o) ? "-" : XmlConvert.ToString((float)o);
					} else if (t == typeof(decimal)) {
						return XmlConvert.ToString((decimal)o);
					} else if (t == typeof(bool)) {
						s = XmlConvert.ToString((bool)o);
					} else if (t == typeof(DateTime)) {
						// Kind must not be Utc; the value is then written converted to UTC.
						Verify.Assert(((DateTime)o).Kind != DateTimeKind.Utc);
						s = XmlConvert.ToString((DateTime)o, XmlDateTimeSerializationMode.Utc);
					} else if (t == typeof(System.Drawing.Color)) {
						s = XMLColorConverter.ToString((System.Drawing.Color)o);
					} else if (t.IsEnum) {
						s = new System.ComponentModel.EnumConverter(t).ConvertToString(o);
					} else {
						Verify.Fail("Unsupported type");
					}
					return fQuotedIfNecessary ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;

				}
			}
			return null;
		}
		static private string ValueOrRefAsString(object o, bool fQuotedIfNecessary, bool fForwardRef) {
			return ValueAsString(o, fQuotedIfNecessary);
		}
	}
}
