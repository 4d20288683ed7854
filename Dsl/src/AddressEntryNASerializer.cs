namespace SelvoFen.UIProcessDesigner
{
	#region Namespaces

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;

	#endregion // Namespaces.

	#region AddressEntryNASerializer class
	partial class AddressEntryNASerializer
	{
		#region Construction
		/// <summary>
		/// AddressEntryNASerializer Constructor
		/// </summary>
		public AddressEntryNASerializer()
		{
		}
		#endregion // Construction

		#region Common members
		/// <summary>
		/// Get XmlTagName this serializer
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "addressEntryNA";
			}
		}
		#endregion // Common members

		#region Read overrides
		/// <summary>
		/// Reads the element from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Current element being deserialized.</param>
		/// <param name="reader">Xml reader used to read the Xml. The serializer needs to read all the Xml the element corresponds to. </param>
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

			//
			// First process the attributes. 
			//	
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			//
			// Next process the element properties. 
			//	
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Child elements are read in order; after ReadElements returns, any element still
				// at the reader is one it did not recognise.
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);

					//check if we have all the elements in the element. 
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// The unknown element is reported and skipped rather than failing the
						// load, and the loop continues with the next sibling.
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
            
			// Consumes the end tag (or the empty element itself) so the reader sits past this
			// element for the caller.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Reads the properties.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Current element being deserialized.</param>
		/// <param name="reader">Xml reader used to read the Xml.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base attributes are read first; a failure there stops this class's own attribute
			// from being read.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			AddressEntryNA addressEntryNA = element as AddressEntryNA;
			if (!serializationContext.Result.Failed)
			{
				string valueString = reader.GetAttribute("notApplicable");
				// A missing attribute leaves NotApplicable at the value the element was created
				// with.
				if (valueString != null)
				{
					bool notApplicable;
					// An unparseable value is reported and ignored instead of failing the whole
					// load, so the property keeps its current value.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(valueString), out notApplicable))
					{
						addressEntryNA.NotApplicable = notApplicable;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "notApplicable", typeof(bool), valueString);
					}
				}
			}

		}
		#endregion // Read overrides


		#region Create overrides
		/// <summary>
		/// Attempts to create an instance of class that this serializer handles from Xml.
		/// The Xml is represented by XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader used during serialization.</param>
		/// <param name="partition">Partition in which this element should be created.</param>
		/// <returns>element is created successfully.</returns>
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

			ModelElement instance = null;
			// Without an element at the reader's position, or once the context has failed, nothing
			// is created and null is returned, so the caller can try another serializer.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// The tag is compared by culture-sensitive ordinal-free comparison, matching the
				// comparer used for the derived-class lookup table.
				if (string.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					//element is of this domain class. 
					instance = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
                    // The descendant lookup is built lazily on the first tag that is not this
                    // class's own, then reused for every later read through this serializer
                    // instance.
                    if (this.derivedClasses == null)
                    {
                        this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo            derivedClassInfo = null;

                    // A tag that matches neither this class nor a concrete descendant leaves the
                    // result null; no message is reported here.
                    if (this.derivedClasses.TryGetValue (tagName, out derivedClassInfo) && derivedClassInfo != null)
                    {
                        // The cast assumes every descendant's serializer derives from this one; a
                        // serializer of another type would yield null and the next call would
                        // throw.
                        AddressEntryNASerializer            derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as AddressEntryNASerializer;
                        instance = derivedSerializer.CreateInstance(serializationContext, reader, partition);
                    }
				}
			}
			return instance;
		}


        /// <summary>
        /// Create an instance of class that this serializer handles from Xml.
        /// The Xml is represented by XmlReader.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader used during serialization.</param>
        /// <param name="partition">Partition in which this element should be created.</param>
        /// <returns>element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            // Created with no property assignments; attribute values are applied later by Read.
            return new AddressEntryNA(partition, new PropertyAssignment[0]);
        }

        /// <summary>
        /// Maps each concrete descendant's XML tag to its class info so that a derived element met
        /// under this class's role can be created by its own serializer.
        /// </summary>
        private void ConstructDerivedClassesLookupTable(
            SerializationContext serializationContext,
            DomainDataDirectory domainDataDirectory)
        {
            derivedClasses = new Dictionary<string, DomainClassInfo>(
                StringComparer.CurrentCulture);

            DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(AddressEntryNA.DomainClassId);

            // add all the derived classes
            ReadOnlyCollection<DomainClassInfo> allDescendants = classInfo.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo descendantClassInfo in allDescendants)
                {
					// skip abstract descendants!
					Type implClass = descendantClassInfo.ImplementationClass;
					// Abstract descendants cannot be instantiated, so their tags are left out and
					// fall through to a null result.
					if (implClass.IsAbstract) {
						continue;
					}

					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendantClassInfo.Id);

                    if (serializer != null)
                    {
                        string tagName = serializer.XmlTagName;

                        if (!string.IsNullOrEmpty(tagName))
                        {
                            // Dictionary.Add throws if two descendants share a tag name, so
                            // descendant tag names must be unique.
                            derivedClasses.Add(tagName, descendantClassInfo);
                        }
                    }

                }
            }
        }
		#endregion // Create overrides

        #region Monikers

        /// <summary>
        /// Get MonikerTag Name this serializer
        /// </summary>
        public override string MonikerTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return "addressEntryNAMoniker";
            }
        }

        /// <summary>
        /// Get Moniker attribute Name
        /// </summary>
		public override string MonikerAttributeName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return "name";
            }
        }

        /// <summary>
        /// Attempts to create a Moniker that this serializer handles from Xml.
        /// The Xml is represented by XmlReader.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader used during serialization.</param>
        /// <param name="sourceRolePlayer">Moniker is created for this element.</param>
        /// <param name="relDomainClassId">Id of domain relationship</param>
        /// <param name="partition">Partition in which this element should be created.</param>
        /// <returns>Moniker representing the element which was created, null otherwise.</returns>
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


            Moniker instance = null;
            // As with TryCreateInstance, a failed context or a non-element position yields null.
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string tagName = reader.LocalName;
                if (string.Compare(tagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    //element is of this domain class. 
                    instance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    if (this.derivedClassMonikers == null)
                    {
                        this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo derivedClassInfo = null;

                    // Looked up by moniker tag rather than element tag, so the moniker table is
                    // kept separate from the element table.
                    if (this.derivedClassMonikers.TryGetValue(tagName, out derivedClassInfo) && derivedClassInfo != null)
                    {
                        AddressEntryNASerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as AddressEntryNASerializer;
                        instance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Create a moniker of the class that this serializer handles from Xml.
        /// The Xml is represented by XmlReader.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader used during serialization.</param>
        /// <param name="sourceRolePlayer">Moniker is created for this element.</param>
        /// <param name="relDomainClassId">Id of domain relationship</param>
        /// <param name="partition">Partition in which this element should be created.</param>
        /// <returns>Moniker representing the element which was created, null otherwise.</returns>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            string monikerName = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));

            // A reference without a name cannot be resolved; the missing attribute is reported and
            // no moniker is returned.
            if (string.IsNullOrEmpty(monikerName))
            {
                UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(
                    serializationContext,
                    reader,
                    MonikerAttributeName);
                return null;
            }


            // Now that we have the name - we can monikerize the name
            DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
            // The relationship serializer turns the bare name into a moniker, qualifying it
            // relative to the source role player.
            Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, AddressEntryNA.DomainClassId, monikerName, partition.Store);

            moniker.Location = serializationContext.Location;

            // Line and column are recorded only when the reader exposes line information, so
            // unresolved references can be reported at their position in the file.
            IXmlLineInfo lineInfoReader = reader as IXmlLineInfo;
            if (lineInfoReader != null)
            {
                moniker.Line = lineInfoReader.LineNumber;
                moniker.Column = lineInfoReader.LinePosition;
            }

            return moniker;
        }

        /// <summary>
        /// Unlike the element table, abstract descendants are not skipped here, since a reference
        /// can name an element whose declared class is abstract.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(
            SerializationContext serializationContext,
            DomainDataDirectory domainDataDirectory)
        {
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(
                StringComparer.CurrentCulture);

            DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(AddressEntryNA.DomainClassId);

            // add all the derived classes
            ReadOnlyCollection<DomainClassInfo> allDescendants = classInfo.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo descendantClassInfo in allDescendants)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendantClassInfo.Id);

                    if (serializer != null)
                    {
                        string tagName = serializer.MonikerTagName;

                        if (!string.IsNullOrEmpty(tagName))
                        {
                            // Dictionary.Add throws if two descendants share a moniker tag name.
                            derivedClassMonikers.Add(tagName, descendantClassInfo);
                        }
                    }

                }
            }
        }
        #endregion
    }
	#endregion // AddressEntryNASerializer class

    #region AddressEntryNASerializer partial class, extending AddressEntrySerializer
	public partial class AddressEntryNASerializer : AddressEntrySerializer
    {

		#region Private variables
		private Dictionary<string, DomainClassInfo> derivedClasses;
        #endregion // Private variables

        private Dictionary<string, DomainClassInfo> derivedClassMonikers;
    }
	#endregion // AddressEntryNASerializer partial class
	
	#region AddressEntryNASerializer class
    partial class AddressEntryNASerializer
	{

        #region Monikers
        /// <summary>
        /// Write the Moniker of element
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Current element being serialized.</param>
        /// <param name="writer">Xml writer used to write the Xml. The serializer needs to write all the Xml necessary to represent
        /// the element and its properties. </param>
        /// <param name="sourceRolePlayer">Moniker is written for this element.</param>
        /// <param name="relSerializer">Relationship Serializer that can serialize relationship.
        /// </param>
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

            // Write the monikername
            string monikerName = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
            writer.WriteStartElement(MonikerTagName);
            writer.WriteAttributeString(MonikerAttributeName, monikerName);
            writer.WriteEndElement();
        }
        #endregion

        #region Write overrides
        /// <summary>
		/// Writes the element to XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Current element being serialized.</param>
		/// <param name="writer">Xml writer used to write the Xml. The serializer needs to write all the Xml necessary to represent
		/// the element and its properties. </param>
		/// <param name="rootElementSettings">Should be non-null for the model root, or when child elements are embedded directly in their parent. Provides access to the version, the namespace etc.</param>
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

			// The schema namespace is written only when root settings supply one; embedded
			// elements otherwise inherit the enclosing namespace.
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
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			//
			// First write the properties as attributes
			//
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			//
			// Write the roles as elements.
			//
			if (!serializationContext.Result.Failed)
			{
				// Role elements are skipped once writing attributes has failed, but the start tag
				// is still closed below so the XML stays well formed.
				this.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
            }

		/// <summary>
		/// Writes the properties as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Current element being serialized.</param>
		/// <param name="writer">Xml writer used to write the Xml.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			AddressEntryNA addressEntryNA = element as AddressEntryNA;
			if (!serializationContext.Result.Failed)
			{
				bool notApplicableValue = addressEntryNA.NotApplicable;
				// The attribute is always written, even when the value equals its default, unless
				// conversion fails.
				string notApplicableString = SerializationUtilities.GetString(serializationContext, notApplicableValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("notApplicable", notApplicableString);
				}
			}

		}
		#endregion Write overrides

		#region Qualified name
		/// <summary>
		/// Calculates the qualified name of the element being serialized.
		/// </summary>
		/// <param name="directory">Xml Serializer directory.</param>
		/// <param name="element">element whose qualified name needs to be calculated.</param>
		/// <returns>Qualified name of the element</returns>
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

			AddressEntryNA addressEntryNA = element as AddressEntryNA;
			string name = addressEntryNA.Name;
			string qualifier = null;

			// The owning form supplies the prefix; an entry with no form gets a name rooted at
			// "/".
			ModelElement parent = addressEntryNA.UIProcessForm;
			if (parent != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
				qualifier = serializer.CalculateQualifiedName(directory, parent);
			}

			if (string.IsNullOrEmpty(qualifier))
			{
				// With no qualifier the name is rooted, for example "Street" becomes "/Street".
				return string.Format(CultureInfo.CurrentCulture, "/{0}", name);
			}

			// A qualifier already fully qualified is used as is, for example "/Form1" and "Street"
			// give "/Form1/Street"; otherwise a leading slash is added, so "Form1" gives
			// "/Form1/Street".
			if (SimpleMonikerResolver.IsFullyQualified(qualifier))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, name);
			}

			return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, name);
		}

		/// <summary>
		/// Gets the qualifier to the parent element. This is used to construct the qualified name for the child element.
		/// </summary>
		/// <param name="directory">Xml serializer directory.</param>
		/// <param name="element">Element to which other element should be qualified.</param>
		/// <returns>Qualifier to parent element</returns>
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
			AddressEntryNA addressEntryNA = element as AddressEntryNA;
			// The qualifier is delegated to the owning form's serializer, so entries share the
			// qualifier of their form.
			ModelElement parent = addressEntryNA.UIProcessForm;
			if (parent != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, parent);
			}
 			// An entry with no owning form has an empty qualifier.
 			return string.Empty;
		}
		#endregion

	}
	#endregion // AddressEntryNASerializer class
}
