namespace SelvoFen.UIProcessDesigner
{
	#region Namespaces.

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
using System.Globalization;
	using System.IO;
	using System.Xml;
	using System.Xml.Schema;

	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	#endregion

	/// <summary>
	/// XML Serialization Behavior class for the SelectEntry domain class.
	/// </summary>
	public class SelectEntrySerializer : FormResourceSerializer
	{
		#region Constructor

		public SelectEntrySerializer()    //
			: base()
		{
		}
		#endregion

		#region Read methods

		//-------------------------------------------------------------------------

		/// <summary>
		/// Gets the XML tag name used to serialize instances of the 
		/// SelectEntry domain class.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "selectEntry";
			}
		}
		#endregion

		#region Read methods to create moniker

		//-------------------------------------------------------------------------

		/// <summary>
		/// Gets the XML tag name used to serialize monikers of the SelectEntry
		/// domain class.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "selectEntryMoniker";
			}
		}

		//-------------------------------------------------------------------------

		/// <summary>
		/// Gets the XML attribute name used to serialize the 
		/// moniker of the instances of the SelectEntry domain class.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "name";
			}
		}
		#endregion

		#region Read methods to create instance and then to populate

		//-------------------------------------------------------------------------

		/// <summary>
		/// Read method to deserialize XML to populate
		/// an instance of the SelectEntry domain class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to populate.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <exception cref="ArgumentNullException">
		/// Thrown when <paramref name="serializationContext"/> is <see langword="null"/>.-or-
		/// <paramref name="element"/> is <see langword="null"/>.-or-
		/// <paramref name="reader"/> is <see langword="null"/>.
		/// </exception>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		#region Condition testing.

	   		if (serializationContext == null)  // 
	   		{
				throw new ArgumentNullException("serializationContext");
			} 
  
	   		if (element == null)  // 
	   		{
				throw new ArgumentNullException("element");
			} 
  
	   		if (reader == null)  // 
	   		{
				throw new ArgumentNullException("reader");
			} 
	   #endregion

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element such as <selectEntry/> has no children and no end tag, so
			// descending into it would consume the following sibling. Once reading has failed, no
			// children are read either.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
		#region Basic element reading.

				// Skip to the first child of the current element.
				SerializationUtilities.SkipToFirstChild(reader);

				// While node type is element and serialization is OK
				// Loop to inside of current element
				while ( (!serializationContext.Result.Failed) 
					 && (reader.EOF == false) 
					 && (reader.NodeType == XmlNodeType.Element ) )
				{
				#region Nested links (to other domain classes) reading 

					// Read nested links (i.e., owned direction links).
					base.ReadElements(serializationContext, element, reader);

					//-------------------------------------------------------------------------
					// The current element encountered during reading was not handled by ReadElements, so ignore it.
					if (!serializationContext.Result.Failed 
						&& !reader.EOF 
						&& reader.NodeType == XmlNodeType.Element)
				   {
						// An unknown child element is reported and skipped instead of failing the
						// load, so files containing elements this version does not know still
						// open, with only a warning.
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
				   }
				#endregion
				} // end of while loop
		#endregion
			}
			// Always skips the current element, whether it was read, empty or abandoned after a
			// failure. This leaves the reader positioned after this entry for the caller's loop;
			// removing it would make the caller reread the same element.
			SerializationUtilities.Skip(reader); 
		}
		#endregion

		#region Read methods for each property

		//-------------------------------------------------------------------------

		/// <summary>
		/// Deserialize custom properties.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element being deserialized into.</param>
		/// <param name="reader">Xml reader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		   // Let my custom base do common properties too
		   base.ReadPropertiesFromAttributes(serializationContext, element, reader);

		   // Assumes the element is a SelectEntry. Any other type makes instance null, and the
		   // property assignments below would throw.
		   SelectEntry instance = element as SelectEntry;
		   //-------------------------------------------------------------------------
		   if (!serializationContext.Result.Failed)
		   {
			  // A null result means the attribute is absent, which is how the writer records a
			  // null or empty Options. The property is then left at its default.
			  string propertyValue = reader.GetAttribute("options");
			  if (propertyValue != null)
			  {
				 string val;
				 // The attribute text is unescaped before conversion. A value that cannot be
				 // converted is reported through IgnoredPropertyValue and the property keeps its
				 // current value, so one bad attribute never aborts the whole read.
				 if (SerializationUtilities.TryGetValue<string>(
						SerializationUtilities.UnescapeXmlString(propertyValue), 
						out val) )
				 {
					instance.Options = val;
				}
				else 
				{
				   UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
						serializationContext, 
						reader, 
						"options", 
						typeof(string), 
						propertyValue);
				}
			  }
		   }

		   //-------------------------------------------------------------------------
		   if (!serializationContext.Result.Failed)
		   {
			  // Read independently of "options". A missing attribute leaves Selections unchanged
			  // rather than clearing it, which matches the writer leaving out empty values.
			  string propertyValue = reader.GetAttribute("selections");
			  if (propertyValue != null)
			  {
				 string val;
				 if (SerializationUtilities.TryGetValue<string>(
						SerializationUtilities.UnescapeXmlString(propertyValue), 
						out val) )
				 {
					instance.Selections = val;
				}
				else 
				{
				   UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
						serializationContext, 
						reader, 
						"selections", 
						typeof(string), 
						propertyValue);
				}
			  }
		   }
		}
		#endregion

		#region CreateInstance and derived class lookup tables for instance creation

		/// <summary>
		/// Lookup table of xml tag names mapping to derived model element classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		//-------------------------------------------------------------------------

		/// <summary>
		/// Try to create instance of element using reader data during the loading of a file.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition"></param>
		/// <returns>Instance of element.</returns>
		/// <exception cref="ArgumentNullException">
		/// Thrown when <paramref name="serializationContext"/> is <see langword="null"/>.-or-
		/// <paramref name="reader"/> is <see langword="null"/>.-or-
		/// <paramref name="partition"/> is <see langword="null"/>.
		/// </exception>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) 
		{
	   #region Condition testing.

	   		if (serializationContext == null)  // 
	   		{
				throw new ArgumentNullException("serializationContext");
			} 
  
	   		if (reader == null)  // 
	   		{
				throw new ArgumentNullException("reader");
			} 
  
	   		if (partition == null)  // 
	   		{
				throw new ArgumentNullException("partition");
			} 
	   #endregion

			ModelElement element = null;
			if ((!serializationContext.Result.Failed) 
			  && (reader.EOF == false) 
			  && (reader.NodeType == XmlNodeType.Element))
			{
				string tagName = reader.LocalName;
				// Is this element the right type?
				if (string.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// Yes, this reader can handle it.
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// No, it's some other element type. Let's figure out what serializer can handle it.
					if (this.derivedClasses == null)
					{
						// The table is built on first use and then cached on this serializer
						// instance for all later lookups. It is keyed by descendant tag names, so
						// a derived class's tag resolves to that class's own serializer.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClass;
					// An unknown tag leaves element null, which tells the caller that this
					// serializer cannot handle the node.
					if (this.derivedClasses.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						// Now we have the serializer!
						SelectEntrySerializer xmlSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as SelectEntrySerializer;

						// Have it do the work.
						element = xmlSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		//-------------------------------------------------------------------------

		/// <summary>
		/// Create instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition"></param>
		/// <returns>Instance of element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) 
		{
			return new SelectEntry(partition);
		}

		//-------------------------------------------------------------------------
		
		/// <summary>
		/// Constructs lookup table of xml tag names mapping to model element classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory"></param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys are compared with the current culture, the same rule TryCreateInstance uses
			// when it matches its own tag.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SelectEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach(DomainClassInfo d in allDescendants)
				{
					// For abstracts we won't get the serializer because there is none.
					Type t = d.ImplementationClass;
					// Abstract descendants are never instantiated, so they get no entry. A
					// concrete class with no serializer or an empty tag is skipped as well.
					if (!t.IsAbstract)
					{
						DomainClassXmlSerializer s = serializationContext.Directory.GetSerializer(d.Id);
						if (s != null)
						{
							string tag = s.XmlTagName;
							if (!string.IsNullOrEmpty(tag))
							{
								// Add throws if two descendants declare the same XML tag, so tag
								// names must be unique across the hierarchy.
								this.derivedClasses.Add(tag, d);
							}
						}
					}
				}
			}
		}
		#endregion

		#region Monikerization and derived class lookup tables for moniker creation

		/// <summary>
		/// Lookup table of moniker tag names mapping to derived model element classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		//-------------------------------------------------------------------------

		/// <summary>
		/// Try to create instance of moniker using reader data during the loading of a file.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">The element represented by the source of the relationship.</param>
		/// <param name="relDomainClassId">The relationship being deserialized.</param>
		/// <param name="partition"></param>
		/// <returns>Instance of moniker.</returns>
		/// <exception cref="ArgumentNullException">
		/// Thrown when <paramref name="serializationContext"/> is <see langword="null"/>.-or-
		/// <paramref name="reader"/> is <see langword="null"/>.-or-
		/// <paramref name="sourceRolePlayer"/> is <see langword="null"/>.-or-
		/// <paramref name="partition"/> is <see langword="null"/>.
		/// </exception>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
	   #region Condition testing.

	   		if (serializationContext == null)  // 
	   		{
				throw new ArgumentNullException("serializationContext");
			} 
  
	   		if (reader == null)  // 
	   		{
				throw new ArgumentNullException("reader");
			} 
  
	   		if (sourceRolePlayer == null)  // 
	   		{
				throw new ArgumentNullException("sourceRolePlayer");
			} 
  
	   		if (partition == null)  // 
	   		{
				throw new ArgumentNullException("partition");
			} 
	   #endregion

			Moniker result = null;
			if ((!serializationContext.Result.Failed) 
				&& (reader.EOF == false) 
				&& (reader.NodeType == XmlNodeType.Element) )
			{
				string tagName = reader.LocalName;
				// Is this element the right type?
				if (string.Compare(tagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Yes, this reader can handle it.
					result = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// No, it's some other element type. Let's figure out what serializer can handle it.
					if (this.derivedClassMonikers == null)
					{
						// Built lazily and cached, like the instance lookup table, but keyed by
						// moniker tag names.
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClass;
					if (this.derivedClassMonikers.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
                        // Now we have the serializer!
						SelectEntrySerializer xmlSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as SelectEntrySerializer;

						// Have it do the work.
						result = xmlSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return result;
		}

		//-------------------------------------------------------------------------

		/// <summary>
		/// Create instance of moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">The element represented by the source of the relationship.</param>
		/// <param name="relDomainClassId">The relationship being deserialized.</param>
		/// <param name="partition"></param>
		/// <returns>Instance of moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Get the model element name.
		    string monikerStr = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
		    // A moniker with no name attribute cannot be resolved. It is reported as missing and
		    // null is returned, so no dangling reference is created.
		    if (string.IsNullOrEmpty(monikerStr))
		    {
			   UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
			   return null;
		    }

			// Create/reuse a moniker from the name and serializer.
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			// The relationship serializer turns the name into a moniker scoped to the source role
			// player, so the same name under a different form resolves to a different entry.
			Moniker result = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, SelectEntry.DomainClassId, monikerStr, partition.Store);
			// The file location, line and column are recorded so that errors raised later, when
			// the moniker fails to resolve, can point to the referencing XML. Line information
			// exists only when the reader implements IXmlLineInfo.
			result.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				result.Line = lineInfo.LineNumber;
				result.Column = lineInfo.LinePosition;
			}
			return result;
		}

		//-------------------------------------------------------------------------

		/// <summary>
		/// Constructs lookup table for monikers to create proper instance based on tag name.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory"></param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// This table does not filter out abstract classes. Instead it relies on GetSerializer
			// returning null or an empty MonikerTagName for them.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SelectEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach(DomainClassInfo d in allDescendants)
				{
					// Abstract classes will have no serializer, since no instances of them float around.
					DomainClassXmlSerializer s = serializationContext.Directory.GetSerializer(d.Id);
					if (s != null)
					{
						string tag = s.MonikerTagName;
						if (!string.IsNullOrEmpty(tag))
						{
							// Duplicate moniker tags among descendants make Add throw.
							this.derivedClassMonikers.Add(tag, d);
						}
					}
				}
			}
		}
		#endregion

		#region Monikerization Overrides

		//-------------------------------------------------------------------------

		/// <summary>
		/// Output moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">Xml writer to output to.</param>
		/// <param name="sourceRolePlayer">The element represented by the source of the relationship.</param>
		/// <param name="relSerializer">The DomainRelationship serializer to which the element belongs.</param>
		/// <exception cref="ArgumentNullException">
		/// Thrown when <paramref name="serializationContext"/> is <see langword="null"/>.-or-
		/// <paramref name="element"/> is <see langword="null"/>.-or-
		/// <paramref name="writer"/> is <see langword="null"/>.-or-
		/// <paramref name="sourceRolePlayer"/> is <see langword="null"/>.-or-
		/// <paramref name="relSerializer"/> is <see langword="null"/>.
		/// </exception>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
	   #region Condition testing.

	   		if (serializationContext == null)  // 
	   		{
				throw new ArgumentNullException("serializationContext");
			} 
  
	   		if (element == null)  // 
	   		{
				throw new ArgumentNullException("element");
			} 
  
	   		if (writer == null)  // 
	   		{
				throw new ArgumentNullException("writer");
			} 
  
	   		if (sourceRolePlayer == null)  // 
	   		{
				throw new ArgumentNullException("sourceRolePlayer");
			} 
  
	   		if (relSerializer == null)  // 
	   		{
				throw new ArgumentNullException("relSerializer");
			} 
	   #endregion

		    // The name is computed by the relationship serializer, which makes it relative to the
		    // source role player. It must therefore round-trip through MonikerizeReference when
		    // the file is read back.
		    string monikerName = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerName);
			writer.WriteEndElement();
		}
		#endregion

		#region Write methods

		//-------------------------------------------------------------------------

		/// <summary>
		/// Write method to serialize an instance of the 
		/// SelectEntry class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement instance to serialize.</param>
		/// <param name="writer">XmlWriter stream to serialize to.</param>
		/// <param name="rootElementSettings">Settings for serializing a root element. May be null.</param>
		/// <exception cref="ArgumentNullException">
		/// Thrown when <paramref name="serializationContext"/> is <see langword="null"/>.-or-
		/// <paramref name="element"/> is <see langword="null"/>.-or-
		/// <paramref name="writer"/> is <see langword="null"/>.
		/// </exception>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Condition testing.

	   		if (serializationContext == null)  // 
	   		{
				throw new ArgumentNullException("serializationContext");
			} 
  
	   		if (element == null)  // 
	   		{
				throw new ArgumentNullException("element");
			} 
  
	   		if (writer == null)  // 
	   		{
				throw new ArgumentNullException("writer");
			} 
	   #endregion

		    // The schema namespace is applied only when the settings carry a non-empty one.
		    // Otherwise the element is written with no namespace.
		    if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
		    {
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
		    }
		    else
		    {
				writer.WriteStartElement(this.XmlTagName);
		    }
		    if (rootElementSettings != null)
		    {
				Version v = rootElementSettings.Version;
				if (v != null)
				{
					writer.WriteAttributeString("dslVersion", v.ToString(4));
				}
		    }

			// Attributes must be written before any child element, because an XmlWriter cannot add
			// attributes once element content has started.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// If writing the properties failed, the children are skipped but the end tag is still
			// written, so the XML stays well-formed.
			if (!serializationContext.Result.Failed)
			{
				#region Write owned direction links as nested elements.
				//-------------------------------------------------------------------------

				// Write forward (ownership-style) links to child elements.
				base.WriteElements(serializationContext, element, writer);
				#endregion
			}
			writer.WriteEndElement();
		}

		//-------------------------------------------------------------------------

		/// <summary>
		/// Serialize properties.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element being serialized.</param>
		/// <param name="writer">Xml writer.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		   // Let custom base go first
		   base.WritePropertiesAsAttributes(serializationContext, element, writer);

		   SelectEntry instance = element as SelectEntry;
		   if (!serializationContext.Result.Failed)
		   {
			  //--------------------------------------------------------------
			  string options = instance.Options;
			  // Null and empty values are both left out rather than written as an empty attribute.
			  // On reading, an absent attribute leaves the property at its default.
			  if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(options))
			  {
				 writer.WriteAttributeString("options", options);
			  }
		   }
		   if (!serializationContext.Result.Failed)
		   {
			  //--------------------------------------------------------------
			  string selections = instance.Selections;
			  if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(selections))
			  {
				 writer.WriteAttributeString("selections", selections);
			  }
		   }
		}
		#endregion

		#region Qualified Moniker Support

		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Condition testing.
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			#endregion
			// A qualified name has the form qualifier/name. For example, if the owning form's name
			// is "Main", the result is "/Main/Choice"; with no owning form or an empty qualifier,
			// it is "/Choice".
			var instance = element as SelectEntry;
			var name = instance.Name;
			string qualify = null;
			var uiProcessForm = instance.UIProcessForm;
			if (uiProcessForm != null)
			{
				// The owner's serializer is looked up by its runtime domain class, so a form
				// subtype contributes its own qualified name.
				var serializer = directory.GetSerializer(uiProcessForm.GetDomainClass().Id);
				qualify = serializer.CalculateQualifiedName(directory, uiProcessForm);
			}

			// A leading slash is added only when the owner's name is not already fully qualified,
			// so names never start with a doubled separator.
			if (string.IsNullOrEmpty(qualify))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", name);
			}
			else
			{
				if (SimpleMonikerResolver.IsFullyQualified(qualify))
					return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualify, name);
				else
					return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualify, name);
			}
		}

		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Condition testing.
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			#endregion
			// The qualifier is inherited from the owning form. An entry with no form gets an empty
			// qualifier, which is never null.
			var instance = element as SelectEntry;
			var uiProcessForm = instance.UIProcessForm;
			if (uiProcessForm != null)
			{
				var serializer = directory.GetSerializer(uiProcessForm.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, uiProcessForm);
			}
			else
				return string.Empty;
		}
		#endregion
	}
}
