namespace SelvoFen.UIProcessDesigner
{
    /// <summary>
    /// Serializes a MultiSelectEntry instance.
    /// </summary>
    public class MultiSelectEntrySerializer : UIProcessDesigner.SelectEntrySerializer
    {
        /// <summary>
        /// Table containing the derived elements associated with the node.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

        /// <summary>
        /// Table containing the derived element monikers associated with the node.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

        /// <summary>
        /// Creates a new serializer.
        /// </summary>
        public MultiSelectEntrySerializer()
        {
        }

        #region DomainClassXmlSerializer overrides

        /// <summary>
        /// Gets the xml tag name.
        /// </summary>
        public override string XmlTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // This must match the tag that Write emits, because TryCreateInstance selects this
                // class by comparing against it.
                return "multiSelectEntry";
            }
        }

        /// <summary>
        /// Gets the moniker xml tag name.
        /// </summary>
        public override string MonikerTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // References to an entry are written and read under this tag, separate from the
                // element tag.
                return "multiSelectEntryMoniker";
            }
        }

        /// <summary>
        /// Gets the moniker attribute name.
        /// </summary>
        public override string MonikerAttributeName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Reference names are held in this attribute, and CreateMonikerInstance reads the
                // same one back.
                return "name";
            }
        }

        /// <summary>
        /// Reads the instance element.
        /// </summary>
        /// <param name="serializationContext">The context of the read.</param>
        /// <param name="element">The element to read into.</param>
        /// <param name="reader">The source data for the read.</param>
        public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
        {
            #region Check parameters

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

            // Attributes are read first, while the reader is still on the start tag; after
            // SkipToFirstChild they can no longer be read.
            this.ReadPropertiesFromAttributes(serializationContext, element, reader);

            // Child elements are read only when the attribute pass reported no error and the
            // element has content. A self-closing element such as <multiSelectEntry name="a"/>
            // goes straight to the final Skip.
            if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
            {
                // This moves the reader onto the first child element, so the loop below starts on
                // content and not on the start tag.
                Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

                // Check the serialization context - we may have encountered a problem reading the previous element or
                // attributes
                while ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == System.Xml.XmlNodeType.Element))
                {
                    // Each pass reads the known child elements. The loop stops on failure, at the
                    // end of the input, or at the parent's end tag.
                    this.ReadElements(serializationContext, element, reader);

                    // The previous read functions should consume all of the child nodes. If there's still an element
                    // left and we have no outstanding errors, we need to report an unexpected element error and skip to
                    // the end of the element.
                    if ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == System.Xml.XmlNodeType.Element))
                    {
                        // An unknown child is reported, then skipped with its whole subtree, so
                        // the next pass resumes at the following sibling instead of looping on the
                        // same element.
                        UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        // Skipping keeps the reader moving forward after an unknown child has been
                        // reported.
                        Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
                    }
                }
            }

            // Now that we are done, skip past the EndElement token
            Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Tries to instantiate a model element for instance of this DomainClass or a DomainClass that derives from it.
        /// </summary>
        /// <param name="serializationContext">The context of the read.</param>
        /// <param name="reader">The reader for the instance data.</param>
        /// <param name="partition">In which Partition should the element be created.</param>
        /// <returns>New model element.</returns>
        public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            #region Check parameters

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

            Microsoft.VisualStudio.Modeling.ModelElement instance = null;

            if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
            {
                string localName = reader.LocalName;

                // An exact match on this class's own tag creates the base entry directly, without
                // building the derived-class table.
                if (0 == System.String.Compare(localName, this.XmlTagName, System.StringComparison.CurrentCulture))
                {
                    instance = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The table is built once, on first need, and then kept for the life of this
                    // serializer. Derived classes registered after that are not picked up.
                    if (this.derivedClasses == null)
                    {
                        this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }

                    Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
                    // A tag that matches neither this class nor any registered derived class gives
                    // a null instance. The caller decides whether that is an unexpected element.
                    if (this.derivedClasses.TryGetValue(localName, out derivedClass) && (derivedClass != null))
                    {
                        // The derived class's serializer does the allocation, so an element
                        // written as a derived tag is rebuilt as that derived type and not as the
                        // base entry.
                        SelvoFen.UIProcessDesigner.MultiSelectEntrySerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as SelvoFen.UIProcessDesigner.MultiSelectEntrySerializer;
                        instance = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }

            return instance;
        }

        /// <summary>
        /// Allocates an instance of the MultiSelectEntry class from the given data.
        /// </summary>
        /// <param name="serializationContext">The serialization context.</param>
        /// <param name="reader">Reader.</param>
        /// <param name="partition">Partition.</param>
        /// <returns>MultiSelectEntry instance.</returns>
        protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            // The entry is created with no property assignments. Its values are filled in later
            // from the attributes and child elements by Read.
            return new MultiSelectEntry(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment[0]);
        }

        #endregion

        #region Derived class lookup

        /// <summary>
        /// Construct the lookup table of XmlTagName to DomainClassInfo for derived classes.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="domainDataDirectory">Used to get the domain class info.</param>
        private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
        {
            // Keys are compared with the current culture, the same comparison TryCreateInstance
            // uses for its own tag. This keeps lookups consistent with that check.
            this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

            // Get the model element's class info. This will let us get the descendants info.
            Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(SelvoFen.UIProcessDesigner.MultiSelectEntry.DomainClassId);

            System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
            if (allDescendants != null)
            {
                foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in allDescendants)
                {
                    System.Type implementationClass = derivedClassInfo.ImplementationClass;
                    // Abstract classes are left out because an element can never be created for
                    // them, so their tags never map to a creatable class.
                    if (!implementationClass.IsAbstract)
                    {
                        Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
                        if (serializer != null)
                        {
                            string xmlTagName = serializer.XmlTagName;
                            // A serializer with no tag name cannot be matched against an XML
                            // element, so it is not entered.
                            if (!string.IsNullOrEmpty(xmlTagName))
                            {
                                // Add throws if two derived classes share a tag name. Each
                                // non-abstract descendant therefore needs its own tag.
                                this.derivedClasses.Add(xmlTagName, derivedClassInfo);
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Derived Element Moniker Serialization

        /// <summary>
        /// Tries to create an instance of this class or a derived class from the given reference
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="reader">Reader</param>
        /// <param name="sourceRolePlayer">For embedding relationships, the element that is playing the role that now should be monikerized.
        /// For referenced relationships, this parameter is null.</param>
        /// <param name="relDomainClassId">The id of the relationship being serialized.</param>
        /// <param name="partition">In which Partition should the element be created.</param>
        /// <returns>The moniker instance or null.</returns>
        public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            #region Check Parameters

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

            Microsoft.VisualStudio.Modeling.Moniker instance = null;

            if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
            {
                string localName = reader.LocalName;

                // An exact match on this class's moniker tag creates the moniker directly, without
                // the derived-class table.
                if (0 == System.String.Compare(localName, this.MonikerTagName, System.StringComparison.CurrentCulture))
                {
                    instance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // The moniker table is built separately from the element table because derived
                    // classes may use different tag names for references than for elements.
                    if (this.derivedClassMonikers == null)
                    {
                        this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }

                    Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
                    // A moniker tag that no registered class uses gives a null moniker.
                    if (this.derivedClassMonikers.TryGetValue(localName, out derivedClass) && (derivedClass != null))
                    {
                        SelvoFen.UIProcessDesigner.MultiSelectEntrySerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as SelvoFen.UIProcessDesigner.MultiSelectEntrySerializer;
                        instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }

            return instance;
        }

        /// <summary>
        /// Tries to create an instance of this class from the given reference.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="reader">Reader.</param>
        /// <param name="sourceRolePlayer">For embedded relationships, the element that is playing the role that now should be made into a Moniker. 
        /// For referenced relationships, this parameter is null.</param>
        /// <param name="relDomainClassId">The id of the relationship being serialized.</param>
        /// <param name="partition">In which Partition should the element be created.</param>
        /// <returns>The moniker instance or null.</returns>
        protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            // The attribute value is unescaped before use, so a name written with XML escapes
            // matches the element name it refers to. A missing attribute and an empty value are
            // handled the same way.
            System.String monikerString = Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
            if (string.IsNullOrEmpty(monikerString))
            {
                // A reference without a name cannot be resolved. An error is recorded in the
                // context and no moniker is returned, so the caller sees null rather than an
                // exception.
                UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
                return null;
            }

            // Get the relationship serializer.
            Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;

            // Must explicitly pass in id since we are sharing the same serializer between all of the derived classes..
            Microsoft.VisualStudio.Modeling.Moniker instance = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, SelvoFen.UIProcessDesigner.MultiSelectEntry.DomainClassId, monikerString, partition.Store);
            // The moniker records the source document so a reference that cannot be resolved later
            // can be reported against the file it came from.
            instance.Location = serializationContext.Location;

            // Line and column are only known when the reader tracks positions. A reader without
            // IXmlLineInfo leaves the moniker with its default position rather than failing.
            System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
            if (lineInfo != null)
            {
                instance.Line = lineInfo.LineNumber;
                instance.Column = lineInfo.LinePosition;
            }

            return instance;
        }

        /// <summary>
        /// Construct the lookup table of MonikerTagName to DomainClassInfo for derived classes.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="domainDataDirectory">Used to get the domain class info.</param>
        private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
        {
            this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

            // Get the model element's class info. This will let us get the descendants info.
            Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(SelvoFen.UIProcessDesigner.MultiSelectEntry.DomainClassId);

            System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
            if (allDescendants != null)
            {
                foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in allDescendants)
                {
                    Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
                    if (serializer != null)
                    {
                        string xmlTagName = serializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(xmlTagName))
                        {
                            // As with element tags, a moniker tag shared by two derived classes
                            // makes Add throw.
                            this.derivedClassMonikers.Add(xmlTagName, derivedClassInfo);
                        }
                    }
                }
            }
        }

        #endregion

        #region Write overrides

        /// <summary>
        /// Writes a moniker.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">An instance of the model element class to be serialized. This can be the serializer's class or a derived class.</param>
        /// <param name="writer">Where to write the data.</param>
        /// <param name="sourceRolePlayer">For embedding relationships, the element that is playing the role that now should be monikerized. For referenced relationships, this parameter is null.</param>
        /// <param name="relSerializer">The serializer of the relationship in which the element is monikerized.</param>
        public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
        {
            #region Check parameters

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

            // The relationship serializer builds the reference string from the source role player,
            // so the same entry can be written differently under different relationships.
            string reference = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

            writer.WriteStartElement(this.MonikerTagName);
            writer.WriteAttributeString(this.MonikerAttributeName, reference);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes an instance of the class to the specified writer.
        /// </summary>
        /// <param name="serializationContext">The context of the write.</param>
        /// <param name="element">The element to write.</param>
        /// <param name="writer">The destination for the written data.</param>
        /// <param name="rootElementSettings">The container for the serialized element.</param>
        public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
        {
            #region Check parameters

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

            // The element is written in the schema's target namespace only when one is given;
            // otherwise it has no namespace.
            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(this.XmlTagName);
            }

            // The version is written only when one is set. ToString(4) always writes all four
            // parts, for example 1.0.0.0.
            if (rootElementSettings != null && (rootElementSettings.Version != null))
            {
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }

            // Properties must be written before child elements, because XML attributes have to
            // come before any content.
            this.WritePropertiesAsAttributes(serializationContext, element, writer);

            // Child elements are not written once the attribute pass has failed, but the end tag
            // is still written so the document stays well formed.
            if (!serializationContext.Result.Failed)
            {
                this.WriteElements(serializationContext, element, writer);
            }

            writer.WriteEndElement();
        }

        #endregion

        #region Qualified Name

        /// <summary>
        /// Compute a unique name for this element based on the path from the top of the model tree.
        /// </summary>
        /// <param name="directory">The serializer directory.</param>
        /// <param name="element">The element being serialized.</param>
        /// <returns>Full path based on the lowercase version of this class's name as the stem.</returns>
        public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
        {
            #region Check parameters

            if (directory == null)
            {
                throw new System.ArgumentNullException("directory");
            }

            if (element == null)
            {
                throw new System.ArgumentNullException("element");
            }

            #endregion

            SelvoFen.UIProcessDesigner.MultiSelectEntry multiSelectEntry = element as SelvoFen.UIProcessDesigner.MultiSelectEntry;

            // Get this element's name
            string elementName = multiSelectEntry.Name;

            // Get the qualified name, if any.
            System.String parentQualifiedName = null;
            Microsoft.VisualStudio.Modeling.ModelElement parent = multiSelectEntry.UIProcessForm;
            if (parent != null)
            {
                // The parent's own serializer computes its part of the path, so each level of the
                // tree adds its own name.
                Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
                parentQualifiedName = parentSerializer.CalculateQualifiedName(directory, parent);
            }

            // Compute the full name
            if (string.IsNullOrEmpty(parentQualifiedName))
            {
                // With no parent path the name is rooted directly, for example "/Colors".
                return System.String.Format(System.Globalization.CultureInfo.CurrentCulture, "/{0}", elementName);
            }
            else if (Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(parentQualifiedName))
            {
                // A parent path that is already fully qualified is used as is, for example
                // "/Form1" and "Colors" give "/Form1/Colors".
                return System.String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", parentQualifiedName, elementName);
            }
            else
            {
                // A parent path that is not fully qualified gets a leading slash, for example
                // "Form1" and "Colors" give "/Form1/Colors".
                return System.String.Format(System.Globalization.CultureInfo.CurrentCulture, "/{0}/{1}", parentQualifiedName, elementName);
            }
        }

        /// <summary>
        /// Gets the moniker qualifier for the given element, if any.
        /// </summary>
        /// <param name="directory">The serializer directory.</param>
        /// <param name="element">The element being monikerized.</param>
        /// <returns>The qualifier, if any.</returns>
        public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
        {
            #region Check parameters

            if (directory == null)
            {
                throw new System.ArgumentNullException("directory");
            }

            if (element == null)
            {
                throw new System.ArgumentNullException("element");
            }

            #endregion

            SelvoFen.UIProcessDesigner.MultiSelectEntry multiSelectEntry = element as SelvoFen.UIProcessDesigner.MultiSelectEntry;
            // The qualifier comes from the owning form, so every entry on one form shares that
            // form's qualifier.
            Microsoft.VisualStudio.Modeling.ModelElement parent = multiSelectEntry.UIProcessForm;
            if (parent != null)
            {
                Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
                return parentSerializer.GetMonikerQualifier(directory, parent);
            }
            else
            {
                // An entry with no owning form has no qualifier; an empty string is returned
                // instead of null.
                return string.Empty;
            }
        }

        #endregion
    }
}
