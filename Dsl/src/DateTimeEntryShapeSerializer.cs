namespace SelvoFen.UIProcessDesigner
{
	#region Serialization Methods for DateTimeEntryShape
	public class DateTimeEntryShapeSerializer : Microsoft.VisualStudio.Modeling.Diagrams.NodeShapeSerializer
	{
		//Dictionaries to help determine if this serializer handles specific derived classes.
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
	
		/// <summary>
		/// Deserialization constructor for DateTimeEntryShapeSerializer.
		/// </summary>
		public DateTimeEntryShapeSerializer()
			: base()
		{
		}

		/// <summary>
		/// The XML tag name of the DomainClass instances that this serializer is intended to handle.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return "dateTimeEntryShape"; }
		}
	
		/// <summary>
		/// The XML tag name of the moniker that this serializer is intended to handle. (Null if this serializer does not handle monikers.)
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return "dateTimeEntryShapeMoniker"; }
		}
	
		/// <summary>
		/// The XML attribute name of the moniker for this type that this serializer is intended to handle. (Null if this serializer does not handle monikers.)
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return "Id"; }
		}
		
		/// <summary>
		/// Deserializes an instance from an XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context for accessing streams and Directory.</param>
		/// <param name="element">Element to populate, or null to defer creation until later.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			#region Check for null parameters.
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			#endregion
		
			// Deserialize the children, properties and other features that might be embedded in XML attributes.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
		
			// Have to test for EmptyElement here, otherwise we will misread subsequent XML elements. 
			if (! serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Move the reader from the current element to the first child element.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
		
				// Iterate each child element, deserializing each child instance by reflection, and/or handling custom deserializations.
				while (! serializationContext.Result.Failed && ! reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					// ReadElements returns while still on an element only when it does not
					// recognise it, so that element is reported and skipped; without the skip the
					// loop would call ReadElements on the same node forever.
					if (! serializationContext.Result.Failed && ! reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		
			//Skip this element after the read.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		///Creates a new instance specified by the xml element name. Called from base.CreateInstance.
		/// </summary>
		/// <param name="serializationContext">Serialization context for accessing streams and Directory.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		/// <param name="partition">Target partition for new instance.</param>
		/// <returns>A new instance of the identified domain class, or null if the instance could not be created.</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
		
			#region Check for null parameters, unless this is a root element serializer and the parameter can be null.
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}
			#endregion
		
			Microsoft.VisualStudio.Modeling.ModelElement newInstance = null;
			// Returns null, not an exception, when the context has already failed, the reader is
			// at end of input, or it is not positioned on an element; callers must treat null as
			// "not handled by this serializer".
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string xmlTag = reader.LocalName;
				// Tag matching is case-sensitive and uses the current culture, the same comparer
				// the derived lookup table is built with, so both paths agree on which names
				// match.
				if (System.String.Compare(xmlTag, XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					newInstance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					//The reader is on an element with a different name. See if a derived auto-serializer serializer handles this element.
					if (derivedClasses == null)
					{
						// The table is built lazily on the first unknown tag and then cached for
						// the life of this serializer; descendants or serializers registered later
						// are not picked up.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
		
					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
					if (derivedClasses.TryGetValue(xmlTag, out domainClassInfo) && domainClassInfo != null)
					{
						// The cast assumes every derived class serializer derives from
						// DateTimeEntryShapeSerializer; if the directory returns a serializer of
						// another type, the cast gives null and the next call throws
						// NullReferenceException.
						DateTimeEntryShapeSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as DateTimeEntryShapeSerializer;
		
						// Create an instance of the derived class.
						newInstance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newInstance;
		}
		
		/// <summary>
		/// Creates a new instance from SerializationUtilities.
		/// </summary>
		/// <param name="serializationContext">Serialization context for accessing streams and Directory.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		/// <param name="partition">Target partition for new instance.</param>
		/// <returns>A new instance of the domain class or null if the create failed.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Attempt to create a new instance of type DateTimeEntryShape and catch any exceptions that are raised.
			try
			{
				System.Guid id;
				// The Id attribute becomes the element's identity in the store, so monikers
				// written elsewhere as this Guid resolve to it.
				string idValueAsString = reader.GetAttribute("Id");
				if ( string.IsNullOrEmpty(idValueAsString) )
				{
					// A missing or empty Id is not fatal: a fresh Guid is generated and a warning
					// is recorded, but any moniker that referred to the old shape will then not
					// resolve.
					id = System.Guid.NewGuid();
					UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// A malformed Id throws FormatException or OverflowException, caught below;
					// the problem is reported and null is returned, so no element is created.
					id = new System.Guid(idValueAsString);
				}
				return new DateTimeEntryShape(partition,
					new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id)
				);
			}
			#region Catch exceptions from Guid constructor and exit from this code block.
			catch (System.ArgumentNullException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), reader.GetAttribute("Id"));
			}
			catch (System.FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), reader.GetAttribute("Id"));
			}
			catch (System.OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), reader.GetAttribute("Id"));
			}
			#endregion
			#endregion
			#region Exit if an exception is caught.
			// Reached only after one of the catch blocks has logged an invalid Id.
			return null;
			#endregion
		}
		
		/// <summary>
		/// Constructs derived classes lookup table.
		/// </summary>
		/// <param name="serializationContext">Serialization context for accessing streams and Directory.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory to look up domain info for derived classes.</param>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Keyed by each derived serializer's element tag, for example "dateTimeEntryShape"
			// subtypes each under their own tag. Add throws ArgumentException if two descendants
			// report the same tag.
			derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DateTimeEntryShape.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClassInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in allDerivedClasses)
				{
					System.Type derivedClassType = derivedClassInfo.ImplementationClass;
					// Abstract classes are skipped because no instance of them can be created from
					// XML.
					if (!derivedClassType.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (serializer != null)
						{
							string xmlTag = serializer.XmlTagName;
							if ( ! string.IsNullOrEmpty(xmlTag) )
							{
								derivedClasses.Add(xmlTag, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Deserializes an instance of a moniker for this type.
		/// </summary>
		/// <param name="serializationContext">Serialization context for accessing streams and Directory.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		/// <param name="sourceRolePlayer">The source element of the one-to-many relationship.</param>
		/// <param name="relDomainClassId">The DomainClassId of the relationship between sourceRolePlayer and the element represented by this moniker.</param> 
		/// <param name="partition">Target partition for new instance. Instance will be a resolved to an actual instance as soon as possible.</param>
		/// <returns>A Moniker which may or may not resolve to an actual model element depending on whether or not the proxy has loaded yet.</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Check for null parameters, unless this is a root element serializer and the parameter can be null.
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}
			#endregion
		
			Microsoft.VisualStudio.Modeling.Moniker newMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string xmlTag = reader.LocalName;
				if (System.String.Compare(xmlTag, MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					//The reader is on an element with a different name. See if a derived auto-serializer serializer handles this element.
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
		
					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
					if (derivedClassMonikers.TryGetValue(xmlTag, out domainClassInfo) && domainClassInfo != null)
					{
						DateTimeEntryShapeSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as DateTimeEntryShapeSerializer;
		
						// Create an instance of the derived class.
						newMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}
		
		/// <summary>
		/// Create a moniker instance by deserializing it from an XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context for accessing streams and Directory.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		/// <param name="sourceRolePlayer">The source element of the one-to-many relationship.</param>
		/// <param name="relDomainClassId">The DomainClassId of the relationship between sourceRolePlayer and the element represented by this moniker.</param> 
		/// <param name="partition">Target partition for new instance. Instance will be a resolved to an actual instance as soon as possible.</param>
		/// <returns>A Moniker which may or may not resolve to an actual model element depending on whether or not the proxy has loaded yet.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Attempt to create the moniker and catch any exceptions that are raised.
			// The Id attribute is unescaped before parsing; a missing attribute reaches the empty
			// check below and is reported as a missing moniker rather than an invalid value.
			string monikerValue = Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
		
			// If the moniker value is missing, then skip this element.
			if (string.IsNullOrEmpty(monikerValue))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
		
			try
			{
				//Normalize the moniker string to lower case. String is unescaped by the reader.
				System.Guid normalized = new System.Guid(monikerValue);
				// Round-tripping through Guid makes every reference canonical, so "{ABC...}" and
				// "abc..." written by hand both give the same "D" form, e.g. 8-4-4-4-12 lowercase
				// hex digits, and match the key written by CalculateQualifiedName.
				monikerValue = normalized.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		
				// The key combines the Guid text with the relationship and this shape's class id,
				// so the same Guid under a different relationship is a different moniker.
				Microsoft.VisualStudio.Modeling.Moniker moniker = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(monikerValue, relDomainClassId, DateTimeEntryShape.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				#region Set moniker line-column information.
				// Line and column are recorded only when the reader tracks them, so
				// unresolved-reference messages can point into the file.
				System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				#endregion
				return moniker;
			}
			#region Catch exceptions from Guid constructor and exit from this code block.
			catch (System.FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerValue);
				return null;
			}
			catch (System.OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerValue);
				return null;
			}
			#endregion
			#endregion
		}
		
		/// <summary>
		/// Constructs derived class monikers lookup table.
		/// </summary>
		/// <param name="serializationContext">Serialization context for accessing streams and Directory.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory to look up domain info for derived classes.</param>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DateTimeEntryShape.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClassInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in allDerivedClasses)
				{
					// Unlike the element table, abstract descendants are kept here, since a
					// moniker only refers to an existing element and never creates one.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (serializer != null)
					{
						string xmlTag = serializer.MonikerTagName;
						if ( ! string.IsNullOrEmpty(xmlTag) )
						{
							// Duplicate moniker tag names among descendants make Add throw
							// ArgumentException.
							derivedClassMonikers.Add(xmlTag, derivedClassInfo);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes an instance as a moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context for accessing streams and Directory.</param>
		/// <param name="element">Instance to serialize.</param>
		/// <param name="writer">XmlWriter to serialize to.</param>
		/// <param name="sourceRolePlayer">The source element of the one-to-many relationship.</param>
		/// <param name="relSerializer">The serializer for the relationship between sourceRolePlayer and the element represented by this moniker.</param> 
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check for null parameters, unless this is a root element serializer and the parameter can be null.
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new System.ArgumentNullException("relSerializer");
			}
			#endregion
			// The reference text is the same "D" formatted Guid that Write puts in the Id
			// attribute, which is what lets a moniker resolve back to the element.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Serializes an instance of this class.
		/// </summary>
		/// <param name="serializationContext">Serialization context for accessing streams and Directory.</param>
		/// <param name="element">Instance to serialize.</param>
		/// <param name="writer">XmlWriter to serialize to.</param>
		/// <param name="rootElementSettings">Additional settings for root element. (pass null for non-root elements).</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			#region Check for null parameters, unless this is a root element serializer and the parameter can be null.
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}
			#endregion
		
			// A namespace is written only for a root element with a non-empty target namespace;
			// nested shapes inherit the enclosing namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else
				writer.WriteStartElement(XmlTagName);
		
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
		
			// Id must be written before the other attributes are read back, because CreateInstance
			// reads it from the start element to build the instance.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
		
			// Serialize relevant contents of this object as XML attributes.
			WritePropertiesAsAttributes(serializationContext, element, writer);
		
			// Serialize the children, which can either be embedded in XML elements or inside XML attributes, or even referenced 
			if (! serializationContext.Result.Failed)
			{
				// Children are skipped once the context has failed, but the end element is still
				// written so the XML stays well formed.
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Calculates the unique name for an instance of this class.
		/// The name must be usable inside an XML attribute. For example, the reference serializer can 
		/// use this name to match monikers to instances. 
		/// </summary>
		/// <param name="directory">Serializer directory instance, which can be used to find serializers for referenced types.</param>
		/// <param name="element">Instance to compute a name for.</param>
		/// <returns>A unique name.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
		
			DateTimeEntryShape dateTimeEntryShape = element as DateTimeEntryShape;
			// The as cast yields null for an element of any other type, so this must only be
			// called with DateTimeEntryShape instances or subclasses.
			return dateTimeEntryShape.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Gets xml tag for the specified element that should be used when serializing references.
		/// </summary>
		/// <param name="directory">Serializer directory instance, which can be used to find serializers for referenced types.</param>
		/// <param name="element">Instance to compute a name for.</param>
		/// <returns>Xml tag for the element.</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
		
			// An empty qualifier means references to this shape are written with no extra tag
			// qualifying the Guid.
			return string.Empty;
		}
	}
	#endregion
}
