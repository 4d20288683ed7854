namespace SelvoFen.UIProcessDesigner
{
	#region Imported types

	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing.Design;
	using System.Globalization;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Xml;

	#endregion

	/// <summary>
	/// 'NodeShapeSerializer' ConditionalShapeSerializer.
	/// </summary>
	[CLSCompliant(false)]
	public class ConditionalShapeSerializer : NodeShapeSerializer
	{
		#region Private member fields

		/// <summary>
		/// Built lazily on the first element whose tag is not "conditionalShape"; maps the XML tag
		/// name of each concrete descendant class to its domain class info. It is never rebuilt, so
		/// serializers registered later are not seen.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Built lazily like derivedClasses, but keyed by moniker tag names. Abstract descendants
		/// are not filtered out here.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructors and destructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ConditionalShapeSerializer()
		{
		}

		#endregion

		#region Serializer properties
		/// <summary>
		/// Gets the name of the element to serialize.
		/// </summary>
		/// <value>A string that represents the XML Element name.</value>
		public override string XmlTagName
		{
			[DebuggerStepThrough()]
			get
			{
				// This tag name is the key that TryCreateInstance matches exactly, and files
				// written with it must read back. Changing it breaks loading of existing files.
				return "conditionalShape";
			}
		}

		/// <summary>
		/// Gets the name of the moniker element.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough()]
			get
			{
				// Moniker elements must carry this exact tag to be resolved by
				// TryCreateMonikerInstance; a descendant's moniker tag must differ from it or it
				// is never looked up.
				return "conditionalShapeMoniker";
			}
		}

		/// <summary>
		/// Gets the name of the moniker attribute.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough()]
			get
			{
				// Used both for writing moniker references and for reading them back, so the two
				// sides always agree on the attribute name.
				return "Id";
			}
		}
		#endregion

		#region Serializer methods
		/// <summary>
		/// Deserializes an instance of the domain class from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The domain class instance to deserialize into.  May not be <see langword="null"/>.</param>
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
				// Reached only for a non-empty element with no earlier failure. An empty element
				// goes straight to the final Skip, which steps over it.
				SerializationUtilities.SkipToFirstChild(reader);
				// Keep reading and fulfiling requests to recurse into child tags until
				// we can recurse no more, or until an error occurs.  Note that elements
				// could be abstract, we need to check for this.  Because abstract elements
				// represent chunks of the XML tree we will simply 'skip over' them.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// Read elements embededded inside current element. e.g. DslDesigner
					this.ReadElements(serializationContext, element, reader);
					// ReadElements stops at the first child it does not recognise. The child is
					// reported and skipped so the loop can go on with its siblings instead of
					// stopping.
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
		/// Try to create an instance of a domain class that matches the XML element type at the current <paramref name="reader"/> position.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlTextReader to read from. May not be <see langword="null"/>.</param>
		/// <param name="partition">The <see cref="Partition"/> to create the new instance in.</param>
		/// <returns>An instance of a domain class, or null</returns>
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
				// An exact tag match creates a ConditionalShape here. Any other tag is tried
				// against the derived classes, and null is returned when none matches.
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
					// A tag that is also not a derived class's tag yields null, so the caller can
					// offer the element to another serializer.
					if (derivedClasses.TryGetValue(attributeInStream, out derivedClass) && derivedClass != null)
					{
						// The lookup table holds only classes whose registered serializer exists.
						// A derived serializer that is not a ConditionalShapeSerializer would give
						// null here and throw on the next line.
						ConditionalShapeSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConditionalShapeSerializer;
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
			string tempId = reader.GetAttribute("Id");
			Guid id;
			try
			{
				// A missing or empty Id does not fail the load. A fresh Guid is made and a
				// MissingId message is logged, so that shape gets a new identity and earlier
				// references to it no longer resolve.
				if (String.IsNullOrEmpty(tempId))
				{
					id = Guid.NewGuid();
					UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// This parse throws FormatException or OverflowException on a malformed Id,
					// and those are handled below.
					id = new Guid(tempId);
				}

				return new ConditionalShape(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (Exception e)
			{
				// Only parse errors are turned into an InvalidPropertyValue message with a null
				// result. Any other exception, including one from the constructor, propagates.
				if (e is ArgumentNullException || e is FormatException || e is OverflowException)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), tempId);
					return null;
				}
				throw;
			}
		}

		/// <summary>
		/// Build a dictionary that contains the derived element classes keyed by the
		/// element name.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Domain Data Directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// The comparer must match the one TryCreateInstance uses, so that lookups agree with
			// the direct tag comparison.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo conditionalShapeDomainClass = domainDataDirectory.GetDomainClass(ConditionalShape.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = conditionalShapeDomainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					Type derivedClassType = derivedDomainClass.ImplementationClass;
					// Abstract classes cannot be instantiated, so they get no entry. Their tags
					// then fall through to a null result.
					if (!derivedClassType.IsAbstract)
					{
						DomainClassXmlSerializer derivedDomainClassSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						if (derivedDomainClassSerializer != null)
						{
							string xmlName = derivedDomainClassSerializer.XmlTagName;
							if (!String.IsNullOrEmpty(xmlName))
							{
								// Add throws ArgumentException if two descendants share a tag
								// name, so tag names must be unique across the hierarchy.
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
				// As in TryCreateInstance: an exact moniker tag is handled here, a derived moniker
				// tag through its own serializer, and anything else gives null.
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
						ConditionalShapeSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConditionalShapeSerializer;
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
			// A null attribute becomes null or empty after unescaping, and the missing-moniker
			// branch below handles it.
			string id = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));

			if (String.IsNullOrEmpty(id))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				// Normalize the moniker string
				Guid idAsGuid = new Guid(id);
				// Ids are rewritten in "D" form, for example 32 hex digits with hyphens in
				// 8-4-4-4-12 groups. This lets differently formatted Guids in the file resolve to
				// the same key as the "D" form that Write emits.
				id = idAsGuid.ToString("D", CultureInfo.CurrentCulture);
				// The key combines the id, the relationship and ConditionalShape's class id, so
				// the same id resolves separately for each relationship.
				Moniker monikerInstance = new Moniker(new MonikerKey(id, relDomainClassId, ConditionalShape.DomainClassId, partition.Store), partition.Store);

				// Set location
				monikerInstance.Location = serializationContext.Location;

				// Set line/column info
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				// Line and column are filled in only when the reader tracks positions; otherwise
				// they keep their defaults.
				if (xmlLineInfo != null)
				{
					monikerInstance.Line = xmlLineInfo.LineNumber;
					monikerInstance.Column = xmlLineInfo.LinePosition;
				}
				return monikerInstance;
			}
			catch (Exception e)
			{
				// Only Guid parse errors are reported and turned into null; everything else
				// propagates.
				if (e is FormatException || e is OverflowException)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), id);
					return null;
				}
				throw;
			}
		}

		/// <summary>
		/// Builds a dictionary of element monikers keyed by the xml element name.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo conditionalShapeDomainClass = domainDataDirectory.GetDomainClass(ConditionalShape.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = conditionalShapeDomainClass.AllDescendants;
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
							// Duplicate moniker tag names make Add throw, so the first lookup
							// would fail with an exception.
							derivedClassMonikers.Add(xmlName, derivedDomainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes this element as a moniker to the reader.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Model element, which is to be serialized as a moniker.</param>
		/// <param name="writer">XmlTextWriter to write object to stream. May not be <see langword="null"/>.</param>
		/// <param name="sourceRolePlayer">
		/// Model element, this element is the soruce role player of the relationship or child end of
		/// the containment relationship.
		/// </param>
		/// <param name="relSerializer">Relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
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
			#endregion

			// The qualified name is the element's Id in "D" form, the same form
			// CreateMonikerInstance normalises to, so written references read back to the same
			// key.
			string id = this.CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, id);
			writer.WriteEndElement();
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
				// ToString(4) needs all four version components to be defined; otherwise it throws
				// ArgumentException.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write Id attribute
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// Write Properties
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write elements
			if (!serializationContext.Result.Failed)
			{
				// Child elements are skipped after a failure, but the end tag below is still
				// written so the XML stays well formed.
				this.WriteElements(serializationContext, element, writer);
			}

			// Write end tag
			writer.WriteEndElement();
		}

		/// <summary>
		/// Calculates a "fully-qualified" name for an element for use in a moniker.  By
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

			ConditionalShape conditionalShape = element as ConditionalShape;
			// A non-ConditionalShape element makes the cast give null, and this line then throws
			// NullReferenceException. Callers must pass only ConditionalShape instances.
			return conditionalShape.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns an empty qualifier, so monikers to this shape rest on the Id alone.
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

			return String.Empty;
		}
		#endregion
	}
}
