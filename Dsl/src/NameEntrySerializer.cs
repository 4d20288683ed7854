/*
 * Maps a NameEntry model element to and from an XML element named nameEntry, and maps references
 * to it to and from a nameEntryMoniker element. Its five name parts (title, given, middle, family,
 * suffix) travel as attributes. When reading, TryCreateInstance or TryCreateMonikerInstance picks
 * the serializer from the element's tag and creates the element or moniker. Read then fills
 * properties from attributes and hands child elements to the base class. Tags of derived classes
 * go into two lookup tables that are built on first need and kept for the life of the serializer
 * instance. Qualified names and moniker qualifiers are built by walking up to the owning
 * UIProcessForm's serializer.
 */
namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Diagnostics;
	using System.Drawing.Design;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// Serializes a NameEntry instance into an XML document.
	/// </summary>
	public class NameEntrySerializer : FormResourceSerializer
	{
		#region Fields
		/// <summary>
		/// Maps each concrete descendant's XmlTagName to its DomainClassInfo. It is null until the
		/// first unmatched tag reaches TryCreateInstance, and it is never rebuilt after that.
		/// </summary>
		private System.Collections.Generic.Dictionary<string,DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps each descendant's MonikerTagName to its DomainClassInfo. It is filled lazily by
		/// TryCreateMonikerInstance in the same way and is also never rebuilt.
		/// </summary>
		private System.Collections.Generic.Dictionary<string,DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the NameEntrySerializer class.
		/// </summary>
		public NameEntrySerializer() : 
				base()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the XML tag name for serializing this class.
		/// </summary>
		/// <value>nameEntry</value>
		public override string XmlTagName
		{
			// Constant tag matched by TryCreateInstance and written by Write. Changing it makes
			// previously saved files stop matching on read.
			[DebuggerStepThrough]
			get { return "nameEntry"; }
		}

		/// <summary>
		/// Gets the XML tag name for serializing a reference to this class.
		/// </summary>
		/// <value>nameEntryMoniker</value>
		public override string MonikerTagName
		{
			// Tag that WriteMoniker writes and that TryCreateMonikerInstance matches, so both
			// sides must agree.
			[DebuggerStepThrough]
			get { return "nameEntryMoniker"; }
		}

		/// <summary>
		/// Gets the serialized name of the moniker attribute.
		/// </summary>
		/// <value>name</value>
		public override string MonikerAttributeName
		{
			// Attribute that carries the serialized reference. WriteMoniker writes it and
			// CreateMonikerInstance reads it.
			[DebuggerStepThrough]
			get { return "name"; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Reads the properties, child elements and moniker references using the specified SerializationContext instance and XmlReader instance.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// Attributes are read first, so a failure recorded here skips all child parsing. The
			// reader is still advanced by the final Skip.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// An empty element such as <nameEntry given="x"/> has no children, so child
				// reading is bypassed.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					// The loop stops as soon as a failure is recorded, input ends, or the reader
					// leaves element content. An end tag, for example, ends it.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// The base class consumes the child elements it recognises. Whatever
						// element remains afterwards is unknown here.
						base.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed)
						{
							// If the base class stopped on an element it did not consume, that
							// element is reported and skipped. This keeps the loop moving instead
							// of stopping on the same node forever.
							if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
							{
								UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
								SerializationUtilities.Skip(reader);
							}
						}
					}
				}
			}
			// Runs on every path: after a failure, for an empty element, and after children were
			// read.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the properties from XML attributes using the specified SerializationContext instance, ModelElement instance, and XmlReader instance.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Inherited attributes are read before the five name parts.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// The element must be a NameEntry. The casts below are not null-checked before the
			// setters are used.
			NameEntry instanceOfNameEntry = element as NameEntry;
			// Attempt to retrieve the NameTitle property value.
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute("nameTitle");
				if (value != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(value), out propertyValue))
					{
						instanceOfNameEntry.NameTitle = propertyValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "nameTitle", typeof(string), value);
					}
				}
			}

			// Attempt to retrieve the Given property value.
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute("given");
				if (value != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(value), out propertyValue))
					{
						instanceOfNameEntry.Given = propertyValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "given", typeof(string), value);
					}
				}
			}
			// Attempt to retrieve the Middle property value.
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute("middle");
				if (value != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(value), out propertyValue))
					{
						instanceOfNameEntry.Middle = propertyValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "middle", typeof(string), value);
					}
				}
			}

			// Attempt to retrieve the Family property value.
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute("family");
				if (value != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(value), out propertyValue))
					{
						instanceOfNameEntry.Family = propertyValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "family", typeof(string), value);
					}
				}
			}

			// Attempt to retrieve the Suffix property value.
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute("suffix");
				if (value != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(value), out propertyValue))
					{
						instanceOfNameEntry.Suffix = propertyValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "suffix", typeof(string), value);
					}
				}
			}
		}

		/// <summary>
		/// Creates a new NameEntry instance within the specified Partition, using the specified SerializationContext and XmlReader instance.
		/// </summary>
		/// <returns>The new NameEntry instance.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Returns null instead of throwing when the reader is not on an element, input has
			// ended, a failure is recorded, or the tag is unknown. This lets a caller try several
			// serializers in turn.
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}
			ModelElement element = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// Exact match on "nameEntry" creates a base NameEntry. Any other tag, for example
				// a derived class's tag, falls through to the lookup table.
				if (string.Compare(elementName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Handle the derived classes
					if (this.derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClassInfo = null;
					// An unknown tag leaves element null, and TryCreateInstance returns null.
					if (this.derivedClasses.TryGetValue(elementName, out domainClassInfo) && domainClassInfo != null)
					{
						// The serializer registered for the derived class is cast to
						// NameEntrySerializer, so that class's own CreateInstance override builds
						// the element.
						NameEntrySerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as NameEntrySerializer;
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Creates a new instance of NameEntry using the specified the SerializationContext and XmlReader.
		/// </summary>
		/// <returns>The new NameEntry instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The element is created with no property assignments. Its properties are filled in
			// later by Read from the reader's attributes, and the reader is not used here.
			return new NameEntry(partition, new PropertyAssignment[0]);
		}

		/// <summary>
		/// Builds derivedClasses from every descendant of NameEntry in the domain model. Only
		/// descendants that are not abstract, have a registered serializer, and have a non-empty
		/// tag are added.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys are compared with the current culture, matching the string.Compare used in
			// TryCreateInstance.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(NameEntry.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in allDerivedClasses)
				{
					System.Type implementationClass = derivedDomainClass.ImplementationClass;
					// Abstract classes cannot be instantiated, so their tags are left out. They
					// are never created from XML.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						if (derivedClassSerializer != null)
						{
							string xmlTagName = derivedClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Dictionary.Add throws ArgumentException if two descendants share
								// a tag, so every concrete descendant's tag must be unique.
								derivedClasses.Add(xmlTagName, derivedDomainClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes a moniker reference to the specified NameEntry instance.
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
			Moniker moniker = null;
			// Same gatekeeping as TryCreateInstance. The result is null when nothing matches, so
			// the caller can try other serializers.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// A nameEntryMoniker tag is handled here. Monikers of derived classes are resolved
				// through the lookup table below.
				if (string.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Handle the derived classes
					if (this.derivedClassMonikers == null)
					{
						// Built once per serializer instance, like the class tag table.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(elementName, out domainClassInfo) && domainClassInfo != null)
					{
						// Delegates to the derived class's serializer so that its
						// CreateMonikerInstance override is used.
						NameEntrySerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as NameEntrySerializer;
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Reads a moniker for NameEntry instances using the specified SerializationContext instance and XmlReader instance.
		/// </summary>
		/// <returns>A new moniker instance.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Reads the name attribute and unescapes it before it is checked.
			string attributeValue = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// A missing or empty name cannot identify a target. It is reported through
			// MissingMoniker and produces no moniker.
			if (string.IsNullOrEmpty(attributeValue))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			// The relationship serializer for relDomainClassId turns the text into a moniker aimed
			// at NameEntry.DomainClassId. Resolution therefore depends on that relationship's
			// rules.
			DomainRelationshipXmlSerializer serializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Moniker moniker = serializer.MonikerizeReference(serializationContext, sourceRolePlayer, NameEntry.DomainClassId, attributeValue, partition.Store);
			// The moniker records where it was read. Line and column are taken only when the
			// reader implements IXmlLineInfo.
			moniker.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}

		/// <summary>
		/// Unlike the class tag table, abstract descendants are not filtered out. A reference may
		/// name an instance of any descendant.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(NameEntry.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in allDerivedClasses)
				{
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
					if (derivedClassSerializer != null)
					{
						string monikerTagName = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							// Duplicate moniker tags among descendants make Add throw
							// ArgumentException.
							derivedClassMonikers.Add(monikerTagName, derivedDomainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes an XML moniker reference to the specified NameEntry instance using the specified SerializationContext instance, XmlWriter instance, and DomainRelationshipXmlSerializer instance.
		/// </summary>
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
			// The relationship serializer decides the reference text. It is the same serializer
			// type that CreateMonikerInstance uses to resolve the text back into a moniker.
			string monikerValue = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			// Produces <nameEntryMoniker name="..."/>. XmlWriter escapes the attribute value as it
			// is written.
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, monikerValue);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes an XML model element to the specified NameEntry instance using the specified the SerializationContext instance, XmlWriter instance, and RootElementSettings instance.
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
			// The schema namespace is applied only when the settings supply a non-empty one.
			// Otherwise the element is written without a namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// Attributes must be written before any child element. The XmlWriter cannot add
			// attributes once content has started.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed)
			{
				// Children are written only if writing the attributes recorded no failure.
				base.WriteElements(serializationContext, element, writer);
			}
			// The end tag is written even after a failure, so the writer's element nesting stays
			// balanced.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes an instance's properties to XML attributes using the specified instances of SerializationContext, ModelElement, and XmlWriter.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// As on the read side, the element must be a NameEntry. The casts are used without a
			// null check.
			NameEntry instanceOfNameEntry = element as NameEntry;
			// Each of the five blocks writes its attribute only when the value is neither null nor
			// empty. Because of this, an empty string and null both save as no attribute. When the
			// file is read back, ReadPropertiesFromAttributes then leaves that property with the
			// value NameEntry was created with.
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfNameEntry.NameTitle;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("nameTitle", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfNameEntry.Given;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("given", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfNameEntry.Middle;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("middle", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfNameEntry.Family;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("family", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfNameEntry.Suffix;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("suffix", propertyValue);
				}
			}
		}

		/// <summary>
		/// Returns a qualified name for the specified NameEntry instance using the specified DomainXmlSerializerDirectory instance.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// The qualified name is the owning form's qualified name followed by this element's
			// Name. Name is not checked for null or uniqueness here.
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
	
			NameEntry nameEntry = element as NameEntry;
			// The property itself
			string localName = nameEntry.Name;
	
			// Get the name of the element this element is embedded in.
			string parentQualifiedName = null;
			
			// The parent's own serializer computes its qualified name. Names are therefore built
			// recursively up the embedding chain.
			ModelElement parentElement = nameEntry.UIProcessForm;
			DomainClassXmlSerializer serializer;
			if (parentElement != null)
			{
				serializer = directory.GetSerializer(parentElement.GetDomainClass().Id);
				parentQualifiedName = serializer.CalculateQualifiedName(directory, parentElement);
			}
	
			// With no parent, or a parent whose name comes out empty, the result is rooted. For
			// example, Name "Title" gives "/Title".
			if (string.IsNullOrEmpty(parentQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", localName);
			}
	
			// For a parent name P that IsFullyQualified accepts, the result is "P/Title". A P it
			// rejects is given a leading slash instead, giving "/P/Title".
			if (SimpleMonikerResolver.IsFullyQualified(parentQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", parentQualifiedName, localName);
			}
	
			return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", parentQualifiedName, localName);		
		}

		/// <summary>
		/// Returns a moniker qualifier for the specified NameEntry instance using the specified DomainXmlSerializerDirectory instance.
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
			// The qualifier is inherited from the owning form through that form's serializer. A
			// NameEntry with no form gets an empty qualifier.
			NameEntry nameEntry = element as NameEntry;
			ModelElement parentElement = nameEntry.UIProcessForm;
			if (parentElement != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(parentElement.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, parentElement);
			}
			return string.Empty;
		}
		#endregion
	}
}
