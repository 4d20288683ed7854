using System;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// DslSerializer implementation for DateTimeEntryNA.
	/// </summary>
	public class DateTimeEntryNASerializer : global::SelvoFen.UIProcessDesigner.DateTimeEntrySerializer
	{
        private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
        private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// DomainClassXmlSerializer constructor.
		/// </summary>
		public DateTimeEntryNASerializer()
		{
		}

        /// <summary>
        /// The XML tag name for this element.
        /// </summary>
        public override string XmlTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return "dateTimeEntryNA";
            }
        }

		/// <summary>
		/// The XML tag name for a moniker of this element.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "dateTimeEntryNAMoniker";
			}
		}

		/// <summary>
		/// The name of the XML attribute that holds the moniker key.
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
		/// Instance-level serializer method that reads the current element
		/// and its contained elements.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">Element where the values read are filled</param>
		/// <param name="reader">XML Reader</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			#region Initial checks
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
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element such as <dateTimeEntryNA name="x"/> has no children, so only the
			// attributes are read before the element is skipped.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				// Each pass gives ReadElements the chance to take known children; a child element
				// it leaves unread is reported and skipped, so one unknown child does not end the
				// loop.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
			// Moves the reader past the end of this element, or past the empty element, so the
			// caller resumes at the next sibling; this happens after a failure too.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Instance-level serializing helper method.
		/// This is used to deserialize the properties that are stored in the
		/// XML attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">Element where the values read are filled</param>
		/// <param name="reader">XML Reader</param>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// The base reads the inherited date-time attributes first; a failure there stops
			// NotApplicable from being read.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// The "as" cast gives null for an element of another type, and setting NotApplicable
			// would then throw, so callers must pass a DateTimeEntryNA.
			var typedElement = element as global::SelvoFen.UIProcessDesigner.DateTimeEntryNA;
			#region Read NotApplicable
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute("notApplicable");
                bool transValue;
                // A missing attribute leaves NotApplicable at its default. A value that does not
                // parse as bool, such as "yes", is reported and ignored and does not fail the
                // read.
                if (value != null)
                {
                    if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(value), out transValue))
                    {
                        typedElement.NotApplicable = transValue;
                    }
                    else
                    {
                        global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "notApplicable", typeof(bool), value);
                    }
                }
			}
			#endregion
		}

		/// <summary>
		/// Creates an instance of this class, or of a derived class whose
		/// tag name matches the current XML element.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">XML Reader</param>
		/// <param name="partition">Partition where this instance should reside</param>
		/// <returns>The newly created instance, or null if the element does not match</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Initial checks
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
			global::Microsoft.VisualStudio.Modeling.ModelElement result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string xmlTagName = reader.LocalName;
				// Tag matching is case-sensitive with current-culture rules, so "DateTimeEntryNA"
				// does not match "dateTimeEntryNA".
				if (String.Compare(xmlTagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// the element matches our own local name
					result = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// check if the XML element has the tag name of any of the derived classes
					if (derivedClasses == null)
					{
						// Built once per serializer instance on first need and kept afterwards, so
						// descendants registered later are not picked up.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// A descendant's serializer must derive from DateTimeEntryNASerializer; the
					// "as" cast gives null otherwise, and the next line would then throw.
					if (derivedClasses.TryGetValue(xmlTagName, out derivedClass) && derivedClass != null)
					{
						var derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as DateTimeEntryNASerializer;
						result = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return result;
		}

        /// <summary>
        /// Creates an instance of the domain class.
        /// </summary>
        /// <param name="serializationContext">Serialization Context</param>
        /// <param name="reader">XML Reader</param>
        /// <param name="partition">Partition where this instance should reside</param>
        /// <returns>Instance of the newly created instance</returns>
        protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            // Made with no property assignments; property values are filled in afterwards by Read
            // from the attributes.
            return new global::SelvoFen.UIProcessDesigner.DateTimeEntryNA(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment[]
					{
					});
        }

		/// <summary>
		/// Helper method that returns all derived classes (recursive) and their tag names.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(
			Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);
			var domainClass = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.DateTimeEntryNA.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (var descendantDomainClass in allDescendants)
				{
					// ignore abstract classes, they cannot be the root element in an xml document
					var implementationClass = descendantDomainClass.ImplementationClass;
					// Abstract descendants are left out because they cannot be instantiated from
					// an XML element.
					if (implementationClass.IsAbstract)
					{
						continue;
					}
					var classSerializer = serializationContext.Directory.GetSerializer(descendantDomainClass.Id);
					if (classSerializer != null)
					{
						var xmlTagName = classSerializer.XmlTagName;
						if (!String.IsNullOrEmpty(xmlTagName))
						{
							// Dictionary.Add throws if two descendants report the same tag name,
							// so every non-abstract descendant needs its own XmlTagName.
							derivedClasses.Add(xmlTagName, descendantDomainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Instance-level serializing method that executes upon
		/// encountering a monikerized element during deserialization.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">XML Reader</param>
		/// <param name="sourceRolePlayer">the source of the relationship that this moniker is part of</param>
		/// <param name="relDomainClassId">the id of the relationship that this moniker is part of</param>
		/// <param name="partition">the partition in which to create the moniker</param>
		/// <returns>the created moniker, or null if the element does not match</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Initial checks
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
			global::Microsoft.VisualStudio.Modeling.Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string xmlMonikerTagName = reader.LocalName;
				if (String.Compare(xmlMonikerTagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					result = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(xmlMonikerTagName, out derivedClass) && derivedClass != null)
					{
						// As for elements, this cast needs the descendant's serializer to derive
						// from this class, or the call below fails on null.
						var derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as DateTimeEntryNASerializer;
						result = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Instance-level serializing method that instantiates a Moniker
		/// during deserialization.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">XML reader</param>
		/// <param name="sourceRolePlayer">the source of the relationship that this moniker is part of</param>
		/// <param name="relDomainClassId">the id of the relationship that this moniker is part of</param>
		/// <param name="partition">the partition in which to create the moniker</param>
		/// <returns>the created moniker, or null if the moniker name is missing</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// retrieve the name of the moniker
			string name = Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			// name is mandatory, emit error
			if (String.IsNullOrEmpty(name))
			{
				global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null; // don't proceed after errors
			}

			// create moniker element. moniker elements are always proxies.
            var relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
			// The moniker is always made against DateTimeEntryNA.DomainClassId, even when a
			// descendant's tag matched; relDomainClassId must name a relationship whose serializer
			// is a DomainRelationshipXmlSerializer, or the cast gives null.
			global::Microsoft.VisualStudio.Modeling.Moniker retVal = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, global::SelvoFen.UIProcessDesigner.DateTimeEntryNA.DomainClassId, name, partition.Store);
			// The location is set before line and column so the moniker carries the full position
			// later used to report unresolved references.
			retVal.Location = serializationContext.Location;

			// set the location for the moniker for error reporting purposes.
			global::System.Xml.IXmlLineInfo lineInfoReader = reader as global::System.Xml.IXmlLineInfo;
			if (lineInfoReader != null)
			{
				retVal.Line = lineInfoReader.LineNumber;
				retVal.Column = lineInfoReader.LinePosition;
			}

			return retVal;
		}

		/// <summary>
		/// Helper method that returns all derived classes monikers (recursive) and their tag names.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(
			Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);
			var domainClass = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.DateTimeEntryNA.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (var descendantDomainClass in allDescendants)
				{
					var classSerializer = serializationContext.Directory.GetSerializer(descendantDomainClass.Id);
					if (classSerializer != null)
					{
						var xmlTagName = classSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(xmlTagName))
						{
							// Abstract descendants are kept here, unlike the element table, since
							// a moniker only refers to an element and creates none. Duplicate
							// moniker tag names make Add throw.
							derivedClassMonikers.Add(xmlTagName, descendantDomainClass);
						}
					}
				}
			}
		}

        /// <summary>
        /// Writes a moniker that references the given element.
        /// </summary>
        /// <param name="serializationContext">Serialization Context</param>
        /// <param name="element">Element to write</param>
        /// <param name="writer">XML writer</param>
        /// <param name="sourceRolePlayer">the source of the relationship that this moniker is part of</param>
        /// <param name="relSerializer">The relationship serializer</param>
        public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
        {
            #region Initial checks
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
            // The reference text comes from the relationship serializer, so the same element can
            // be written differently depending on the relationship.
            string name = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
            writer.WriteStartElement(this.MonikerTagName);
            writer.WriteAttributeString(this.MonikerAttributeName, name);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Instance-level serializer method, which writes the current instance (and contained child instances)
        /// as an XML element, including its start and end tags.
        /// </summary>
        /// <param name="serializationContext">Serialization Context</param>
        /// <param name="element">Element to write</param>
        /// <param name="writer">XML Writer</param>
        /// <param name="rootElementSettings">The settings for serializing the document root element (optional)</param>
        public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
        {
            #region Initial checks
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
            #endregion
            // The namespace is only written when this element is the document root and the
            // settings name a target namespace; nested elements inherit the namespace of their
            // parent.
            if (rootElementSettings != null && (!String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)))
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
            this.WritePropertiesAsAttributes(serializationContext, element, writer);
            // Child elements are skipped after a failed attribute write, but the end tag is still
            // written so the XML stays well formed.
            if (!serializationContext.Result.Failed)
            {
                this.WriteElements(serializationContext, element, writer);
            }
            writer.WriteEndElement();
        }

        /// <summary>
		/// Helper method that writes properties as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">Element to write</param>
		/// <param name="writer">XML Writer</param>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			var typedElement = element as global::SelvoFen.UIProcessDesigner.DateTimeEntryNA;
			#region Write NotApplicable
			if (!serializationContext.Result.Failed)
			{
				var notApplicable = typedElement.NotApplicable;
				var notApplicableAsString = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, notApplicable);
				// The attribute is left out when converting the bool to a string fails, rather
				// than writing a bad value.
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("notApplicable", notApplicableAsString);
				}
			}
			#endregion
		}

		/// <summary>
		/// Computes the qualified name of <paramref name="element"/>.
		/// </summary>
		/// <param name="directory">the serializer directory</param>
		/// <param name="element">the instance for which the name needs to be calculated</param>
		/// <returns>the name of the element</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			// local name of the element
			var typedElement = element as global::SelvoFen.UIProcessDesigner.DateTimeEntryNA;
			// A null Name gives an empty local name in the formatted result, e.g. "/Main/".
			string localName = typedElement.Name;
			// calculate the qualifier from its owning root element
			string qualifier = null;
            // The owning form gives the qualifier; an element with no form gets a name rooted at
            // "/".
            global::Microsoft.VisualStudio.Modeling.ModelElement root = typedElement.UIProcessForm;
			if (root != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(root.GetDomainClass().Id);
				qualifier = serializer.CalculateQualifiedName(directory, root);
			}
			// With no form, or a form whose qualified name is empty, the result is just "/" plus
			// the local name, e.g. "/Start".
			if (String.IsNullOrEmpty(qualifier))
			{
				return String.Format(global::System.Globalization.CultureInfo.CurrentCulture, "/{0}", localName);
			}

			// A fully qualified form name is used as it is, e.g. "/Main" gives "/Main/Start";
			// otherwise a leading slash is added, so "Main" gives "/Main/Start".
			if (Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(qualifier))
			{
				return String.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", qualifier, localName);
			}
			else
			{
				return String.Format(global::System.Globalization.CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, localName);
			}
		}

		/// <summary>
		/// Gets the qualifier name of <paramref name="element"/>.
		/// </summary>
		/// <param name="directory">the serializer directory</param>
		/// <param name="element">the instance for which we need the qualifier name</param>
		/// <returns>Name of the qualifier</returns>
		/// <remarks>
		/// We need this to build the monikers. The qualifier is taken from the owning form.
		/// </remarks>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region Initial checks
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion
			var typedElement = element as global::SelvoFen.UIProcessDesigner.DateTimeEntryNA;
			// The qualifier always comes from the owning form's serializer; an element with no
			// form gets an empty qualifier.
			global::Microsoft.VisualStudio.Modeling.ModelElement owningRoot = typedElement.UIProcessForm;
			if (owningRoot != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(owningRoot.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, owningRoot);
			}
			return String.Empty;
		}
	}
}
