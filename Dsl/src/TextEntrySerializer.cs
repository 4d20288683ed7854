using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Serializer for the TextEntry domain class.
	/// </summary>
	public class TextEntrySerializer : FormResourceSerializer
	{
		private Dictionary<string,DomainClassInfo> derivedClasses;
		private Dictionary<string,DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Initializes an instance of the serializer.
		/// </summary>
		public TextEntrySerializer()
		{
		}

		/// <summary>
		/// Returns the name of the xml tag used for the serialized class.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"textEntry"; }
		}

		/// <summary>
		/// Returns the name of the moniker xml tag used for the serialized class.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"textEntryMoniker"; }
		}

		/// <summary>
		/// Returns the name of the xml attribute used when serializing a moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"name"; }
		}

		/// <summary>
		/// Reads the serialized data of <paramref name="element"/> and its children from XML and acts accordingly.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new ArgumentNullException("element");
			if (reader == null) throw new ArgumentNullException("reader");

			// Read in all xml attributes and set values of appropriate properties.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if(!(serializationContext.Result.Failed))
			{
				if(reader.IsEmptyElement == false)
				{

					// The reader must sit on the first child before the loop begins, or the
					// NodeType check would see the start tag of this element itself.
					SerializationUtilities.SkipToFirstChild(reader);
					while(!(serializationContext.Result.Failed) && !(reader.EOF) && (reader.NodeType == XmlNodeType.Element))
					{
						// Read child elements
						base.ReadElements(serializationContext, element, reader);
						// ReadElements returns while still on an element only when it did not
						// recognise that element. Skipping it here keeps the loop from spinning on
						// the same node.
						if(!(serializationContext.Result.Failed) && !(reader.EOF) && (reader.NodeType == XmlNodeType.Element))
						{
							// If we get here, we bumped into an unknown element type; warn and skip it
							UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}

				}
			}
			// This runs whether or not reading failed, so the reader always moves past this
			// element and the caller's loop can go on with the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads in all properties from the xml attributes.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// The as cast gives null for an element that is not a TextEntry, and the property
			// assignment below would then throw.
			TextEntry instanceOfTextEntry = element as TextEntry;

			// Serialize property /TextValue of custom type System.String.
			if (!(serializationContext.Result.Failed))
			{
				// This property is optional, and only processed if the attribute is found.
				string textValueAsString = reader.GetAttribute("textValue");
				// A missing attribute leaves the property at the value it had when the element was
				// created.
				if (textValueAsString != null)
				{
					string textValueAsSpecificType;
					// Get the property value from the persisted stream.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(textValueAsString), out textValueAsSpecificType))
					{
						instanceOfTextEntry.TextValue = textValueAsSpecificType;
					}
					else
					{
						// Value could not be parsed.
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"textValue", typeof(string), textValueAsString);
					}
				}
			}
		}

		/// <summary>
		/// Determines if the current reader element corresponds to this instance's element and constructs an instance of the class if applicable.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if(serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if(reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if(partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			ModelElement newInstance = null;
			if(!(serializationContext.Result.Failed) && !(reader.EOF) && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// The comparison is culture-sensitive and exact. A tag that differs only in case
				// does not match here and falls through to the derived-class lookup.
				if(string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// The actual element being read corresponds to this instance.
					newInstance = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// In this case, the discovered element may represent a derived class of this element's class.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					DomainClassInfo derivedClassInfo = null;
					// Any tag not in the table leaves newInstance null. Callers treat null as
					// meaning this serializer does not handle the element.
					if (derivedClasses.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// There is a derived class whose element tag corresponds to the current element, 
						// so invoke its serializer's CreateInstance method.
						TextEntrySerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as TextEntrySerializer;
						// This assumes every non-abstract descendant is serialized by a
						// TextEntrySerializer or a subclass of it. Otherwise the cast gives null
						// and this call throws.
						newInstance = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newInstance;
		}

		/// <summary>
		/// Constructs an instance of this class's metaclass.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The element is created with no properties set. Its properties are filled in
			// afterwards by Read from the XML attributes.
			return new TextEntry(partition, new PropertyAssignment[] {});
		}

		/// <summary>
		/// Method that constructs the lookup table of derived classes.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisClass = domainDataDirectory.GetDomainClass(TextEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendantsInCurrentCompoundDesigner = thisClass.AllDescendants;
			if (allDescendantsInCurrentCompoundDesigner != null)
			{
				foreach (DomainClassInfo descendant in allDescendantsInCurrentCompoundDesigner)
				{
					Type implementationType = descendant.ImplementationClass;
					// Abstract descendants are left out because they can never be created from
					// XML. The moniker table below keeps them, since a reference may name an
					// abstract type.
					if (!implementationType.IsAbstract)
					{
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (derivedClassSerializer != null)
						{
							string derivedClassTag = derivedClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedClassTag))
							{
								// Add throws if two descendants share a tag. Each concrete
								// descendant must therefore have its own XML tag name.
								derivedClasses.Add(derivedClassTag, descendant);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Determines if the current reader element corresponds to this instance's element and creates a moniker instance if applicable.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}

			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			Moniker newMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// The actual element being read corresponds to this instance.
					newMoniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// In this case, the discovered element may represent a derived class of this element's class.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				
					DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// There is a derived class whose element tag corresponds to the current element, 
						// so invoke its serializer's CreateMonikerInstance method.
						TextEntrySerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as TextEntrySerializer;
						newMoniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}				
				}
			}
			return newMoniker;
		}


		/// <summary>
		/// Constructs a moniker instance.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader positioned on the moniker element.</param>
		/// <param name="sourceRolePlayer">The element that the relationship being persisted at this point relates from.</param>
		/// <param name="relDomainClassId">The relationship class being persisted at this point.</param>
		/// <param name="partition">The partition the moniker belongs to.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerName = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// An attribute that is missing or empty is reported and gives no moniker. Reading
			// continues, so one bad reference does not stop the load.
			if (string.IsNullOrEmpty(monikerName))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			DomainRelationshipXmlSerializer derivedRelSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			// The relationship serializer decides how the name is turned into a moniker. The
			// moniker is always made for TextEntry, even when a derived serializer created it.
			Moniker newMoniker = derivedRelSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, TextEntry.DomainClassId, monikerName, partition.Store);

			// The file location and the line and column are kept so that a moniker that cannot be
			// resolved later can be reported at its place in the file. Line info is only there
			// when the reader supports IXmlLineInfo.
			newMoniker.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				newMoniker.Line = lineInfo.LineNumber;
				newMoniker.Column = lineInfo.LinePosition;
			}
			return newMoniker;
		}

		/// <summary>
		/// Method that constructs the lookup table of derived class serializers.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisClass = domainDataDirectory.GetDomainClass(TextEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendantsInCurrentCompoundDesigner = thisClass.AllDescendants;
			if (allDescendantsInCurrentCompoundDesigner != null)
			{
				foreach (DomainClassInfo descendant in allDescendantsInCurrentCompoundDesigner)
				{
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (derivedClassSerializer != null)
					{
						string derivedClassTag = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedClassTag))
						{
							// Add throws if two descendants share a moniker tag name.
							derivedClassMonikers.Add(derivedClassTag, descendant);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes out moniker xml for the element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to write a moniker for.</param>
		/// <param name="writer">The xml writer.</param>
		/// <param name="sourceRolePlayer">The element that this relationship is being persisted from. This may not be the role player,
		/// since a derived class may only provide serialization for the behavior of one or more ancestor classes.</param>
		/// <param name="relSerializer">The serializer for the relationship being persisted.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new ArgumentNullException("relSerializer");
			}
			// The reference text comes from the relationship serializer, so it matches the form
			// that the MonikerizeReference call above reads back.
			string serializedMoniker = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, serializedMoniker);
			writer.WriteEndElement();
		}


		/// <summary>
		/// Writes out the xml start tag for this element and its properties turned into xml attributes,
		/// followed by its child elements represented as nested xml tags, followed by the tag end.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}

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
				// In case this is a root element, emit a dslVersion attribute to indicate the current version of the Dsl definition.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write properties as attributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Child elements are skipped once writing has failed, but the end tag below is still
			// written so the XML stays well formed.
			if (!(serializationContext.Result.Failed))
			{
				//  Write role/linked properties which can be represented by nested xml tags.
				base.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes out all properties which can be represented as xml attributes and have non-default values.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			TextEntry instanceOfTextEntry = element as TextEntry;

			// Serialize property /TextValue with domaindatatype System.String
			if(!(serializationContext.Result.Failed))
			{
				string textValueAsString = instanceOfTextEntry.TextValue;
				// Null and empty values are both left out. On reading, a missing attribute leaves
				// TextValue unchanged, so an empty value does not round-trip as a distinct value.
				if (!(serializationContext.Result.Failed) && !string.IsNullOrEmpty(textValueAsString))
				{
					writer.WriteAttributeString(@"textValue", textValueAsString);
				}
			}
		}

		/// <summary>
		/// Ask an element to calculate its qualified name.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			TextEntry instanceOfTextEntry = element as TextEntry;
			string localName = instanceOfTextEntry.Name;

			const string ElementWithoutQualifierPath = @"/{0}";
			const string ElementWithQualifierPath = @"/{0}/{1}";
			const string FullyQualifiedElementPath = @"{0}/{1}";

			string qualifiedName = null;
			// The qualified name is built from the holding form, so moving an entry to another
			// form changes the name that monikers store for it.
			ModelElement rootdocument = instanceOfTextEntry.UIProcessForm;

		    if (rootdocument != null)
		    {
		        DomainClassXmlSerializer rootSerializer = directory.GetSerializer((rootdocument.GetDomainClass()).Id);
		        qualifiedName = rootSerializer.CalculateQualifiedName(directory, rootdocument);
		    }

			if (string.IsNullOrEmpty(qualifiedName))
			{
				// Without a holding form, or when the form has no qualified name, the result is
				// rooted at "/". For example, the name "email" gives "/email".
				qualifiedName = string.Format(CultureInfo.CurrentCulture, ElementWithoutQualifierPath, localName);  
			}
			else if (SimpleMonikerResolver.IsFullyQualified(qualifiedName))
			{
				// A fully qualified form name is joined with a single slash and no leading one.
				// For example, form name N and entry "email" give "N/email".
				qualifiedName = string.Format(CultureInfo.CurrentCulture, FullyQualifiedElementPath, qualifiedName, localName); 
			}
			else
			{
				// A form name that is not fully qualified gets a leading slash. For example, form
				// name "signup" and entry "email" give "/signup/email".
				qualifiedName = string.Format(CultureInfo.CurrentCulture, ElementWithQualifierPath, qualifiedName, localName); 
			}

			return qualifiedName;
		}

		/// <summary>
		/// Ask an element what moniker resolver it can be located by.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			TextEntry instanceOfTextEntry = element as TextEntry;
			ModelElement parent = instanceOfTextEntry.UIProcessForm;

			if (parent != null)
			{
				DomainClassXmlSerializer rootSerializer = directory.GetSerializer((parent.GetDomainClass()).Id);
				// The qualifier always comes from the holding form. An entry with no form gives an
				// empty qualifier.
				return rootSerializer.GetMonikerQualifier(directory, parent);
			}
			return string.Empty;
		}
	}
}
