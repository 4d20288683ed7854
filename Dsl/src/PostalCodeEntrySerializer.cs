// T4 Template version:1.5.0.0 - Wrapper Serializer 

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;

namespace SelvoFen.UIProcessDesigner
{
    public class PostalCodeEntrySerializer : FormResourceSerializer
    {
		/// <summary>
		/// Stores lazily constructed lookup dictionary for derived classes
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Stores lazily constructed lookup dictionary for derived class monikers
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;        

		#region Constructor
		/// <summary>
		/// Default constructor for use by the Deserialization Framework
		/// </summary>
		public PostalCodeEntrySerializer() : base()
		{
		}
		#endregion

		#region Serialization
		/// <summary>
		/// XML Tag for PostalCodeEntry
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "postalCodeEntry"; }
		}

		/// <summary>
		/// XmlTagName for the moniker representing the root role of the associated relationship of type FormResourceHasElements, which cannot be deserialized from this model element's XML content.
		/// The moniker identifies a tree descendant, of type FormResource, that contains this model element's XML content.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "postalCodeEntryMoniker"; }
		}

		/// <summary>
		/// Attribute name for the moniker representing the root role of the associated relationship of type FormResourceHasElements, which cannot be deserialized from this model element's XML content.
		/// The moniker identifies a tree descendant, of type FormResource, that contains this model element's XML content.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "name"; }
		}

		/// <summary>
		/// Deserialize the given reader into the given ModelElement
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">ModelElement to populate from reader</param>
		/// <param name="reader">Xml reader</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }

			// Read in property assignments from attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element such as <postalCodeEntry postalCode="12345"/> carries only
			// attributes, so child reading is skipped.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);

				// Each pass lets ReadElements consume the child elements it recognizes; whatever
				// element is left is reported and skipped, so the loop always moves forward and
				// never stalls on an unknown tag.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// Read elements of PostalCodeEntry
					ReadElements(serializationContext, element, reader);

					// Skip unrecognized xml element
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Moves the reader past this element's end tag so the caller resumes at the next
			// sibling.
			SerializationUtilities.Skip(reader);
			return;
		}

		/// <summary>
		/// Read ModelElement properties for PostalCodeEntry from reader attributes
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">ModelElement to populate from reader</param>
		/// <param name="reader">Xml reader</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Read property Assignments from base class.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// get .Net instance of generated PostalCodeEntry
			PostalCodeEntry postalCodeEntryInstance = element as PostalCodeEntry;

			// error handling in base class.
            if (!serializationContext.Result.Failed)
            {
                string propPostalCodeValue = reader.GetAttribute("postalCode");
                // A missing attribute leaves PostalCode at its default; only a value that is
                // present but cannot be converted is reported.
                if (propPostalCodeValue != null)
                {
                    String convertedPostalCodeValue;

                    // The attribute text is XML-unescaped before conversion, so an escaped value
                    // such as "A&amp;B" is stored as "A&B".
                    if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(propPostalCodeValue), out convertedPostalCodeValue))
                    {
                        postalCodeEntryInstance.PostalCode = convertedPostalCodeValue;
                    }
                    else
                    {
                        // The raw, still-escaped text is passed into the warning so the message
                        // shows what is actually in the file.
                        UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "postalCode", typeof(string), propPostalCodeValue);
                    }
                }
            }
		}

		/// <summary>
		/// Deserializes Domain Class PostalCodeEntry or attempts to identify the
		/// concrete Derived Domain Class whose XML content is in the given reader.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="partition">Partition in which to create ModelElement</param>
		/// <returns>New instance of PostalCodeEntry or a Derived Domain Class of PostalCodeEntry</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			if (partition == null) { throw new ArgumentNullException("partition"); }

			ModelElement element = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Tag match is exact and culture-sensitive; a tag that differs only in case falls
				// through to the derived-class lookup below and, if unmatched there, yields null
				// so the caller can try other serializers.
				if (0 == string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture))
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else // look for hierarchical derived types
				{
					// The derived-class table is built once per serializer instance, on the first
					// tag that is not this class's own, and reused for every later element.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClass = null;
					// A null return from TryCreateInstance means the current element is not a
					// PostalCodeEntry or any registered derived type; it is not an error.
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// Every serializer found through the lookup is expected to derive from
						// this one, because the table holds only descendants of PostalCodeEntry.
						PostalCodeEntrySerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as PostalCodeEntrySerializer;
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Default instance creator for PostalCodeEntry
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="partition">Partition in which to create ModelElement</param>
		/// <returns>New instance of PostalCodeEntry</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new UIProcessDesigner.PostalCodeEntry(partition);
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys are XML tag names, so two derived classes with the same tag would make Add
			// throw; each concrete descendant needs a distinct tag.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(PostalCodeEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendants = rootClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo derivedClass in descendants)
				{
					Type derivedClassType = derivedClass.ImplementationClass;
					// Abstract descendants are left out because no element can be created for
					// them; the moniker table below keeps them, since a reference may name any
					// subtype.
					if (!derivedClassType.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedSerializer != null)
						{
							string derivedClassTag = derivedSerializer.XmlTagName;
							// Descendants whose serializer has no tag cannot appear as elements
							// and are not registered.
							if (!string.IsNullOrEmpty(derivedClassTag))
							{
								derivedClasses.Add(derivedClassTag, derivedClass);
							}
						}
					}
				}
			}
		}


		public override Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			if (sourceRolePlayer == null) { throw new ArgumentNullException("sourceRolePlayer"); }
			if (partition == null) { throw new ArgumentNullException("partition"); }

			Moniker element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Moniker tags are matched the same way as element tags: exact, culture-sensitive,
				// then a lazily built derived-class table.
				if (0 == string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture))
				{
					element = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else // look for hierarchical derived types
				{
					// Built separately from the element table because it is keyed by
					// MonikerTagName, not XmlTagName.
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						PostalCodeEntrySerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as PostalCodeEntrySerializer;
						element = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Default instance creator for deserializing a moniker for a PostalCodeEntry from xml using the given reader context.
		/// The moniker identifies a tree descendant, of type FormResource, that contains this model element's XML content.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="sourceRolePlayer">Model element containing this model element's XML content.</param>
		/// <param name="relDomainClassId">Id of the relationship class of type FormResourceHasElements for which the moniker represents the target role.</param>
		/// <param name="partition">Partition in which to create ModelElement</param>
		/// <returns>New instance of PostalCodeEntry</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The reference is read from the "name" attribute; a missing attribute and an empty
			// one are both reported as a missing moniker.
			string monikerReference = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(monikerReference))
			{
				// Current implementation that we do not call ReportError on the
				// SerializationContext if the returned Moniker is
				// null.
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				// Returning null after the message, without failing the context, lets reading go
				// on past a single bad reference.
				return null;
			}

			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;

			// The relationship serializer turns the short name into a full reference, using
			// sourceRolePlayer as the scope, so the moniker can be resolved after the whole file
			// is loaded.
			Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, PostalCodeEntry.DomainClassId, monikerReference, partition.Store);
			
			// File, line and column are recorded so an unresolved moniker can be reported at the
			// exact spot in the source file.
			moniker.Location = serializationContext.Location;

			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}

			return moniker;
		}


		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(PostalCodeEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendants = rootClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo derivedClass in descendants)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string derivedClassTag = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedClassTag))
						{
							derivedClassMonikers.Add(derivedClassTag, derivedClass);
						}
					}
				}
			}
		}


		/// <summary>
		/// Serializes the given PostalCodeEntry moniker to the given writer.
		/// The moniker identifies a tree descendant, of type PostalCodeEntry, that contains this model element's XML content.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">ModelElement to serialize</param>
		/// <param name="writer">Xml writer</param>
		/// <param name="sourceRolePlayer">Model element containing this model element's XML content.</param>
		/// <param name="relSerializer">Relationship serializer for FormResourceHasElements</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			if (writer == null) { throw new ArgumentNullException("writer"); }
			if (sourceRolePlayer == null) { throw new ArgumentNullException("sourceRolePlayer"); }
			if (relSerializer == null) { throw new ArgumentNullException("relSerializer"); }




			// The relationship serializer decides the reference text, so the written name matches
			// what MonikerizeReference expects when the file is read back.
			string monikerReference = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerReference);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serialize ModelElement PostalCodeEntry to given writer.
		/// Write property assignments as attributes in the xml element and child model elements in xml sub-elements.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">ModelElement to serialize</param>
		/// <param name="writer">Xml writer</param>
		/// <param name="rootElementSettings">Settings to be used for the root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			if (writer == null) { throw new ArgumentNullException("writer"); }

			// The schema namespace is applied only when settings are given, which is the case for
			// the root element of a file; nested elements are written without a namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write Property Assignments as attributes in this element
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Child elements are written only when the attributes were written without error, but
			// the end tag is always written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				// Write sub-elements
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		///  Writes PostalCodeEntry properties as xml attributes
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">ModelElement to serialize</param>
		/// <param name="writer">Xml writer</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Write Property Assignments as attributes.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// get .Net instance of generated PostalCodeEntry
			PostalCodeEntry postalCodeEntryInstance = element as PostalCodeEntry;

			// error handling in base class.
			if (!serializationContext.Result.Failed)
			{
                String value = postalCodeEntryInstance.PostalCode;
				// An empty or null PostalCode is not written, so on reading it comes back as the
				// property's default and not as an empty string.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(value))
				{
					writer.WriteAttributeString("postalCode", value);
				}
			}
		}

		/// <summary>
		/// Default qualified name assignment for PostalCodeEntry based on name
		/// </summary>
		/// <param name="directory">Directory to use in serialization.</param>
		/// <param name="element">FieldElement ModelElement being serialized.</param>
		/// <returns>
		/// Qualified name for the specified domain element
		/// </returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) { throw new ArgumentNullException("directory"); }
			if (element == null) { throw new ArgumentNullException("element"); }
		
			PostalCodeEntry postalCodeEntryInstance = element as PostalCodeEntry;
		
			string name = postalCodeEntryInstance.Name;
			// Find qualifier from the root FormResource

			// get qualifierClass and cache serializer
			// if it is null, return nothing
			string qualifier = null;
			// The owning form provides the qualifier; an entry with no form is addressed by its
			// own name alone.
			ModelElement qualifierRolePlayer = postalCodeEntryInstance.UIProcessForm;
			if (qualifierRolePlayer != null)
			{	
				DomainClassXmlSerializer serializer = directory.GetSerializer(qualifierRolePlayer.GetDomainClass().Id);
				qualifier = serializer.CalculateQualifiedName(directory, qualifierRolePlayer);
			}

			// Examples: with no qualifier, name "Zip" gives "/Zip"; with a fully qualified
			// "/Order" it gives "/Order/Zip"; with an unqualified "Order" it gives "/Order/Zip" as
			// well, so every result starts with "/".
			if (string.IsNullOrEmpty(qualifier))
			{
				return String.Format(CultureInfo.CurrentCulture, "/{0}", name);
			}
			else if (SimpleMonikerResolver.IsFullyQualified(qualifier))
			{
				return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, name);
			}
			else
			{
				return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, name);
			}
		}

		/// <summary>
		/// Retrieve the qualifier for this model element from the root identifier class.
		/// </summary>
		/// <param name="directory">Directory to use in serialization.</param>
		/// <param name="element">FieldElement ModelElement being serialized.</param>
		/// <returns>
		/// The Qualifier for the specified domain element.
		/// </returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) { throw new ArgumentNullException("directory"); }
			if (element == null) { throw new ArgumentNullException("element"); }
		
			PostalCodeEntry postalCodeEntryInstance = element as PostalCodeEntry;

			ModelElement qualifierRolePlayer = postalCodeEntryInstance.UIProcessForm;
			if (qualifierRolePlayer != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(qualifierRolePlayer.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, qualifierRolePlayer);
			}
			// An entry with no owning form has an empty qualifier, never null.
			return string.Empty;
		}
        #endregion
    }
}
