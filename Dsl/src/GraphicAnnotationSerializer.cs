using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Serializer for domain class GraphicAnnotation.
	/// </summary>
	public class GraphicAnnotationSerializer : GraphicDisplaySerializer
	{
		#region Derived classes

		/// <summary>
		/// Lazily built map from a derived class's element tag to its domain class; stays null
		/// until the first tag that is not this class's own tag.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Same idea as derivedClasses but keyed on moniker tags; built separately because abstract
		/// descendants are kept here and skipped there.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion	// Derived classes

		#region Constructor
		/// <summary>
		/// GraphicAnnotationSerializer Constructor
		/// </summary>
		public GraphicAnnotationSerializer()
		{
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// This is the XML tag name used to serialize an instance of GraphicAnnotation.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "graphicAnnotation"; }
		}

		/// <summary>
		/// This is the XML tag name used to serialize a monikerized instance of GraphicAnnotation.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "graphicAnnotationMoniker"; }
		}

		/// <summary>
		/// This is the name of the XML attribute that stores the moniker of GraphicAnnotation in a serialized monikerized instance.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "name"; }
		}
		#endregion

		#region Serialization methods
		/// <summary>
		/// Provides a factory method to create an instance of GraphicAnnotationSerializer. Returns null if the tag and namespace fails to map to the current serializer.
		/// </summary>
		/// <param name="serializationContext">Serialization information.</param>
		/// <param name="reader">Specifies the reader for the custom serialization information.</param>
		/// <param name="partition">Specifies the partition that holds the deserialized instance of this class.</param>
		/// <returns>An instance of this class.</returns>
		/// <remarks>This version of TryCreateInstance performs alternative processing
		/// that allows derived elements associated with an abstract root to resolve
		/// its type during serialization.</remarks>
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
			ModelElement newElement = null;
			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				(reader.NodeType == XmlNodeType.Element))
			{
				string tagName = reader.LocalName;
				// An exact, case-sensitive match on the local name only; the namespace is not
				// checked here.
				if (string.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check Derived Classes
					if (derivedClasses == null)
					{
						// Built once per serializer instance; later reads reuse the same table
						// even if called with a different partition.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClass = null;
					// An unknown tag leaves newElement null, which tells the caller this
					// serializer does not handle the element.
					if (derivedClasses.TryGetValue(tagName, out derivedClass) &&
						derivedClass != null)
					{
						GraphicAnnotationSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as GraphicAnnotationSerializer;
						// The derived serializer creates the element so the concrete subclass type
						// is instantiated, not the base GraphicAnnotation.
						newElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}
		/// <summary>
		/// Creates a new instance of GraphicAnnotation in the given partition.
		/// </summary>
		/// <param name="serializationContext">Serialization information.</param>
		/// <param name="reader">Specifies the reader for the custom serialization information.</param>
		/// <param name="partition">Specifies the partition that holds the new instance.</param>
		/// <returns>The new instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Created with no property assignments; property values are filled in afterwards by
			// Read.
			return new GraphicAnnotation(partition, new PropertyAssignment[0]);
		}
		/// <summary>
		/// Populates a dictionary used for identifying derived element types that use
		/// the current serializer. This method is only called if TryCreateInstance does
		/// not return an instance.
		/// </summary>
		/// <param name="serializationContext">Serialization information.</param>
		/// <param name="domainDataDirectory">Domain class information.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(GraphicAnnotation.DomainClassId);
			IList<DomainClassInfo> descendants = rootDomainClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo domainClassInfo in descendants)
				{
					System.Type subType = domainClassInfo.ImplementationClass;
					// Abstract descendants cannot be instantiated, so they get no element tag
					// entry.
					if (!subType.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Dictionary.Add throws if two descendants share the same XML tag
								// name.
								derivedClasses.Add(xmlTagName, domainClassInfo);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Provides a factory method to create an instance of GraphicAnnotationSerializer. Returns null if the tag and namespace fails to map to the current serializer or a serializer for a derived class.
		/// </summary>
		/// <param name="serializationContext">Serialization information.</param>
		/// <param name="reader">Specifies the reader for the custom serialization information.</param>
		/// <param name="sourceRolePlayer">Role player for the relationship.</param>
		/// <param name="relDomainClassId">Class identifier for the relationship.</param>
		/// <param name="partition">Specifies the partition that holds the deserialized instance of this class.</param>
		/// <returns>An instance of this class.</returns>
		/// <remarks>This version of TryCreateMonikerInstance performs alternative processing
		/// that allows derived elements associated with an abstract root to resolve
		/// its type during serialization.</remarks>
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
			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				(reader.NodeType == XmlNodeType.Element))
			{
				string tagName = reader.LocalName;
				if (string.Compare(tagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Check Derived Classes
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClass = null;
					// An unknown moniker tag leaves the result null so the caller can try other
					// serializers.
					if (derivedClassMonikers.TryGetValue(tagName, out derivedClass) &&
						derivedClass != null)
					{
						GraphicAnnotationSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as GraphicAnnotationSerializer;
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Processes custom Monikerization information during deserialization.
		/// </summary>
		/// <param name="serializationContext">Serialization information.</param>
		/// <param name="reader">Reader that contains serialized data.</param>
		/// <param name="sourceRolePlayer">Role moniker participates in.</param>
		/// <param name="relDomainClassId">Relationship domain class, used to find the relationship serializer.</param>
		/// <param name="partition">Partition that contains information construction information.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// A missing attribute gives null from GetAttribute, which is reported as a missing
			// moniker below rather than thrown.
			string referenceString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (String.IsNullOrEmpty(referenceString))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			DomainRelationshipXmlSerializer relDomainClassSerializer =
				serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;

			// The relationship serializer turns the stored name path into a moniker that is
			// resolved later against the store.
			Moniker moniker = relDomainClassSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, GraphicAnnotation.DomainClassId, referenceString, partition.Store);
			// Location, line and column are kept so an unresolved reference can be reported at its
			// place in the file.
			moniker.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			// Not every XmlReader tracks positions, so line data is only set when the reader
			// exposes it.
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}
		/// <summary>
		/// Populates a dictionary used for identifying derived moniker types that use
		/// the current moniker serializer. This method is only called if TryCreateMonikerInstance
		/// does not return an instance.
		/// </summary>
		/// <param name="serializationContext">Serialization information.</param>
		/// <param name="domainDataDirectory">Domain class information.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(GraphicAnnotation.DomainClassId);
			IList<DomainClassInfo> descendants = rootDomainClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo domainClassInfo in descendants)
				{
					// Unlike the element table, abstract descendants are included, because a
					// reference can name an element through an abstract type's moniker tag.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
					if (serializer != null)
					{
						string xmlTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTagName))
						{
							// Add throws on a duplicate moniker tag among descendants.
							derivedClassMonikers.Add(xmlTagName, domainClassInfo);
						}
					}
				}
			}
		}
		/// <summary>
		/// Serialize an element into its moniker form.
		/// </summary>
		/// <param name="serializationContext">Serialization information.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">Specifies the writer used for serialization.</param>
		/// <param name="sourceRolePlayer">Role player for the relationship.</param>
		/// <param name="relSerializer">Relationship serializer.</param>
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
			// The moniker text comes from the relationship serializer, so the written name path
			// matches what MonikerizeReference expects on load.
			string monikerString = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(this.MonikerTagName);
			// Written under the same attribute name that CreateMonikerInstance reads back.
			writer.WriteAttributeString(MonikerAttributeName, monikerString);
			writer.WriteEndElement();
		}
		#endregion	// Serialization methods
		#region DSL-Generated and Custom Serialization Methods

		/// <summary>
		/// Override of the Read method for GraphicAnnotation.
		/// </summary>
		/// <param name="serializationContext">Serialization information.</param>
		/// <param name="element">Element to deserialize.</param>
		/// <param name="reader">Specifies the reader to deserialize from.</param>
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
			// Attributes must be read before SkipToFirstChild moves the reader off the start
			// element, since GetAttribute only sees the current element.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// An empty element such as <graphicAnnotation/> has no children, and skipping to a
				// child would consume the next sibling.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					while (!serializationContext.Result.Failed &&
						!reader.EOF &&
						reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						// If ReadElements left the reader on an element it did not consume, that
						// element is reported and skipped so the loop always advances.
						if (!serializationContext.Result.Failed &&
							!reader.EOF &&
							reader.NodeType == XmlNodeType.Element)
						{
							UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Moves past the end tag so the caller's reader sits on the next sibling; this runs
			// even after a failure.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Deserializes attributes after validating that the expected XML namespace exists.
		/// </summary>
		/// <param name="serializationContext">Serialization information.</param>
		/// <param name="element">Element to deserialize.</param>
		/// <param name="reader">Specifies the reader to deserialize from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			GraphicAnnotation customElement = element as GraphicAnnotation;
			if (!serializationContext.Result.Failed)
			{
				// The attribute is optional; when it is absent the element keeps its default
				// AnnotationBytes.
				string stringValue1 = reader.GetAttribute("annotationBytes");
				if (stringValue1 != null)
				{
					string annotationBytesValue;
					// A value that fails conversion is reported as ignored and the property keeps
					// its default, so loading continues.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(stringValue1), out annotationBytesValue))
					{
						customElement.AnnotationBytes = annotationBytesValue;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "annotationBytes", typeof(string), stringValue1);
					}
				}
			}
		}
		/// <summary>
		/// Override of the Write method for GraphicAnnotation.
		/// </summary>
		/// <param name="serializationContext">Serialization information.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">Specifies the writer used for serialization.</param>
		/// <param name="rootElementSettings">Settings for unknown namespaces.</param>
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
			#region Start Tag
			// The schema namespace is applied only when the settings carry a non-empty one,
			// typically for the root element.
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
				// ToString(4) writes all four version parts, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			#endregion // Start Tag
			#region Attribute Serialization
			#region Write AnnotationBytes property as attribute.
			// Attributes have to be written right after WriteStartElement and before any child
			// element.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			#endregion // Write AnnotationBytes property as attribute.
			#endregion // Attribute Serialization
			#region Element and Role Serialization
			// Child elements are skipped after a failure but the end tag is still written so the
			// XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			#endregion // Element and Role Serialization
			writer.WriteEndElement();
		}
		/// <summary>
		/// Serializes attributes for the GraphicAnnotation serializer.
		/// </summary>
		/// <param name="serializationContext">Serialization information.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">Specifies the writer used for serialization.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// The base attributes come first, then annotationBytes, in the same order
			// ReadPropertiesFromAttributes reads them.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);			GraphicAnnotation customElement = element as GraphicAnnotation;
			if (!serializationContext.Result.Failed)
			{
				string annotationBytesValue = customElement.AnnotationBytes;
				// A null or empty value writes no attribute; on reload the property then keeps its
				// default instead of becoming an empty string.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(annotationBytesValue))
				{
					writer.WriteAttributeString("annotationBytes", annotationBytesValue);
				}
			}
		}
		#endregion	// DSL-Generated and Custom Serialization Methods
		#region Qualified Name Support
		/// <summary>
		/// Create a qualified names for an object. This default
		/// implementation attempts to create a canonical file-independent
		/// path. If relative paths are not supported by the serialized
		/// format then this method needs to be overridden.
		/// </summary>
		/// <param name="directory">Serialization directory.</param>
		/// <param name="element">Element used to base qualified name.</param>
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
			// Assumes element is a GraphicAnnotation; any other type makes targetElement null and
			// the next line throws.
			GraphicAnnotation targetElement = element as GraphicAnnotation;
			string targetGeneratedName = targetElement.Name;
			string targetParentQualifiedName = null;

			ModelElement targetParentElement = targetElement.UIProcessForm;
			if (null != targetParentElement)
			{
				DomainClassXmlSerializer targetParentSerializer =
					directory.GetSerializer(targetParentElement.GetDomainClass().Id);
				targetParentQualifiedName = targetParentSerializer.CalculateQualifiedName(directory, targetParentElement);
			}
			// Without a parent form, or when the parent gives no name, the path is rooted at the
			// name alone, for example "/Note1".
			if (string.IsNullOrEmpty(targetParentQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", targetGeneratedName);
			}
			// A parent path that is already fully qualified is used as is, for example "/Form1"
			// gives "/Form1/Note1".
			if (SimpleMonikerResolver.IsFullyQualified(targetParentQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", targetParentQualifiedName, targetGeneratedName);
			}
			// Otherwise a leading slash is added, for example "Form1" gives "/Form1/Note1".
			return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", targetParentQualifiedName, targetGeneratedName);
		}
		/// <summary>
		/// Returns the moniker qualifier of the parent form, so an annotation shares its form's
		/// qualifier.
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
			GraphicAnnotation targetElement = element as GraphicAnnotation;
			// Assumes element is a GraphicAnnotation; otherwise targetElement is null and this
			// line throws.
			ModelElement targetParentElement = targetElement.UIProcessForm;
			if (targetParentElement != null)
			{
				DomainClassXmlSerializer targetParentSerializer =
					directory.GetSerializer(targetParentElement.GetDomainClass().Id);
				return targetParentSerializer.GetMonikerQualifier(directory, targetParentElement);
			}
			// An annotation without a parent form has an empty qualifier.
			return string.Empty;
		}
		#endregion	// Qualified Name Support
	}
}
