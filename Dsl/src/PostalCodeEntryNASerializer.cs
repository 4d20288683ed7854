using System;
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Xml Serializer for PostalCodeEntryNA
	/// </summary>
	public partial class PostalCodeEntryNASerializer : PostalCodeEntrySerializer
	{
		#region Constructor
		/// <summary>
		/// PostalCodeEntryNA XML Serializer
		/// </summary>
		public PostalCodeEntryNASerializer()
		{
		}
		#endregion // Constructor

		#region Properties

		#region XmlTagName
		/// <summary>
		/// Gets the name of the element corresponding to this domain class (PostalCodeEntryNA).
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "postalCodeEntryNA"; }
		}
		#endregion // XmlTagName

		#region MonikerTagName
		/// <summary>
		/// Gets the name of the element by which a moniker to this domain class (PostalCodeEntryNA) is represented in XML.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "postalCodeEntryNAMoniker"; }
		}
		#endregion // MonikerTagName

		#region MonikerAttributeName
		/// <summary>
		/// Gets the name of the attribute corresponding to the single identifying attribute (PostalCodeEntryNA.Name) 
		/// for this domain class (PostalCodeEntryNA).
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "name"; }
		}
		#endregion // MonikerAttributeName

		#endregion // Properties

		#region Read methods

		#region Read
		/// <summary>
		/// Read method which reads the XML corresponding to an instance of this class (PostalCodeEntryNA) 
		/// from the specified XmlReader into the provided model element (PostalCodeEntryNA).
		/// </summary>
		/// <param name="serializationContext">SerializationContext object for serialization control and messaging</param>
		/// <param name="element">Model element (PostalCodeEntryNA) into which to read</param>
		/// <param name="reader">XmlReader to read from</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (reader == null)
				throw new ArgumentNullException("reader");

			// Properties come from attributes of the start tag, so this must run while the reader
			// is still positioned on it.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Process child elements
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Attributes must be read before moving to the children, because this call moves
				// the reader off the start tag.
				SerializationUtilities.SkipToFirstChild(reader);
				// Each pass gives the base serializer the chance to consume the child elements it
				// knows; anything it leaves at an element node is reported and skipped so the loop
				// always advances.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					base.ReadElements(serializationContext, element, reader);

					// An element still sitting here was not recognised by any reader, so it is
					// reported as unexpected rather than silently dropped, and skipped to avoid an
					// endless loop.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Skips the end tag of this element, or the whole element if it was empty, so the
			// reader is left on the node after this element whatever happened above.
			SerializationUtilities.Skip(reader);
		}
		#endregion // Read

		#region ReadPropertiesFromAttributes
		/// <summary>
		/// Method that reads in domain properties of PostalCodeEntryNA from XmlReader
		/// </summary>
		/// <param name="serializationContext">SerializationContext object for serialization control and messaging</param>
		/// <param name="element">An instance of PostalCodeEntryNA to populate</param>
		/// <param name="reader">XmlReader positioned at the start tag of an instance of this class (PostalCodeEntryNA)</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base properties are read first; a failure there stops this class's own attribute
			// from being read.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			PostalCodeEntryNA postalCodeEntryNA = element as PostalCodeEntryNA;

			if (!serializationContext.Result.Failed)
			{
				string notApplicable = reader.GetAttribute("notApplicable");
				// A missing attribute leaves NotApplicable at the value it already has.
				if (notApplicable != null)
				{
					bool notApplicableValue;
					// The raw text is unescaped before parsing; text that does not parse as a
					// boolean is reported as ignored and does not fail the load.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(notApplicable), out notApplicableValue))
					{
						postalCodeEntryNA.NotApplicable = notApplicableValue;
					}
					else
					{
						// Expected property, invalid format
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "notApplicable", typeof(bool), notApplicable);
					}

				}
			}
		}
		#endregion // ReadPropertiesFromAttributes

		#region TryCreateInstance
		/// <summary>
		/// Method to create a PostalCodeEntryNA instance or an instance of an appropriate derived class
		/// </summary>
		/// <param name="serializationContext">SerializationContext object for serialization control and messaging</param>
		/// <param name="reader">XmlReader positioned at the start tag of an element corresponding to PostalCodeEntryNA or an appropriate derived class</param>
		/// <param name="partition">Partition in which to create the PostalCodeEntryNA instance</param>
		/// <returns>A new instance of PostalCodeEntryNA or an instance of an appropriate derived class in partition</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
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
				string localName = reader.LocalName;
				// Tag names are compared with the current culture, matching the comparer used by
				// the lookup tables below.
				if (string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Search for derived class (serialized as this base class)
					if (derivedClasses == null)
					{
						// The lookup table is built once, on first need, and then reused for every
						// later element read by this serializer instance.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Search the lookup table based on element local name.
					DomainClassInfo derivedClassInfo = null;
					// A tag that matches neither this class nor a registered descendant yields
					// null, letting the caller try other serializers.
					if (derivedClasses.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// Descendants are expected to have serializers derived from this one;
						// otherwise the cast gives null.
						PostalCodeEntryNASerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as PostalCodeEntryNASerializer;
						element = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Method to create a new instance of PostalCodeEntryNA from the XmlReader
		/// </summary>
		/// <param name="serializationContext">SerializationContext object for serialization control and messaging</param>
		/// <param name="reader">XmlReader positioned at the start tag of an element corresponding to PostalCodeEntryNA or one of its derived classes</param>
		/// <param name="partition">Partition in which to create the new instance of PostalCodeEntryNA</param>
		/// <returns>A new instance of PostalCodeEntryNA</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Instances are always created in the passed partition.
			return new PostalCodeEntryNA(partition);
		}

		// Cache mapping xml element names to derived class DSL metadata
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Add throws on a duplicate key, so two concrete descendants sharing one XML tag name
			// would make building the table fail.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(PostalCodeEntryNA.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo descendant in allDescendants)
				{
					Type implementationClass = descendant.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from XML.
					if (!implementationClass.IsAbstract)
					{
						// Verify that the serializer is registered for this descendant class
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							// Descendants whose serializer has no tag name cannot be matched by
							// element name and are left out.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								derivedClasses.Add(xmlTagName, descendant);
							}
						}
					}
				}
			}
		}
		#endregion // TryCreateInstance

		#region TryCreateMonikerInstance
		/// <summary>
		/// Method to create a Moniker corresponding to an instance of PostalCodeEntryNA or its relevant derived class.
		/// </summary>
		/// <param name="serializationContext">SerializationContext object for serialization control and messaging</param>
		/// <param name="reader">XmlReader positioned at the Moniker element corresponding to PostalCodeEntryNA or one of its relevant derived element types</param>
		/// <param name="sourceRolePlayer">ModelElement which serves as the source role player for the containing relationship</param>
		/// <param name="relDomainClassId">Domain class Id of the relationship containing PostalCodeEntryNA</param>
		/// <param name="partition">Partition in which to create the new Moniker</param>
		/// <returns>A new instance of Moniker</returns>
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
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// An element that matches this serializer's MonikerTagName, so return it.
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Search for derived class (serialized as this base class)		
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Search the lookup table based on element local name.
					DomainClassInfo derivedClassInfo = null;
					// An unknown moniker tag yields null so the caller can try other serializers.
					if (derivedClassMonikers.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						PostalCodeEntryNASerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as PostalCodeEntryNASerializer;
						moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Method to create a Moniker for this domain class (PostalCodeEntryNA)
		/// </summary>
		/// <param name="serializationContext">SerializationContext object for serialization control and messaging</param>
		/// <param name="reader">XmlReader positioned at the moniker corresponding to a PostalCodeEntryNA element or one of its derived class elements</param>
		/// <param name="sourceRolePlayer">ModelElement which serves as the source role player for the relationship</param>
		/// <param name="relDomainClassId">Guid for the relationship (eg containment) which hosts the PostalCodeEntryNA (or one of its derived classes)</param>
		/// <param name="partition">Partition in which to create the new instance of Moniker</param>
		/// <returns>A new instance of Moniker</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			// A moniker with no name attribute, or an empty one, cannot be resolved; it is
			// reported and no moniker is created.
			if (string.IsNullOrEmpty(monikerString))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			// Delegate to the relationship serializer to monikerize this reference.
			DomainRelationshipXmlSerializer sourceRoleRelSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			// The relationship serializer decides how the name is turned into a reference, so
			// resolution rules stay with the relationship rather than with this class.
			Moniker moniker = sourceRoleRelSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, PostalCodeEntryNA.DomainClassId, monikerString, partition.Store);
			// Source location, line and column are kept so an unresolved reference can be reported
			// at its place in the file.
			moniker.Location = serializationContext.Location;
			// Line details are recorded only when the reader provides them.
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}

		// Cache mapping xml element names to derived class DSL Metadata
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract descendants are kept here, since a reference may
			// name any descendant's moniker tag; duplicate moniker tag names make Add throw.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(PostalCodeEntryNA.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo descendant in allDescendants)
				{
					// Verify that the serializer is available for this descendant class
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							derivedClassMonikers.Add(monikerTagName, descendant);
						}
					}
				}
			}
		}
		#endregion // TryCreateMonikerInstance

		#endregion // Read methods

		#region Write methods

		#region WriteMoniker
		/// <summary>
		/// Method to write a Moniker element for PostalCodeEntryNA
		/// </summary>
		/// <param name="serializationContext">SerializationContext object for serialization control and messaging</param>
		/// <param name="element">Element to write</param>
		/// <param name="writer">XmlWriter to write to</param>
		/// <param name="sourceRolePlayer">ModelElement which serves as the source role player for the relationship</param>
		/// <param name="relSerializer">XML serializer for the relationship (eg containment) which hosts the PostalCodeEntryNA</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null)
				throw new ArgumentNullException("writer");
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			if (relSerializer == null)
				throw new ArgumentNullException("relSerializer");

			// Delegate to the relationship serializer to serialize this reference.
			string monikerString = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, monikerString);
			writer.WriteEndElement();
		}
		#endregion // WriteMoniker

		#region Write
		/// <summary>
		/// Method to write the XML corresponding to an instance of PostalCodeEntryNA using the provided XmlWriter.
		/// </summary>
		/// <param name="serializationContext">SerializationContext object for serialization control and messaging</param>
		/// <param name="element">Element to write</param>
		/// <param name="writer">XmlWriter to write to</param>
		/// <param name="rootElementSettings">Optional, in cases where we serialize as a root element</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null)
				throw new ArgumentNullException("writer");

			// A target namespace is written only for a root element that supplies a non-empty one.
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


			// Attributes must be written before any child element, since XmlWriter cannot add
			// attributes once element content has started.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// If writing properties failed, child elements are skipped, but the end tag is still
			// written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		#endregion // Write

		#region WritePropertiesAsAttributes
		/// <summary>
		/// Method to write additional attributes corresponding to domain properties, if any, on PostalCodeEntryNA.
		/// </summary>
		/// <param name="serializationContext">SerializationContext object for serialization control and messaging</param>
		/// <param name="element">Element to write</param>
		/// <param name="writer">XmlWriter to write to</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			PostalCodeEntryNA instance = element as PostalCodeEntryNA;

			if (!serializationContext.Result.Failed)
			{
				// NotApplicable is always written, even when false, so the read side always finds
				// the attribute.
				bool notApplicable = instance.NotApplicable;
				// The boolean is written through the shared conversion helper, and the attribute
				// is only written if that conversion did not fail.
				string notApplicableXmlString = SerializationUtilities.GetString(serializationContext, notApplicable);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("notApplicable", notApplicableXmlString);
				}
			}
		}
		#endregion // WritePropertiesAsAttributes

		#endregion // Write methods

		#region Other methods

		#region CalculateQualifiedName
		/// <summary>
		/// Calculate the qualified name for an instance of PostalCodeEntryNA
		/// </summary>
		/// <param name="directory">Domain serializer directory</param>
		/// <param name="element">An instance of element (PostalCodeEntryNA) participating in the relationship</param>
		/// <returns>Qualified name for this instance</returns>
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

			PostalCodeEntryNA instance = element as PostalCodeEntryNA;
			// Name is the single identifying property, so two steps with the same Name under the
			// same form produce the same qualified name.
			string identifyingPropertyString = instance.Name;
			string parentQualifiedName = null;

			// The qualified name is built only from the owning form; a step not attached to a form
			// gets a root-level name.
			ModelElement parent = instance.UIProcessForm;
			if (parent != null)
			{
				// Delegate to the serializer associated with the parent element class
				// This will allow the inheritance structures (if any) to participate and 
				// return the appropriate qualifier for this instance.
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				// The parent's serializer may itself recurse to its own parent, so the depth of
				// the returned name follows the containment chain.
				parentQualifiedName = parentSerializer.CalculateQualifiedName(directory, parent);
			}

			// Covers both a missing parent form and a parent whose serializer returns null or an
			// empty name.
			if (string.IsNullOrEmpty(parentQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, @"/{0}", identifyingPropertyString);
			}

			// A parent name that is already fully qualified is appended to as is; otherwise a
			// leading slash is added. For a parent "Form1" and name "Zip", the result is
			// "/Form1/Zip"; with no parent name it is "/Zip".
			if (SimpleMonikerResolver.IsFullyQualified(parentQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, @"{0}/{1}", parentQualifiedName, identifyingPropertyString);
			}

			return string.Format(CultureInfo.CurrentCulture, @"/{0}/{1}", parentQualifiedName, identifyingPropertyString);
		}
		#endregion // CalculateQualifiedName

		#region GetMonikerQualifier
		/// <summary>
		/// Gets the qualifier to use when monikerizing this instance of PostalCodeEntryNA
		/// </summary>
		/// <param name="directory">Domain serializer directory</param>
		/// <param name="element">An instance of element (PostalCodeEntryNA) participating in the relationship</param>
		/// <returns>The moniker qualifier of the parent form, or an empty string</returns>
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

			PostalCodeEntryNA instance = element as PostalCodeEntryNA;
			// The qualifier comes from the owning form's serializer; a step with no form has an
			// empty qualifier.
			ModelElement domainClassInstance = instance.UIProcessForm;
			if (domainClassInstance != null)
			{
				DomainClassXmlSerializer qualifierSerializer = directory.GetSerializer(domainClassInstance.GetDomainClass().Id);
				return qualifierSerializer.GetMonikerQualifier(directory, domainClassInstance);
			}
			return string.Empty;
		}
		#endregion // GetMonikerQualifier

		#endregion
	}
}
