#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner
{
	#region SingleSelectEntrySerializer

	public partial class SingleSelectEntrySerializer : SelectEntrySerializer
	{
		#region Fields

		/// <summary>
		/// Cache of element tag name to concrete descendant class, built on the first tag this
		/// serializer does not match itself and reused for every later lookup. Keys are compared
		/// with the current culture.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Cache like derivedClasses but keyed by each descendant's moniker tag name. It is filled
		/// separately because moniker tags differ from element tags.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructor

/// <summary>
/// SingleSelectEntrySerializer Constructor
/// </summary>
		public SingleSelectEntrySerializer()
			: base()
		{
		}


		#endregion

		#region XmlTagName

		/// <summary>
		/// This name will be used when the corresponding element is written to the model file.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The XML tag for a full element. Files already saved rely on it, and it must not
				// clash with a descendant's tag.
				return @"singleSelectEntry";
			}
		}

		#endregion

		#region MonikerTagName

		/// <summary>
		/// This name will be used when the corresponding element is written as a moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The XML tag for a reference. Loading matches it exactly, with the
				// current-culture comparison in TryCreateMonikerInstance.
				return @"singleSelectEntryMoniker";
			}
		}

		#endregion

		#region MonikerAttributeName

		/// <summary>
		/// This name will be used for the moniker attribute when the corresponding element
		/// is written as a moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The attribute that holds the qualified name when written and the plain or
				// qualified name when read.
				return @"name";
			}
		}

		#endregion

		#region Read


		/// <summary>
		/// Populates 'element' using the provided 'reader'.
		/// For top-level elements, we need to read the xml element, and
		/// delegate to base.ReadInternals so it can read the properties/roles.
		/// For non-top-level elements, we can assume that we hit Read() after
		/// already validating the xml element, and we have already consumed all
		/// the attributes, and we can resume from what base.ReadInternals does.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of <see cref="SingleSelectEntry"/> to be populated.</param>
		/// <param name="reader">XmlReader to use.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			if (null == serializationContext)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}

			if (null == element)
			{
				throw new global::System.ArgumentNullException("element");
			}

			if (null == reader)
			{
				throw new global::System.ArgumentNullException("reader");
			}

			// Attributes are read before any child element, while the reader is still positioned
			// on the start tag.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// A self-closing element has no children, so the loop is skipped and only the final
			// Skip moves past it. Once the context has failed, no children are read.
			if (!serializationContext.Result.Failed && false == reader.IsEmptyElement)	
			{
				// Moves the reader onto the first child element, leaving it on a node the loop
				// below can test.
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				// Read the property/role child elements. The end element has to be a start or end element node.
				while (!serializationContext.Result.Failed && false == reader.EOF && global::System.Xml.XmlNodeType.Element == reader.NodeType)
				{
					base.ReadElements(serializationContext, element, reader);
					// ReadElements stops at the first child it does not recognise. Reporting and
					// skipping that child is what lets the loop advance. Without the Skip, the
					// reader would stay on the same element and the loop would never end.
					if (!serializationContext.Result.Failed && !reader.EOF && global::System.Xml.XmlNodeType.Element == reader.NodeType)
					{
						// Report the unknown element and skip it
						global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}

			// Read the end element node. This test is important as there may have been serialization errors, and in
			// that case we won't progress with reading the model XML (until the first child element was found).
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		#endregion

		#region TryCreateInstance

		/// <summary>
		/// This method will be called when reading the model file to create a domain
		/// class instance corresponding to the XML element pointed to by the 'reader'.
		/// If the reader doesn't point to a domain class that this serializer supports,
		/// it should return null. Otherwise, it should create a new instance of
		/// <see cref="SingleSelectEntry"/>, add it to the provided partition and return it.
		/// The base classes' implementation of Read() will be called immediately after
		/// this method to initialize the properties and roles on the created instance
		/// using the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader that points to the XML element to be read. May not be null.</param>
		/// <param name="partition">Partition where the created element should be added. May not be null.</param>
		/// <returns>Instance of <see cref="SingleSelectEntry"/> that was created.</returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (null == serializationContext)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}

			if (null == reader)
			{
				throw new global::System.ArgumentNullException("reader");
			}

			if (null == partition)
			{
				throw new global::System.ArgumentNullException("partition");
			}

			global::Microsoft.VisualStudio.Modeling.ModelElement createdElement = null;

			if (!serializationContext.Result.Failed && !reader.EOF && global::System.Xml.XmlNodeType.Element == reader.NodeType)
			{
				string localName = reader.LocalName;

				// An exact match on this class's own tag is checked first, before any descendant
				// tag.
				if (0 == string.Compare(localName, this.XmlTagName, global::System.StringComparison.CurrentCulture))
				{
					// Only the instance is created here. Its properties and roles are filled in by
					// Read afterwards.
					createdElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (null == derivedClasses)
					{
						// Only the first unmatched tag pays for walking the descendant classes.
						// Later unmatched tags reuse the table for the life of this serializer
						// instance.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo info = null;
					// A tag that matches neither this class nor any descendant gives back null
					// rather than failing. The caller can then offer the element to other
					// serializers.
					if (derivedClasses.TryGetValue(localName, out info) && null != info)
					{
						// The descendant's own serializer creates the instance, so the element
						// gets the derived class rather than SingleSelectEntry.
						global::SelvoFen.UIProcessDesigner.SingleSelectEntrySerializer serializer = serializationContext.Directory.GetSerializer(info.Id) as global::SelvoFen.UIProcessDesigner.SingleSelectEntrySerializer;
						createdElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return createdElement;
		}

		/// <summary>
		/// This creates an instance of SingleSelectEntry in the given partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader for the current element.</param>
		/// <param name="partition">Partition to create instance in.</param>
		/// <returns>Instance of SingleSelectEntry.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Enable constructor based construction
			return new global::SelvoFen.UIProcessDesigner.SingleSelectEntry(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
		}

		/// <summary>
		/// Construct the derivedClasses lookup table.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory for the Partition being loaded.</param>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			global::Microsoft.VisualStudio.Modeling.DomainClassInfo info = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.SingleSelectEntry.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = info.AllDescendants;
			if (null != allDescendants)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo descendant in allDescendants)
				{
					global::System.Type type = descendant.ImplementationClass;

					// Enable only non-abstract classes
					if (!type.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (null != serializer)
						{
							string name = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(name))
							{
								// Add throws if two concrete descendants share a tag name, so
								// descendant tag names must be unique.
								derivedClasses.Add(name, descendant);
							}
						}
					}
				}
			}
		}
		#endregion

		#region TryCreateMonikerInstance

		/// <summary>
		/// This method will be called when reading the model file to create a moniker element corresponding
		/// to the XML element pointed to by the 'reader'.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader that points to the XML element to be read. May not be null.</param>
		/// <param name="sourceRolePlayer">RolePlayer for the source role. May not be null.</param>
		/// <param name="relDomainClassId">DomainClassId of the parent relationship for this reference element.</param>
		/// <param name="partition">Partition where the created element should be added. May not be null.</param>
		/// <returns>An instance of Moniker that was created.</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (null == serializationContext)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}

			if (null == reader)
			{
				throw new global::System.ArgumentNullException("reader");
			}

			if (null == sourceRolePlayer)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}

			if (null == partition)
			{
				throw new global::System.ArgumentNullException("partition");
			}

			global::Microsoft.VisualStudio.Modeling.Moniker createdMoniker = null;

			if (!serializationContext.Result.Failed && !reader.EOF && global::System.Xml.XmlNodeType.Element == reader.NodeType)
			{
				string localName = reader.LocalName;

				if (0 == string.Compare(localName, this.MonikerTagName, global::System.StringComparison.CurrentCulture))
				{
					createdMoniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (null == derivedClassMonikers)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo info = null;
					if (derivedClassMonikers.TryGetValue(localName, out info) && null != info)
					{
						// The descendant's own serializer builds the moniker, with the same lookup
						// as for full elements.
						global::SelvoFen.UIProcessDesigner.SingleSelectEntrySerializer serializer = serializationContext.Directory.GetSerializer(info.Id) as global::SelvoFen.UIProcessDesigner.SingleSelectEntrySerializer;
						createdMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return createdMoniker;
		}

		/// <summary>
		/// This creates an instance of SingleSelectEntry (moniker) in the given partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader for the current element.</param>
		/// <param name="sourceRolePlayer">RolePlayer for the source role.</param>
		/// <param name="relDomainClassId">DomainClassId of the parent relationship for this reference element.</param>
		/// <param name="partition">Partition to create instance in.</param>
		/// <returns>Instance of Moniker for SingleSelectEntry.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string name = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));

			// A missing attribute and an empty one are treated alike. The problem is reported and
			// null is returned, so no reference is created for this element.
			if (string.IsNullOrEmpty(name))
			{
				// Requires '{0}' attribute to reference this {1}.
				global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			// The relationship serializer resolves the name in the context of the source role
			// player. The moniker it returns is only resolved to an element later.
			global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer serializer =
				serializationContext.Directory.GetSerializer(relDomainClassId) as global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
			global::Microsoft.VisualStudio.Modeling.Moniker returnMoniker =
				serializer.MonikerizeReference(serializationContext, sourceRolePlayer, global::SelvoFen.UIProcessDesigner.SingleSelectEntry.DomainClassId, name, partition.Store);

			// File, line and column are stored on the moniker so that a reference that later fails
			// to resolve can be reported at its place in the file.
			returnMoniker.Location = serializationContext.Location;

			global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
			if (null != lineInfo)
			{
				returnMoniker.Line = lineInfo.LineNumber;
				returnMoniker.Column = lineInfo.LinePosition;
			}

			return returnMoniker;
		}

		/// <summary>
		/// Construct the derivedClassMonikers lookup table.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory for the Partition being loaded.</param>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			global::Microsoft.VisualStudio.Modeling.DomainClassInfo info = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.SingleSelectEntry.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = info.AllDescendants;
			if (null != allDescendants)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo descendant in allDescendants)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (null != serializer)
					{
						string name = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(name))
						{
							// As in the element table, a moniker tag name repeated among
							// descendants makes Add throw.
							derivedClassMonikers.Add(name, descendant);
						}
					}
				}
			}
		}
		#endregion	// TryCreateMonikerInstance

		#region CalculateQualifiedName

		/// <summary>
		/// This methog will be called when we need to create a fully-qualified moniker.
		/// It is called on the parent serializer.
		/// To calculate the qualified moniker of SingleSelectEntry, we get the qualifier from the parent serializer,
		/// and append the MonikerAttribute value to it, with a '/' inbetween.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element for which moniker is being calculated. May not be null.</param>
		/// <returns>Fully qualified moniker for the given element.</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (null == directory)
			{
				throw new global::System.ArgumentNullException("directory");
			}

			if (null == element)
			{
				throw new global::System.ArgumentNullException("element");
			}

			SingleSelectEntry instance = element as SingleSelectEntry;
			// The qualified name is built from the parent form's qualifier plus this entry's Name.
			// With entry "Choice": no qualifier gives "/Choice"; a fully qualified "/Main" gives
			// "/Main/Choice"; any other qualifier "Ext" gives "/Ext/Choice". Renaming the entry or
			// its form therefore changes every saved reference to it.
			string id = instance.Name;
			string parentQualifier = null;
			
			// Get the qualifier of the parent and concatenate the relative name to it
			global::Microsoft.VisualStudio.Modeling.ModelElement parent = instance.UIProcessForm;
			// An entry not attached to a form gets no parent qualifier and is anchored to the
			// root.
			if (null != parent)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer parentSerializer =
					directory.GetSerializer(parent.GetDomainClass().Id);
				parentQualifier = parentSerializer.CalculateQualifiedName(directory, parent);
			}

			// The three branches below differ only in the leading slash, added whenever the parent
			// part does not already supply one.
			if (string.IsNullOrEmpty(parentQualifier))
			{
				// Anchor to root
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, @"/{0}", id);
			}
			else if (global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(parentQualifier))
			{
				// Inside a particular file
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, @"{0}/{1}", parentQualifier, id);
			}
			else
			{
				// Inside an extension
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, @"/{0}/{1}", parentQualifier, id);
			}
		}
		#endregion

		#region GetMonikerQualifier

		/// <summary>
		/// This method will be called when we need to get the part of the moniker that
		/// corresponds to this serializer's domain class.
		/// The serializer must return the qualifier for its parent (upto and not including
		/// the relative name for this element). The parent serializer will call
		/// CalculateQualfiedName on this serializer to get the complete qualifier.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element for which the qualifier is to be calculated. May not be null.</param>
		/// <returns>Moniker qualifier.</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (null == directory)
			{
				throw new global::System.ArgumentNullException("directory");
			}

			if (null == element)
			{
				throw new global::System.ArgumentNullException("element");
			}

			// Only the parent's qualifier is returned, never this entry's own name.
			// CalculateQualifiedName adds the name.
			SingleSelectEntry instance = element as SingleSelectEntry;
			global::Microsoft.VisualStudio.Modeling.ModelElement parent = instance.UIProcessForm;
			if (null != parent)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer parentSerializer =
					directory.GetSerializer(parent.GetDomainClass().Id);
				return parentSerializer.GetMonikerQualifier(directory, parent);
			}
			
			// With no parent form the qualifier is empty, which CalculateQualifiedName treats as
			// anchoring to the root.
			return string.Empty;
		}
		#endregion


		#region WriteMoniker

		/// <summary>
		/// Write a SingleSelectEntry element as a moniker instead of a fully serialized element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of SingleSelectEntry that needs to be written out as a moniker.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="sourceRolePlayer">Element from which this element should be navigable.</param>
		/// <param name="relSerializer">Serializer to use to serialize the reference relationship element.</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			if (null == serializationContext)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}

			if (null == element)
			{
				throw new global::System.ArgumentNullException("element");
			}

			if (null == writer)
			{
				throw new global::System.ArgumentNullException("writer");
			}

			if (null == sourceRolePlayer)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}

			if (null == relSerializer)
			{
				throw new global::System.ArgumentNullException("relSerializer");
			}

			// Serialize a reference to this element
			string monikerString = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

			// We have fake root - opening node
			writer.WriteStartElement(this.MonikerTagName);

			// Write Moniker - {Root/}*{Context}/Name
			// Namespace attribute will be written by SerializeValue method if the namespace
			// of the root element is different from that of root's parent or if there is
			// no parent for the root element.
			writer.WriteAttributeString(this.MonikerAttributeName, monikerString);

			// We have fake root - closing node
			writer.WriteEndElement();
		}
		#endregion
	
		#region Write


		/// <summary>
		/// This will be called when the Write method for the parent element is called. This
		/// will write out a complete XML element for the instance of SingleSelectEntry
		/// that corresponds to the given element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of SingleSelectEntry to be written out.</param>
		/// <param name="writer">XmlWriter to use.</param>
		/// <param name="rootElementSettings">Settings applicable when this element is the top-level element in the XML file.
		/// This will be null for elements that are not top-level elements.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			if (null == serializationContext)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}

			if (null == element)
			{
				throw new global::System.ArgumentNullException("element");
			}

			if (null == writer)
			{
				throw new global::System.ArgumentNullException("writer");
			}

			// A namespace is written only for a top-level element with a target namespace set.
			// Nested elements take their namespace from the enclosing element.
			if (null != rootElementSettings && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// DSL Version
			if (null != rootElementSettings && null != rootElementSettings.Version)
			{
				// Emit DSL version attribute
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write properties as attributes on this instance
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write child elements only if there was no error while writing attributes
			if (!serializationContext.Result.Failed)
			{
				// After a failure while writing attributes, children are left out. The end element
				// is still written below, so the XML stays well formed.
				base.WriteElements(serializationContext, element, writer);
			}

			// The end element is written on every path that opened the start element, including
			// the failed one.
			writer.WriteEndElement();
		}
		#endregion
	}
	#endregion	// SingleSelectEntrySerializer
}
#pragma warning restore 1591
