#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner
{
	#region FormActionShapeSerializer
	/// <summary>
	/// Serializer FormActionShapeSerializer for DomainClass FormActionShape.
	/// </summary>
	public partial class FormActionShapeSerializer : global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShapeSerializer
	{
		#region Constructor
		/// <summary>
		/// Serializer FormActionShapeSerializer for DomainClass FormActionShape.
		/// </summary>
		public FormActionShapeSerializer()
			: base()
		{
		}
		#endregion
		#region Attribute properties
		/// <summary>
		/// Xml tag name to use when serializing FormActionShape.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "formActionShape";
			}
		}

		/// <summary>
		/// Serializer Xml tag name to use when serializing Monikers for FormActionShape.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "formActionShapeMoniker";
			}
		}

		/// <summary>
		/// Xml attribute name to use when serializing Monikers for FormActionShape.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		#endregion
		#region Read methods
		/// <summary>
		/// Lookup table from xml tag to the domain class info of derived classes.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		/// <summary>
		/// Lookup table from moniker xml tag to the domain class info of derived classes.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Deserializer.  Called to read in all properties that are serialized as XmlAttributes, and all the element classes.  If overridden, the new routine should call the base class first.
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="serializationContext"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="element"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="reader"/> is null.</exception>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			#region Preconditions
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			#endregion

			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element has no children to read, and SkipToFirstChild must not run on it; a
			// failure while reading attributes also stops all further reading.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					// Base class read ensures that there is no change to the reader if no child elements are processed
					base.ReadElements(serializationContext, element, reader);
					// ReadElements leaves the reader on any child it does not recognise, so that
					// child is reported and skipped here; without the skip the loop would never
					// advance.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);  // Ignore bad elements
					}
				}
			}
			// Moves the reader past the end of this element so the caller continues with the next
			// sibling, whether or not children were read.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Check if the current element matches this domain class serializer. If so create an instance of this element, deserialize
		/// the element, and return the new instance. If not return null.
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="serializationContext"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="reader"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="partition"/> is null.</exception>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Preconditions
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			#endregion

			global::Microsoft.VisualStudio.Modeling.ModelElement newElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// Valid element.  Check to see if it matches our domain class or any of our derived classes.
				string localName = reader.LocalName;
				if (0 == string.Compare(localName, this.XmlTagName, global::System.StringComparison.CurrentCulture))
				{
					newElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built once per serializer instance from the first partition's
					// directory and then reused; derived classes added to the domain model later
					// are not picked up.
					if (derivedClasses == null)
					{
						// First time, construct the lookup table based on this element's local name.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
					// A tag that names neither this class nor any non-abstract derived class
					// leaves newElement null, which tells the caller this serializer does not
					// handle the element.
					if (derivedClasses.TryGetValue(localName, out domainClassInfo) && domainClassInfo != null)
					{
						// The cast yields null if the registered serializer for a derived class is
						// not a FormActionShapeSerializer, so the next line would then throw;
						// derived shape types must register a serializer of this type.
						FormActionShapeSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as FormActionShapeSerializer;
						newElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}

		/// <summary>
		/// Create an instance of FormActionShape based on the serialized Guid in the XML
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Guid id;
			string stringId = reader.GetAttribute("Id");
			try
			{
				// A missing Id does not fail the load: a fresh Guid is used and a message is
				// logged, but references to the old element by Id will not resolve to it.
				if (string.IsNullOrEmpty(stringId))
				{
					// If an entry in an ObjectInfo is missing an ID, then we will create a Guid.  This may
					// cause issues if that particular ObjectInfo is referred to in other ObjectInfo entries,
					// unless they are using the corresponding Monikers.  However, this is the expected
					// behavior if hand-editing an XML file and omitting Guids entirely - corresponding
					// monikers are probably just as likely to be omitted as well by the same author.
					id = global::System.Guid.NewGuid();
					UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// The Guid constructor throws FormatException or OverflowException for
					// malformed text; the handlers below turn these into a logged invalid-value
					// message and a null result, so the element is skipped rather than aborting
					// the load.
					id = new global::System.Guid(stringId);
				}
				// The element is created with the parsed Id so that monikers written by
				// WriteMoniker, which hold the same Id, resolve back to it.
				return new FormActionShape(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (global::System.ArgumentNullException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), stringId);
				return null;
			}
			catch (global::System.FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), stringId);
				return null;
			}
			catch (global::System.OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), stringId);
				return null;
			}
		}

		/// <summary>
		/// Based on the tag and classinfo information we have, construct a lookup table to find the appropriate serializer based on
		/// our xml tag.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Tags are matched with current-culture comparison, the same comparison used against
			// XmlTagName, so lookups and direct matches agree. Add throws if two derived
			// serializers share a tag.
			derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			// Grab the domain class info for this domain class, and all it's derived classes
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(FormActionShape.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allChildren = domainClassInfo.AllDescendants;
			if (allChildren != null)
			{
				// For each derived class, query the directory for the serializer
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo childInfo in allChildren)
				{
					// Only add instanciable classes, which is consistent with the
					// algorithm in DomainClassXmlSerializer.TryCreateInstance.
					global::System.Type childInfoType = childInfo.ImplementationClass;
					// Abstract classes are left out because CreateInstance could not construct
					// them; a tag for an abstract type therefore falls through to a null result.
					if (!childInfoType.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childInfo.Id);
						if (serializer != null)
						{
							// Add to the lookup table
							string childSerializerXmlTag = serializer.XmlTagName;
							// Serializers with a null or empty tag are skipped, so they can never
							// be matched by element name.
							if (!string.IsNullOrEmpty(childSerializerXmlTag))
							{
								derivedClasses.Add(childSerializerXmlTag, childInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Check if the current element is a Moniker matching this domain class serializer. If so create an instance of this element, deserialize
		/// the element, and return the new instance. If not return null.
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="serializationContext"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="reader"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="sourceRolePlayer"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="partition"/> is null.</exception>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Preconditions
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			#endregion

			global::Microsoft.VisualStudio.Modeling.Moniker newMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// Valid element.  Check to see if it matches our Moniker or any of our derived classes' Monikers.
				string localName = reader.LocalName;
				if (0 == string.Compare(localName, this.MonikerTagName, global::System.StringComparison.CurrentCulture))
				{
					newMoniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						// First time, construct the lookup table based on this element's local name.
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
					if (derivedClassMonikers.TryGetValue(localName, out domainClassInfo) && domainClassInfo != null)
					{
						// As in TryCreateInstance, a serializer that is not a
						// FormActionShapeSerializer makes the cast null and the following call
						// throw.
						FormActionShapeSerializer derivedMonikerSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as FormActionShapeSerializer;
						newMoniker = derivedMonikerSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}

		/// <summary>
		/// Method to use when trying to create an instance of a Moniker for this domain class.  Override in derived serializer
		/// classes when trying to support a Moniker deserialization scheme where an element has a different element tag for
		/// the Moniker from the underlying element, and it isn't easy to derive the Moniker name from the XmlTagName property
		/// because the Moniker tag is significantly different.
		/// </summary>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">ModelElement that will play the source role in the ElementLink we are trying to replace (whose
		/// Monikers is being deserialized).</param>
		/// <param name="relDomainClassId">Id of the relationship whose Monikers we are deserializing.</param>
		/// <param name="partition">Partition into which to write.</param>
		/// <returns>Moniker created for this domain class, or null if one could not be created.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The attribute is unescaped before parsing because WriteAttributeString escapes the
			// value on output.
			string idValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// A missing or empty Id attribute yields no moniker, and the reference is dropped with
			// a message.
			if (string.IsNullOrEmpty(idValue))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null; // This will cause us to skip the element
			}
			try
			{
				global::System.Guid attributeValue = new global::System.Guid(idValue);
				// Get the formatted value out of the Guid now, this is the format string used for serialization
				idValue = attributeValue.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
				global::Microsoft.VisualStudio.Modeling.Moniker newMoniker = new global::Microsoft.VisualStudio.Modeling.Moniker(new global::Microsoft.VisualStudio.Modeling.MonikerKey(idValue, relDomainClassId, FormActionShape.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are recorded so that an unresolved moniker can be
				// reported at its place in the file.
				newMoniker.Location = serializationContext.Location;
				global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
				if (null != lineInfo)
				{
					newMoniker.Line = lineInfo.LineNumber;
					newMoniker.Column = lineInfo.LinePosition;
				}
				return newMoniker;
			}
			catch (global::System.FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), idValue);
				return null; // This will cause us to skip the element
			}
			catch (global::System.OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), idValue);
				return null; // This will cause us to skip the element
			}
		}

		/// <summary>
		/// Based on the tag and classinfo information we have, construct a lookup table to find the appropriate Moniker serializer based on
		/// our xml tag.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, this one also keeps abstract classes, since a moniker only
			// records a reference and constructs no element of that type.
			derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			// Grab the domain class info for this domain class, and all it's derived classes
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(FormActionShape.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allChildren = domainClassInfo.AllDescendants;
			if (allChildren != null)
			{
				// For each derived class, query the directory for the serializer
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo childInfo in allChildren)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childInfo.Id);
					if (serializer != null)
					{
						// Add to the lookup table
						string childSerializerXmlTag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(childSerializerXmlTag))
						{
							derivedClassMonikers.Add(childSerializerXmlTag, childInfo);
						}
					}
				}
			}
		}
		#endregion

		#region WriteMoniker
		/// <summary>
		/// Write a Moniker for this instance.  Override for DomainClasses that need to write Monikers as child elements and which have
		/// an Id property not directly accessible (i.e., is a private field).
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="writer">Writer</param>
		/// <param name="element">ModelElement that we are serializing</param>
		/// <param name="sourceRolePlayer">Object whose monikers we are writing</param>
		/// <param name="relSerializer">Serializer the RelDomainClass serializer that is writing out this role player serializer</param>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="serializationContext"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="element"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="writer"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="sourceRolePlayer"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="relSerializer"/> is null.</exception>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			#region Preconditions
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new global::System.ArgumentNullException("relSerializer");
			}
			#endregion

			// The moniker carries only the element's Id in "D" form, the same text Write stores in
			// the element's Id attribute.
			string element_qName = CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, element_qName);
			writer.WriteEndElement();
		}
		#endregion

		#region Write methods
		/// <summary>
		/// Serializer.  Write out all properties that are serialized as XmlAttributes, and all elements.  If overridden the new routine should call the base class first.
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="serializationContext"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="element"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="writer"/> is null.</exception>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			#region Preconditions
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			#endregion

			// A target namespace is used only when root settings provide one; otherwise the
			// element is written without a namespace.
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
				// The version is written only when this shape is the root element, since
				// rootElementSettings is null otherwise.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// The Id is written before the other attributes and child elements so that every shape
			// can be found again by its Guid when the file is read and monikers are resolved.
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are not written after a failure, but the end tag below is still
			// written, which keeps the XML well formed.
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		#endregion
		#region CalculateQualifiedName methods
		/// <summary>
		/// Calculate the value to write for a Moniker for this element that identifies it in this file only.  Override
		/// for domain classes which want different Moniker behavior.  Format is &lt;DomainClassName&gt;/&lt;value&gt;.
		/// Note that we override this method because this domain class and some of its ancestors are the root of a
		/// hierarchy of identifiers used in Monikers.  In such cases, the default CalculateQualifiedName doesn't work,
		/// since it uses the local identifier property (eg. Name) to construct the unique identifier.
		/// </summary>
		/// <param name="directory">Directory with information about all the classes in this domain model.</param>
		/// <param name="element">Model element for which to calculate a qualified name.</param>
		/// <returns>A string with the unique identifier for this element.</returns>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="directory"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="element"/> is null.</exception>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region Preconditions
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			#endregion

			// The cast gives null for anything other than a FormActionShape, and the next line
			// would then throw; callers must only pass shapes of this type.
			FormActionShape elem = element as FormActionShape;
			return elem.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Get the value (used as an attribute in the serialized Xml) that provides the Qualifier portion of a Moniker,
		/// if any.  If there is no Qualifier attribute, then return an empty string.
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="directory"/> is null.</exception>
		/// <exception cref="ArgumentNullException">Thrown when <paramref name="element"/> is null.</exception>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region Preconditions
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			#endregion

			// Monikers for this class are identified by Id alone, so there is no qualifier.
			return string.Empty;
		}
		#endregion
	}
	#endregion
}

#pragma warning restore 1591
