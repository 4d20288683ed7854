using SelvoFen.UIProcessDesigner;
namespace SelvoFen.UIProcessDesigner
{
	
	/// <summary>
	/// Provides code to serialize and deserialize instances of the NumberEntryShape domain class.
	/// </summary>
	public class NumberEntryShapeSerializer: Microsoft.VisualStudio.Modeling.Diagrams.NodeShapeSerializer
		
	{
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#region Constructor.
		/// <summary>
		/// Initializes an instance of the <see cref="NumberEntryShapeSerializer"/> class.
		/// </summary>
		public NumberEntryShapeSerializer()
		:
			base()		{
		}
		#endregion

		#region Public overrides.
		/// <summary>
		/// Gets the XML tag name for elements of this class.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "numberEntryShape";
			}
		}
		#endregion

		#region Moniker related overrides.
		/// <summary>
		/// Gets the XML tag name for monikers of this element class.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "numberEntryShapeMoniker";
			}
		}
		/// <summary>
		/// Gets the XML attribute carrying the name of the moniker of this class.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}				
		#endregion

		#region Methods for deserialization

		/// <summary>
		/// Accepts an <see cref="System.Xml.XmlReader"/> and reads an element from it into a given model element.
		/// </summary>
		/// <param name="serializationContext">The <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/> for the deserialization.</param>
		/// <param name="element">The <see cref="Microsoft.VisualStudio.Modeling.ModelElement"/> being deserialized into.</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to read the XML from.</param>		
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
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
            
			// Attributes are read first; a failure there leaves the child elements unread but
			// still skips the element below, so the reader stays in step.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Skip past class element:
				Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

				// Children are read until the context fails, the input ends, or a non-element node
				// such as the end tag is reached.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					base.ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// Anything base.ReadElements left unconsumed is unknown here; it is
						// reported and skipped so that one stray child does not halt the loop.
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}

			// Skip past the end of the element
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
        }

		/// <summary>
		/// Attempts to create a new instance of the <see cref="NumberEntryShape"/> class..
		/// </summary>
		/// <param name="serializationContext">The <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/> for the deserialization..</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to read the XML from..</param>
		/// <param name="partition">The <see cref="Microsoft.VisualStudio.Modeling.Partition"/> in which to create the new instance.</param>
		/// <returns>The new instance.</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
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
            
			Microsoft.VisualStudio.Modeling.ModelElement newInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string xmlTagName = reader.LocalName;
				// is this the tag for this class?
				if (System.String.Compare(xmlTagName, this.XmlTagName, System.StringComparison.CurrentCulture)  == 0)
				{
					newInstance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Not directly for this class; check derived classes:
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// A tag found in neither this class nor any derived class yields null, so the
					// caller can try another serializer instead of failing here.
					if (derivedClasses.TryGetValue(xmlTagName, out derivedClass) && derivedClass != null)
					{
						// Get the appropriate serializer for the derived class:
						NumberEntryShapeSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as NumberEntryShapeSerializer;
						// The cast assumes every derived class's serializer is a
						// NumberEntryShapeSerializer; a different serializer type would make this
						// call throw a NullReferenceException.
						newInstance = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newInstance;
        }
		
		/// <summary>
		/// Creates a new instance of the <see cref="NumberEntryShape"/> class.
		/// </summary>
		/// <param name="serializationContext">The <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/> for the deserialization.</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to read the XML from.</param>
		/// <param name="partition">The <see cref="Microsoft.VisualStudio.Modeling.Partition"/> in which to create the new instance.</param>
		/// <returns>The new instance.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string idString = reader.GetAttribute("Id");
			System.Guid idInstance;
			try 
			{
				// A shape with no Id still loads under a new GUID, so the file opens; the message
				// records that its identity changed and references to it will not resolve.
				if (string.IsNullOrEmpty(idString))
				{
					idInstance = System.Guid.NewGuid();
					UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idInstance);
				}
				else
				{
					idInstance = new System.Guid(idString);
				}
				return new NumberEntryShape(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, idInstance));
			}
			catch(System.ArgumentNullException)
			{
				// Each parse failure is reported and then falls through to return null, so the
				// caller sees no instance instead of an exception.
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
			}
			catch(System.FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
			}
			catch (System.OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
			}
			return null;
		}
		
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Create a table for the current element class:
			derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(NumberEntryShape.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = domainClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					System.Type derivedClassImplementationType = derivedClassInfo.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be
					// created, so their tags must never map to CreateInstance.
					if (!derivedClassImplementationType.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (derivedClassSerializer != null)
						{
							string derivedClassXmlTag = derivedClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedClassXmlTag))
							{
								// Add throws if two descendants share one XML tag, so derived tag
								// names must be unique under the current-culture comparison.
								derivedClasses.Add(derivedClassXmlTag, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Attempts to create a new monikerized instance of the <see cref="NumberEntryShape"/> class.
		/// </summary>
		/// <param name="serializationContext">The <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/> for the deserialization.</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to read the XML from.</param>
		/// <param name="sourceRolePlayer">The source rolePlayer.</param>
		/// <param name="relDomainClassId">The domain relationship class Id.</param>
		/// <param name="partition">The <see cref="Microsoft.VisualStudio.Modeling.Partition"/> in which to create the new instance.</param>
		/// <returns>The new instance.</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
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
			
			Microsoft.VisualStudio.Modeling.Moniker newInstance = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                string xmlTagName = reader.LocalName;
                // is this the tag for this class?
                if (System.String.Compare(xmlTagName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
                {
                    newInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // Not directly for this class; check derived classes:
                    if (derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
                    // An unknown moniker tag returns null rather than reporting an error, leaving
                    // the decision to the caller.
                    if (derivedClassMonikers.TryGetValue(xmlTagName, out derivedClass) && derivedClass != null)
                    {
                        // Get the appropriate serializer for the derived class:
                        NumberEntryShapeSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as NumberEntryShapeSerializer;
                        // Same cast assumption as for elements: a derived serializer of another
                        // type would give null here and throw.
                        newInstance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return newInstance;
		}		

		/// <summary>
		/// Creates a new instance of the <see cref="NumberEntryShape"/> class.
		/// </summary>
		/// <param name="serializationContext">The <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/> for the deserialization.</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to read the XML from.</param>
        /// <param name="sourceRolePlayer">The source rolePlayer.</param>
        /// <param name="relDomainClassId">The domain relationship class Id.</param>
		/// <param name="partition">The <see cref="Microsoft.VisualStudio.Modeling.Partition"/> in which to create the new instance.</param>
        /// <returns>The new instance.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
            string monikerValue = Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
            if (string.IsNullOrEmpty(monikerValue))
            {
                UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
                // An empty or absent Id cannot be resolved, so the reference is dropped after the
                // message instead of being given a made-up key.
                return null;
            }
            try
            {
                System.Guid monikerValueAsGuid = new System.Guid(monikerValue);
                // Rewriting the parsed GUID in "D" form makes any accepted spelling, such as
                // braces or no hyphens, match the key that CalculateQualifiedName writes, so
                // references resolve to the shape.
                monikerValue = monikerValueAsGuid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
                Microsoft.VisualStudio.Modeling.Moniker moniker = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(monikerValue, relDomainClassId, NumberEntryShape.DomainClassId, partition.Store), partition.Store);
                // Location, line and column are kept so that a reference that fails to resolve
                // later can be reported at its place in the file.
                moniker.Location = serializationContext.Location;
                System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
                if (lineInfo != null)
                {
                    moniker.Line = lineInfo.LineNumber;
                    moniker.Column = lineInfo.LinePosition;
                }
                return moniker;
            }			
			catch(System.FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerValue);
			}
			catch (System.OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerValue);
			}
			return null;
        }

		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Create a table for the current element class:
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(NumberEntryShape.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = domainClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedClassSerializer != null)
					{
						string derivedClassMonikerName = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedClassMonikerName))
						{
							// Add throws on a duplicate moniker tag, so derived moniker tag names
							// must be unique as well.
							derivedClassMonikers.Add(derivedClassMonikerName, derivedClassInfo);
						}
					}
				}
			}
		}
		
		#endregion

		#region Methods for serialization

		/// <summary>
		/// Serializes the given <see cref="Microsoft.VisualStudio.Modeling.Moniker"/> element to XML.
		/// </summary>
		/// <param name="serializationContext">The <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/> for the serialization.</param>
		/// <param name="element">The <see cref="Microsoft.VisualStudio.Modeling.ModelElement"/> instance to serialize.</param>
		/// <param name="writer">An instance of <see cref="System.Xml.XmlWriter"/> to write to.</param>
		/// <param name="sourceRolePlayer">The source rolePlayer.</param>
		/// <param name="relSerializer">Relationship serializer for the source rolePlayer.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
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

			// The reference holds the same "D" form GUID that Write puts in the shape's Id
			// attribute, so the two meet on load.
			string monikerValue = this.CalculateQualifiedName(serializationContext.Directory, element);

			writer.WriteStartElement(this.MonikerTagName);

			writer.WriteAttributeString(this.MonikerAttributeName, monikerValue);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializes this <see cref="NumberEntryShape"/> instance to XML.
		/// </summary>
		/// <param name="serializationContext">The <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/> for the serialization.</param>
		/// <param name="element">The <see cref="Microsoft.VisualStudio.Modeling.ModelElement"/> instance to serialize. Must be a <see cref="NumberEntryShape"/> instance.</param>
		/// <param name="writer">An instance of <see cref="System.Xml.XmlWriter"/> to write to.</param>
		/// <param name="rootElementSettings">The settings to use for this element. For more information, see <see cref="Microsoft.VisualStudio.Modeling.RootElementSettings"/>.</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
	    {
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
			// The schema namespace is used only when settings supply a non-empty one; otherwise
			// the element is written with no namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement (this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement (this.XmlTagName);
			}
			
	        if (rootElementSettings != null && rootElementSettings.Version != null)
	        {
		        // The version is written as all four components, for example 1.0.0.0.
		        writer.WriteAttributeString ("dslVersion", rootElementSettings.Version.ToString(4));
	        }

			// Id goes in "D" form so it matches both the key that CreateInstance parses and the
			// moniker value from CalculateQualifiedName.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));

			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Child elements are skipped once the context has failed, but the end element is still
			// written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement ();
        }
		
		/// <summary>
		/// Gets the qualified name of the given model element.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory to get serializers from.</param>
		/// <param name="element">The element to get the qualified name for.</param>
		/// <returns>The XML string value of the passed in value.</returns>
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
			
			NumberEntryShape numberEntryShape = element as NumberEntryShape;
			// Only a NumberEntryShape is expected; any other element gives null from the cast and
			// a NullReferenceException here.
			return numberEntryShape.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Gets the resolved moniker qualifier for the given model element.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory to get serializers from.</param>
		/// <param name="element">The element to get the bubbled up moniker qualifier for.</param>
		/// <returns>The XML string value of the passed in value.</returns>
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
			
			// The empty qualifier means monikers for this shape are its GUID alone, with no outer
			// scope added.
			return string.Empty;
		}
		#endregion
	}
}
