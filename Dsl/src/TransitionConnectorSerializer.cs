namespace SelvoFen.UIProcessDesigner
{
	#region Imports

	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Xml;

	#endregion

	/// <summary>
	/// Serializes transition connectors as plain nested elements without their own Id, so they
	/// cannot be the target of a moniker.
	/// </summary>
	[CLSCompliant(false)]
	public class TransitionConnectorSerializer : BinaryLinkShapeSerializer
	{
		#region MemberVariables
		/// <summary>
		/// Lazily built table from derived classes' XML tags to their domain class info. It is
		/// never rebuilt once created.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Built only if a moniker lookup is tried, but with an empty MonikerTagName the
		/// exact-match branch below already catches empty-named elements.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion // MemberVariables

		#region Constructors

		public TransitionConnectorSerializer()
		{
		}
		#endregion // Constructors

		#region Overrides

		public override string XmlTagName
		{
			[DebuggerStepThrough()]
			get
			{
				// The element name for links both written and matched on read. Changing it makes
				// existing files unreadable.
				return "transitionConnector";
			}
		}

		/// <summary>
		/// Property is overriden to suppress the generation of the MonikerId attribute
		/// in this class's custom serialization code.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough()]
			get
			{
				// An empty moniker tag can never equal a real XML local name. Monikers of this
				// type therefore never take the CreateMonikerInstance path, which throws.
				return String.Empty;
			}
		}

		/// <summary>
		/// Property is overriden to suppress the generation of the MonikerId attribute
		/// in this class's custom serialization code.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough()]
			get
			{
				// Empty, so no moniker attribute is written or read for connectors.
				return String.Empty;
			}
		}

		/// <summary>
		/// Serialize in the main ModelElement class of the Domain Model file.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The model element</param>
		/// <param name="reader">XmlTextReader to read from. May not be <see langword="null"/>.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check parameters.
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
			#endregion

			// Read attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// if element is empty then node does not have any more child
			// nodes hence return.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Reached only for a non-empty element when no failure has occurred. Child content
				// is read in the loop below.
				SerializationUtilities.SkipToFirstChild(reader);
				// Keep reading and fulfiling requests to recurse into child tags until
				// we can recurse no more, or until an error occurs.  Note that elements
				// could be abstract, we need to check for this.  Because abstract elements
				// represent chunks of the XML tree we will simply 'skip over' them.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// Read elements embededded inside current element. e.g. DslDesigner
					this.ReadElements(serializationContext, element, reader);
					// Reports and skips any child that ReadElements left unconsumed, so one
					// unknown child does not end reading of the rest.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Move reader pointer to next tag in the stream.
			SerializationUtilities.Skip(reader);

			return;
		}

		/// <summary>
		/// Create an instance of a domain class that matches the type specified in
		/// the XML reader.  If it is an exact match, call the Create method.  If it
		/// is a derived type, then call the Create method on the correct serializer for
		/// the derived type.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlTextReader to read from. May not be <see langword="null"/>.</param>
		/// <param name="partition">The <see cref="Partition"/> to create the new instance in.</param>
		/// <returns></returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check parameters.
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
			#endregion

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Get attribute in stream
				string attributeInStream = reader.LocalName;
				// An exact tag match builds a TransitionConnector. Other tags are looked up among
				// concrete derived classes, and null is returned when none matches.
				if (StringComparer.CurrentCulture.Compare(attributeInStream, this.XmlTagName) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Build dictionary of all derived classes
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					// Lookup in the dictionary we just built
					DomainClassInfo derivedClass = null;
					if (derivedClasses.TryGetValue(attributeInStream, out derivedClass) && derivedClass != null)
					{
						// The "as" cast gives null for a derived serializer of another type, and
						// the next line would then throw.
						TransitionConnectorSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as TransitionConnectorSerializer;
						element = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}

			}
			return element;
		}

		/// <summary>
		/// Creates a model element using the specified element identifier. The identifier will be extracted from the
		/// <see cref="XmlReader"/> when reading serialized documents.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlTextReader to read from. May not be <see langword="null"/>.</param>
		/// <param name="partition">The <see cref="Partition"/> to create the new instance in.</param>
		/// <returns>A <see cref="ModelElement"/> instance with the specified identifier.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// No Id is read, so each load gives the connector a fresh identity. Nothing may
			// reference a connector by Id across a save and reload.
			return new TransitionConnector(partition);
		}

		/// <summary>
		/// Build a dictionary that contains the derived element classes keyed by the
		/// element name.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Domain Data Directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo transitionConnectorDomainClass = domainDataDirectory.GetDomainClass(TransitionConnector.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = transitionConnectorDomainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					Type derivedClassType = derivedDomainClass.ImplementationClass;
					// Abstract descendants are excluded because they cannot be instantiated.
					if (!derivedClassType.IsAbstract)
					{
						DomainClassXmlSerializer derivedDomainClassSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						if (derivedDomainClassSerializer != null)
						{
							string xmlName = derivedDomainClassSerializer.XmlTagName;
							if (!String.IsNullOrEmpty(xmlName))
							{
								// Duplicate tag names among descendants make Add throw.
								derivedClasses.Add(xmlName, derivedDomainClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Deserializes the moniker to an object.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlTextReader to read from. May not be <see langword="null"/>.</param>
		/// <param name="sourceRolePlayer">
		/// Model element, this element is the soruce role player of the relationship or child end of the containment relationship.
		/// </param>
		/// <param name="relDomainClassId">
		/// Domain class ID of the relationship when existing instance of same relationship
		/// has been established
		/// </param>
		/// <param name="partition">The <see cref="Partition"/> to create the new instance in.</param>
		/// <returns>
		/// A <see cref="Moniker"/> to the serialized model element.
		/// </returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check parameters.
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
			#endregion

			Moniker moniker = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Get attribute in stream.
				string attributeInStream = reader.LocalName;
				// MonikerTagName is empty, so this match cannot succeed for any real element.
				// Control goes to the derived lookup, which normally finds nothing and returns
				// null.
				if (StringComparer.CurrentCulture.Compare(attributeInStream, this.MonikerTagName) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Build dictionary of all derived classes for monikers
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Lookup in the dictionary we just built
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(attributeInStream, out derivedClass) && derivedClass != null)
					{
						TransitionConnectorSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as TransitionConnectorSerializer;
						moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates a moniker from the serialized XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlTextReader to read from. May not be <see langword="null"/>.</param>
		/// <param name="sourceRolePlayer">
		/// Model element, this element is the soruce role player of the relationship or child end of
		/// the containment relationship.
		/// </param>
		/// <param name="relDomainClassId">
		/// Domain class ID of the relationship when existing instance of same relationship
		/// has been established
		/// </param>
		/// <param name="partition">The <see cref="Partition"/> to create the new instance in.</param>
		/// <returns>
		/// A <see cref="Moniker"/> to the serialized model element.
		/// </returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// SHOULD NEVER BE CALLED
			// See WriteMoniker and Read to see why.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Builds a dictionary of element monikers keyed by the xml element name.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Domain Data Directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo transitionConnectorDomainClass = domainDataDirectory.GetDomainClass(TransitionConnector.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = transitionConnectorDomainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					DomainClassXmlSerializer derivedDomainClassSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
					if (derivedDomainClassSerializer != null)
					{
						string xmlName = derivedDomainClassSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(xmlName))
						{
							// Only descendants with a non-empty moniker tag are added. With this
							// class's empty tag the table stays empty unless a subclass overrides
							// the tag.
							derivedClassMonikers.Add(xmlName, derivedDomainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes this element as a moniker to the writer.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element, which is to be serialized as a moniker.</param>
		/// <param name="writer">XmlTextWriter to write object to stream. May not be <see langword="null"/>.</param>
		/// <param name="sourceRolePlayer">
		/// Model element, this element is the soruce role player of the relationship or child end of the containment relationship.
		/// </param>
		/// <param name="relSerializer">Relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Should only be a deferred link if we store the source or target as a moniker. Neither should
			// ever be true since both roles are aggregating, and we don't need them through at the tag
			// level.
			UIProcessDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "TransitionConnector");
		}

		/// <summary>
		/// Write an element (which should be a singleton) to the Xml Stream.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Instance of the domain class that needs to be serialized.</param>
		/// <param name="writer">XmlTextWriter to write object to stream. May not be <see langword="null"/>.</param>
		/// <param name="rootElementSettings">Element and namespace settings</param>
		/// <remarks>
		/// We forward-declare the root element name in case we use deferred-reference
		/// monikers.  We can come across monikers to items before they are defined
		/// in the serialized document, so we need a declaration to use when we have
		/// to add a reference to a place in the tree we haven't yet read.
		/// </remarks>
		/// <exception cref="System.ArgumentNullException">Serialization context is null or
		/// <paramref name="element"/> is null or <paramref name="writer"/> is null. </exception>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Check parameters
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

			// Write tag name and target namespace
			if ((rootElementSettings != null) && (!string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// Write DslVersion attribute
			if ((rootElementSettings != null) && (rootElementSettings.Version != null))
			{
				// Requires a four-part Version; fewer parts make ToString(4) throw.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write Properties
			// Note we suppress writing the Id attribute for pseudo elements of links.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// --- NOTE for Roundtrip states ---
			// We serialize the elements inside the link in the normal way.

			// Write elements
			if (!serializationContext.Result.Failed)
			{
				// Children are skipped after a failure, but the end tag is still written.
				this.WriteElements(serializationContext, element, writer);
			}

			// Write end tag
			writer.WriteEndElement();
		}

		/// <summary>
		/// Calculates a "fully-qualified" name for an element for use in a moniker. By
		/// default, returns the ID of the element.
		/// </summary>
		/// <param name="directory">An XML serialization directory.</param>
		/// <param name="element">A domain model element.</param>
		/// <returns>An appropriate qualified name.</returns>
		/// <exception cref="System.ArgumentNullException">directory is null or
		/// type is null.</exception>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters.
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion

			// A non-TransitionConnector element gives null here. That null is passed to
			// FindEmbeddingElement, whose behaviour with null is not shown.
			TransitionConnector connector = element as TransitionConnector;
			// The connector's name is borrowed from the element that embeds it. The same shape
			// therefore gives the same name, so this is not a unique id for the connector.
			ModelElement fromShape = DomainClassInfo.FindEmbeddingElement(connector);
			if (fromShape != null)
			{
				DomainClassXmlSerializer shapeSerializer = directory.GetSerializer(fromShape.GetDomainClass().Id);
				// Delegates to the embedding element's own serializer, for example the Id of a
				// ConditionalShape.
				return shapeSerializer.CalculateQualifiedName(directory, fromShape);
			}
			// An unembedded connector gets an empty name.
			return String.Empty;
		}

		/// <summary>
		/// The qualifier is taken from the embedding element, like the name; an unembedded
		/// connector gets an empty qualifier.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters.
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion

			TransitionConnector connector = element as TransitionConnector;
			ModelElement fromShape = DomainClassInfo.FindEmbeddingElement(connector);
			if (fromShape != null)
			{
				DomainClassXmlSerializer shapeSerializer = directory.GetSerializer(fromShape.GetDomainClass().Id);
				return shapeSerializer.GetMonikerQualifier(directory, fromShape);
			}
			return String.Empty;
		}
		#endregion // Overrides
	}
}
