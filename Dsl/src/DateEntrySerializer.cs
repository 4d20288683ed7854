using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Serializes elements of the DateEntry DomainClass.
	/// </summary>
	public class DateEntrySerializer : FormResourceSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Creates an instance of DateEntrySerializer.
		/// </summary>
		public DateEntrySerializer()
			: base()
		{
		}

		/// <summary>
		/// Gets the XML name for DateEntry.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "dateEntry"; }
		}

		/// <summary>
		/// Gets the XML name for DateEntry monikers.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "dateEntryMoniker"; }
		}

		/// <summary>
		/// Gets the attribute name that stores the moniker value.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "name"; }
		}

		/// <summary>
		/// DateEntry deserializer.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An existing instance, if any, to populate by deserializing the reader.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new ArgumentNullException("element");
			if (reader == null) throw new ArgumentNullException("reader");

			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Child elements are read only when the start tag has content and attribute reading
			// has not failed.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				// The loop stops at the first non-element node, normally the end tag, or once
				// reading has failed.
				while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					// Any element that ReadElements left unconsumed is unexpected; it is reported
					// and skipped so the loop keeps moving instead of stalling on it.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// This final skip moves past the element's end, or past the whole element for a
			// self-closing tag, and leaves the reader on the next sibling for the caller.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Deserializes the properties as xml attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to deserialize to.</param>
		/// <param name="reader">Reader to deserialize from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes (serializationContext, element, reader);
			
			DateEntry modelElement = (DateEntry)element;

			// Date
			if(!serializationContext.Result.Failed)
			{
				// The date attribute is optional; when it is absent the element keeps its current
				// Date value.
				string dateString = reader.GetAttribute("date");
				if(dateString != null)
				{
					string dateValue;
					// A value that cannot be converted is reported as ignored and the property is
					// left unchanged, so loading goes on.
					if(SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(dateString), out dateValue))
					{
						modelElement.Date = dateValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "date", typeof(string), dateString);
					}
				}
			}
		}
		
		/// <summary>
		/// Attempts to create a ModelElement instance of DateEntry, using a derived class appropriate for the actual, current XML element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		/// <param name="partition">Partition to add the new instance to.</param>
		/// <returns>New element, or null, of type DateEntry or a derived class.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (reader == null) throw new ArgumentNullException("reader");
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement result = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The tag lookup table is built on first miss and then cached on this
					// serializer instance, so derived classes registered later in the domain
					// directory are not seen by this instance.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClass = null;
					// An unknown tag leaves the result null, which tells the caller this
					// serializer does not handle the element; it is not reported as an error here.
					if (this.derivedClasses.TryGetValue(localName, out derivedClass) && (derivedClass != null))
					{
						// The "as" cast yields null when the derived class's serializer is not a
						// DateEntrySerializer, and the call on the next line would then throw.
						DateEntrySerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as DateEntrySerializer;
						result = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Creates an instance of the element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		/// <param name="partition">Partition to add the new instance to.</param>
		/// <returns>New element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new DateEntry(partition);
		}

		/// <summary>
		/// Creates the derived classes lookup table by scanning through all the derived classes
		/// to find ones that implement DomainClassXmlSerializer and uses that serializer
		/// to find the custom XmlTagName from it.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="domainDataDirectory">Domain information.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tag names are compared with the current culture, the same comparison
			// TryCreateInstance uses for its own tag, so lookups and the direct match behave
			// alike.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo myClass = domainDataDirectory.GetDomainClass(DateEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClasses = myClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo childClass in derivedClasses)
				{
					Type implementationClass = childClass.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from XML.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer classSerializer = serializationContext.Directory.GetSerializer(childClass.Id);
						if (classSerializer != null)
						{
							string xmlTagName = classSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Add throws when two concrete descendants report the same tag
								// name, so tag names must be unique across the hierarchy.
								this.derivedClasses.Add(xmlTagName, childClass);
							}
						}
					}
				}
			}
		}


		//--------------------------------------------------------------------
		// serialization Moniker support
		
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Given an xml reader, attempts to create an appropriate serializer then deserialize for that
		/// reader, and if failing that, to call CreateMonikerInstance to create an instance of this class.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader to deserialize monikers from.</param>
		/// <param name="sourceRolePlayer">ModelElement source of the relationship having a moniker to monikerize.</param>
		/// <param name="relDomainClassId">Id of the relationship class with the moniker.</param>
		/// <param name="partition">Partition that element being deserialized to.</param>
		/// <returns>New element.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (reader == null) throw new ArgumentNullException("reader");
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			if (partition == null) throw new ArgumentNullException("partition");

			Moniker result = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClass = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out derivedClass) && (derivedClass != null))
					{
						// A hard cast is used here, so a serializer of another type throws instead
						// of being skipped; the null check below only covers a missing serializer.
						DateEntrySerializer derivedClassSerializer = (DateEntrySerializer)serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedClassSerializer != null)
						{
							result = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Method that creates a moniker instance of DateEntry.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader to deserialize monikers from.</param>
		/// <param name="sourceRolePlayer">ModelElement source of the relationship having a moniker to monikerize.</param>
		/// <param name="relDomainClassId">Id of the relationship class with the moniker.</param>
		/// <param name="partition">Partition that element being deserialized to.</param>
		/// <returns>New element.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// A missing or empty name attribute is reported and yields a null moniker, so the
			// reference is dropped rather than resolved.
			string monikerString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(monikerString))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			
			// The relationship serializer turns the name into a moniker that is resolved later; a
			// relationship id without a DomainRelationshipXmlSerializer leaves relSerializer null.
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Moniker newMoniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, DateEntry.DomainClassId, monikerString, partition.Store);
			// Location, line and column are kept so that a moniker that cannot be resolved later
			// can be reported at its place in the file.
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
		/// Constructs a lookup table to map XmlTag names to derived classes of DateEntry with moniker serializers.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="domainDataDirectory">Domain information.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo myClass = domainDataDirectory.GetDomainClass(DateEntry.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClasses = myClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo childClass in derivedClasses)
				{
					// Unlike the element table, abstract descendants are kept here, since a
					// moniker only names an existing element and creates none.
					DomainClassXmlSerializer classSerializer = serializationContext.Directory.GetSerializer(childClass.Id);
					if (classSerializer != null)
					{
						string xmlTagName = classSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTagName))
						{
							// Two descendants with the same moniker tag name make Add throw.
							this.derivedClassMonikers.Add(xmlTagName, childClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes an instance of DateEntry as a moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Instance to be serialized.</param>
		/// <param name="writer">XmlWriter to serialize to.</param>
		/// <param name="sourceRolePlayer">Element that the relationship monikerized for element is rolling off of.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer the Moniker will de/serialize from.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new ArgumentNullException("element");
			if (writer == null) throw new ArgumentNullException("writer");
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");

			string monikerString = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerString);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializes an instance of DateEntry.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Instance to be serialized.</param>
		/// <param name="writer">XmlWriter to serialize to.</param>
		/// <param name="rootElementSettings">Serialized element settings.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new ArgumentNullException("element");
			if (writer == null) throw new ArgumentNullException("writer");

			// The schema namespace is written only when the settings are given and name a
			// namespace; otherwise the element has no namespace.
			if ((rootElementSettings != null) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if ((rootElementSettings != null) && (rootElementSettings.Version != null))
			{
				// The version is written with all four parts, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are skipped when writing the attributes failed, but the end tag is
			// still written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Serializes the properties of the element as xml attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">Writer to serialize to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes (serializationContext, element, writer);
			DateEntry modelElement = (DateEntry)element;
			
			// Date
			if(!serializationContext.Result.Failed)
			{
				String dateValue = modelElement.Date;
				// An empty or null date writes no attribute, and reading a missing attribute
				// leaves Date untouched, so both cases round-trip to the element's default.
				if(!serializationContext.Result.Failed && !string.IsNullOrEmpty(dateValue))
				{
					writer.WriteAttributeString("date", dateValue);
				}
			}
		}

		/// <summary>
		/// Generates the correct qualified name using the serializer directory. The qualified name
		/// contains the fully qualified model moniker (gotten by calling ModelMoniker.ToString() on the RootElement)
		/// and the name of the element. The format should be: .../modelName/elementName.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use to get serializers from.</param>
		/// <param name="element">ModelElement to generate the name.</param>
		/// <returns>A string for the value of the Name attribute of the form ".../modelName/elementName".</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			if (element == null) throw new ArgumentNullException("element");

			DateEntry modelElement = (DateEntry)element;
			string elementName = modelElement.Name;
			string parentName = null;
			// The owning form's serializer supplies the parent part, so the element's name is only
			// unique within its form, not across the model.
			ModelElement monikerSource = modelElement.UIProcessForm;
			if (monikerSource != null)
			{
				DomainClassXmlSerializer classSerializer = directory.GetSerializer(monikerSource.GetDomainClass().Id);
				parentName = classSerializer.CalculateQualifiedName(directory, monikerSource);
			}

			// With no owning form, or a form whose name comes back empty, the result is only "/"
			// plus the element name, so two unowned date entries with the same name share one
			// qualified name.
			if (string.IsNullOrEmpty(parentName))
				return string.Format(CultureInfo.CurrentCulture, "/{0}", elementName);

			// A parent name that already carries the model qualifier is joined as is; otherwise a
			// leading slash is added. Example: parent "Main" and element "Start" give
			// "/Main/Start", while a fully qualified parent "x/Main" gives "x/Main/Start".
			if (SimpleMonikerResolver.IsFullyQualified(parentName))
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", parentName, elementName);
			else
				return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", parentName, elementName);
		}

		/// <summary>
		/// Returns monikerQualifier from the serializer for the root element.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use to get serializers from.</param>
		/// <param name="element">ModelElement to get the monikerQualifier from.</param>
		/// <returns>String containing Name of the RootElement.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			if (element == null) throw new ArgumentNullException("element");

			DateEntry modelElement = (DateEntry)element;
			ModelElement monikerSource = modelElement.UIProcessForm;
			if (monikerSource != null)
			{
				DomainClassXmlSerializer classSerializer = directory.GetSerializer(monikerSource.GetDomainClass().Id);
				return classSerializer.GetMonikerQualifier(directory, monikerSource);
			}
			// An element without an owning form has an empty qualifier.
			return string.Empty;
		}
	}
}
