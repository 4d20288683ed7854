namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// <para>Holds custom serialization code for the "signatureCaptureShape" XML element.</para>
	/// <para>Supports Moniker Element serializing in "signatureCaptureShape" XML element.</para>
	/// </summary>
	public class SignatureCaptureShapeSerializer : global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShapeSerializer
	{
		#region Constructor
		/// <summary>
		/// Construct a "signatureCaptureShape" XML element serializer.
		/// </summary>
		public SignatureCaptureShapeSerializer() {}
		#endregion

		#region Custom serialization
		/// <summary>
		/// Gets the tag name of the XML element to be serialized.
		/// </summary>
		public override string XmlTagName
		{
			// The debugger steps over this getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "signatureCaptureShape"; }
		}
/// <summary>
		/// Gets the tag name of the moniker to be serialized.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get {return "signatureCaptureShapeMoniker" ;}
		}
		/// <summary>
		/// Gets the attribute name of the moniker to be serialized.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get {return "Id" ;}
		}

		/// <summary>
		/// Deserializes an instance of a custom element using the general XML
		/// serialization infrastructure.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="reader">The XmlReader to read the serialized data
		/// from.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			if (serializationContext == null) { throw new global::System.ArgumentNullException("serializationContext"); }
			if (element == null) { throw new global::System.ArgumentNullException("element"); }
			if (reader == null) { throw new global::System.ArgumentNullException("reader"); }
			
			// Attributes are only readable while the reader sits on the start tag, so they must be
			// read before any call that moves the reader.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// An empty element has no children and no end tag. Moving to a first child here would
			// step into the next sibling instead.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				// The loop ends on the first failure, at end of input, or at this element's end
				// tag.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);
					// ReadElements returns when it meets a child it does not recognise. Reporting
					// and skipping that child lets the loop move on; without the skip the loop
					// would see the same element again.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
			
			// Always advance past this element, whether it was empty, fully read or abandoned
			// after a failure. The caller's loop then sees the next sibling. If this were left
			// out, the caller would find the same start tag again.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}


		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		
		/// <summary>
		/// Create an instance of a custom element of the appropriate
		/// actual type, using the SerializationContext. This may
		/// return a derived element.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext.</param>
		/// <param name="reader">The XmlReader to parse to get the
		/// instance id.</param>
		/// <param name="partition">The partition for the new instance.</param>
		/// <returns>An instance or null if the preference is the ID could not be
		/// parsed.</returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			} 
			if (reader == null) { throw new global::System.ArgumentNullException("reader"); }
			if (partition == null) { throw new global::System.ArgumentNullException("partition"); }
	
			global::Microsoft.VisualStudio.Modeling.ModelElement element = null;
	
			// Nothing is created once the context has failed, at end of input, or when the reader
			// is not on an element. In those cases the result is null.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				if (string.Compare(elementName, this.XmlTagName,
					global::System.StringComparison.CurrentCulture) == 0)
				{
					// The base class knows how to create this instance.
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built once, on the first tag that is not this serializer's own,
					// and is then reused for the life of this serializer instance.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Not our tag name. Check our look up of serializable
					// derived types to see if the element name is handled by a
					// derived type.
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// A tag that neither this class nor any listed descendant handles leaves the
					// result null, and the caller decides how to treat it.
					if (this.derivedClasses.TryGetValue(elementName, out derivedClass))
					{
						if (derivedClass != null)
						{
							SignatureCaptureShapeSerializer derivedSerializer =
								serializationContext.Directory.GetSerializer(
								derivedClass.Id) as SignatureCaptureShapeSerializer;
							// The descendant's serializer creates the element, so the instance has
							// the descendant's type rather than this one.
							element = derivedSerializer.CreateInstance(
								serializationContext, reader, partition);
						}
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Instantiate an instance of the class associated with this serializer.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext.</param>
		/// <param name="reader">The XML reader to parse to get the instance given
		/// Id.</param>
		/// <param name="partition">The partition for the new instance.</param>
		/// <returns>A new instance of the class.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Cache the id attribute that this element must have.
			string idValue = reader.GetAttribute("Id");
			global::System.Guid id;
			global::Microsoft.VisualStudio.Modeling.ModelElement element;

			try
			{
	            // If we don't have a valid id, generate one and cache an error
	            // message that will be reported if readers subsequently fail
	            // to create an instance.
	            if (string.IsNullOrEmpty(idValue))
	            {
	                // A missing Id does not stop the load: a fresh identifier lets the shape still
	                // be created, and the message records that its stored identity was lost.
	                id = global::System.Guid.NewGuid();
	                UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
	            }
	            else
	            {
	                // The Guid constructor throws FormatException on malformed text and
	                // OverflowException on out-of-range parts. The catches below turn these into a
	                // reported invalid-value message and a null result.
	                id = new global::System.Guid(idValue);
	            }

	            // Passing the identifier through the property assignment makes the new shape keep
	            // the identifier stored in the file. Monikers written elsewhere in the file refer
	            // to that value.
	            element = new global::SelvoFen.UIProcessDesigner.SignatureCaptureShape(
	                partition,
	                new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (global::System.ArgumentNullException) { UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idValue); return null; }
			catch (global::System.FormatException) { UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idValue); return null; }
			catch (global::System.OverflowException) { UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idValue); return null; }

	        return element;
		}

		/// <summary>
		/// Constructs a lookup table for the derived classes of this class.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Uses the same culture-sensitive comparison as the tag match in TryCreateInstance, so
			// lookups agree with it.
			derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.SignatureCaptureShape.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedDomainClasses = domainClass.AllDescendants;
	
			if (derivedDomainClasses != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedDomainClasses)
				{
					global::System.Type implementationType = derivedClass.ImplementationClass;
					// Only concrete descendants are listed, since an abstract type can never be
					// instantiated from a tag. The moniker table below keeps abstract descendants
					// too.
					if (!(implementationType.IsAbstract))
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedSerializer != null)
						{
							string derivedTag = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedTag))
							{
								// Add throws if two descendants report the same tag name, so tag
								// names must be unique across the hierarchy.
								this.derivedClasses.Add(derivedTag, derivedClass);
							}
						}
					}
				}
			}
		}


		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Create an instance of a custom Moniker of the appropriate
		/// actual type, using the SerializationContext. This may
		/// return a derived element.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext.</param>
		/// <param name="reader">The XmlReader to parse to get the instance id.</param>
		/// <param name="sourceRolePlayer">The source element for this instance.</param>
		/// <param name="relDomainClassId">The domain class id of this reltionship.</param>
		/// <param name="partition">The partition for the new instance.</param>
		/// <returns>Instance of moniker.</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null) { throw new global::System.ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new global::System.ArgumentNullException("reader"); }
			if (sourceRolePlayer == null) { throw new global::System.ArgumentNullException("sourceRolePlayer"); }
			if (partition == null) { throw new global::System.ArgumentNullException("partition"); }

			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;

			// Same guard as in TryCreateInstance: a failed context or a non-element position gives
			// a null moniker.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				if (string.Compare(elementName, this.MonikerTagName,
					global::System.StringComparison.CurrentCulture) == 0)
				{
					// The base class knows how to create this instance.
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built lazily on the first unfamiliar moniker tag and kept for later calls.
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Not our tag name. Check our look up of serializable
					// derived types to see if the element name is handled by a
					// derived type.
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					if (this.derivedClassMonikers.TryGetValue(elementName, out derivedClass))
					{
						if (derivedClass != null)
						{
							SignatureCaptureShapeSerializer derivedSerializer =
								serializationContext.Directory.GetSerializer(
								derivedClass.Id) as SignatureCaptureShapeSerializer;
							// The descendant's serializer builds the moniker, so the key carries
							// that descendant's domain class.
							moniker = derivedSerializer.CreateMonikerInstance(
								serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Create an instance of a moniker of the class associated
		/// with this serializer.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext.</param>
		/// <param name="reader">The XmlReader to parse to get the instance id.</param>
		/// <param name="sourceRolePlayer">The source element for this instance.</param>
		/// <param name="relDomainClassId">The domain class id of this reltionship.</param>
		/// <param name="partition">The partition for the new instance.</param>
		/// <returns>An instance of moniker.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Reverses the escaping applied to attribute text before the value is checked and
			// parsed.
			string monikerValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			
			// Validate the moniker string.
			if (string.IsNullOrEmpty(monikerValue))
			{
				// An empty or missing reference cannot be resolved, so it is reported and no
				// moniker is returned.
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			
			// Validate that the moniker is valid GUID.
			try
			{
				global::System.Guid idAttribute = new global::System.Guid(monikerValue);
				// Normalise to the "D" form so the key matches what CalculateQualifiedName and
				// Write produce. For example, the braced form "{...}" of the same value becomes
				// the 36-character hyphenated form, and both spellings resolve to one element.
				monikerValue = idAttribute.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
				
				global::Microsoft.VisualStudio.Modeling.Moniker moniker = new global::Microsoft.VisualStudio.Modeling.Moniker(
					new global::Microsoft.VisualStudio.Modeling.MonikerKey
			        (monikerValue, relDomainClassId,
			        		global::SelvoFen.UIProcessDesigner.SignatureCaptureShape.DomainClassId, partition.Store),
			        partition.Store);

				// The file location, line and column are kept on the moniker so that a reference
				// which cannot be resolved later can be reported at its place in the file.
				moniker.Location = serializationContext.Location;
				global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (global::System.FormatException) {UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerValue); return null;}
			catch (global::System.OverflowException) {UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerValue); return null;}
			}

		/// <summary>
		/// Constructs a lookup table for the derived classes of this class.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.SignatureCaptureShape.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedDomainClasses = domainClass.AllDescendants;

			if (derivedDomainClasses != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedDomainClasses)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string derivedTag = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedTag))
						{
							// As with the element table, a duplicate moniker tag among descendants
							// makes Add throw.
							this.derivedClassMonikers.Add(derivedTag, derivedClass);
						}
					}
				}
			}
		}
		/// <summary>
		/// Write the element as a moniker XML element to the XmlWriter.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext of the serialization.</param>
		/// <param name="element">The element to be monikerized.</param>
		/// <param name="writer">The XmlWriter to create the moniker attribute or element.</param>
		/// <param name="sourceRolePlayer">The source role player element.</param>
		/// <param name="relSerializer">The relationship serializer.</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null) { throw new global::System.ArgumentNullException("serializationContext"); }
			if (element == null) { throw new global::System.ArgumentNullException("element"); }
			if (writer == null) { throw new global::System.ArgumentNullException("writer"); }
			if (sourceRolePlayer == null) { throw new global::System.ArgumentNullException("sourceRolePlayer"); }
			if (relSerializer == null) { throw new global::System.ArgumentNullException("relSerializer"); }



			// Get the qualified name
			string xmlValue = this.CalculateQualifiedName(serializationContext.Directory, element);

			// Write out the element and transform ref name to ref, if possible.
			writer.WriteStartElement(this.MonikerTagName);
			// The moniker holds only the qualified name, which is the shape's identifier, under
			// the same attribute name that CreateMonikerInstance reads.
			writer.WriteAttributeString(this.MonikerAttributeName, xmlValue);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializes the given instance of a custom element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">The XmlWriter to write the serialized data
		/// to.</param>
		/// <param name="rootElementSettings">Settings for the root element.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			if (serializationContext == null) { throw new global::System.ArgumentNullException("serializationContext"); }
			if (element == null) { throw new global::System.ArgumentNullException("element"); }
			if (writer == null) { throw new global::System.ArgumentNullException("writer"); }

	        // Write out the XML tags representing this element.
	        if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
	        {
				// The schema namespace is written only when the root settings supply a non-empty
				// one.
				writer.WriteStartElement((this.XmlTagName), rootElementSettings.SchemaTargetNamespace);
	        }
	        else
	        {
				writer.WriteStartElement((this.XmlTagName));
	        }
	
	        if( rootElementSettings != null && rootElementSettings.Version != null )
	        {
	            // The version is written with all four components, for example 1.0.0.0.
	            writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
	        }
	
	        // The identifier is always written in the "D" form, the same form that reading
	        // normalises monikers to, so references round-trip.
	        writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));

			this.WritePropertiesAsAttributes(serializationContext, element, writer);
	
			// Child elements are skipped once writing has failed, but the end tag below is still
			// written so the output stays well-formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
	
	        writer.WriteEndElement();
		}

		/// <summary>
		/// Calculate a qualified name to use when a moniker is necessary to refer
		/// to another element.
		/// </summary>
		/// <param name="directory">The serializer directory.</param>
		/// <param name="element">The element for which the name is being requested.</param>
		/// <returns>A string representing the name to use to monikerize the target
		/// element.</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null) { throw new global::System.ArgumentNullException("directory"); }
			if (element == null) { throw new global::System.ArgumentNullException("element"); }

			global::SelvoFen.UIProcessDesigner.SignatureCaptureShape instance = element as global::SelvoFen.UIProcessDesigner.SignatureCaptureShape; 

			// Default code for getting the qualified name uses ID attribute on element.
			return instance.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// <para>Gets the qualifier for the given element.</para>
		/// </summary>
		/// <param name="directory">Serilalization direcory of custom serializers</param>
		/// <param name="element">Element for which the qualifier is required</param>
		/// <returns>Returns qualifier as string. Empty string if qualification is not required.</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null) { throw new global::System.ArgumentNullException("directory"); }
			if (element == null) { throw new global::System.ArgumentNullException("element"); }
		
			// No qualifier is needed because the identifier on its own names the shape.
			return string.Empty;
		}
		#endregion

	}
}
