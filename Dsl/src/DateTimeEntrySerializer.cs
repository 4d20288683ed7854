/*
 * Serializes DateTimeEntry model elements to and from XML, adding a "time" attribute to what
 * DateEntrySerializer handles and otherwise following the same read, write and moniker pattern.
 * When loading, TryCreateInstance checks the element tag and either creates a DateTimeEntry itself
 * or hands creation to the serializer of a matching descendant class, and Read then fills the new
 * element from attributes and child elements. When saving, Write emits the start tag, optional
 * namespace and dslVersion, the attributes and the child elements. References to a DateTimeEntry
 * are written as a moniker element carrying a name and read back as unresolved monikers built by
 * the relationship serializer. Qualified names come from the owning UIProcessForm's path. The two
 * tag lookup tables are cached on this serializer instance and built the first time a tag does not
 * match.
 */
namespace SelvoFen.UIProcessDesigner {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;


    /// <summary>
    /// DateTimeEntry XML serializer for UIProcessDesigner.
    /// This serializer handles the classes in the &quot;UIProcessDesignerSerializationBehavior&quot; serialization behavior defined in the diagram.
    /// </summary>
    public class DateTimeEntrySerializer : DateEntrySerializer {
        
        /// <summary>
        /// A dictionary of the derived classes of class &quot;DateTimeEntry&quot;. The dictionary is indexed by the classes XML tag names.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClasses;
        
        /// <summary>
        /// A dictionary of the derived classes of class &quot;DateTimeEntry&quot;. The dictionary is indexed by the classes moniker tag names.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;
        
        /// <summary>
        /// DateTimeEntrySerializer serializer class.
        /// </summary>
        public DateTimeEntrySerializer() {
        }
        
        /// <summary>
        /// Get the XML tag used to serialize this class.
        /// </summary>
        public override string XmlTagName {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // TryCreateInstance compares the reader's LocalName against this value to
                // recognise the element, and Write and Read use it as the element's tag.
                return "dateTimeEntry";
            }
        }
        
        /// <summary>
        /// Get the XML tag used to serialize the moniker for this class.
        /// </summary>
        public override string MonikerTagName {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // TryCreateMonikerInstance compares incoming tags against this value, and
                // WriteMoniker writes it, so a change here alters both reading and writing of
                // references.
                return "dateTimeEntryMoniker";
            }
        }
        
        /// <summary>
        /// Get the XML attribute used to serialie the name of the moniker for this class.
        /// </summary>
        public override string MonikerAttributeName {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // CreateMonikerInstance reads the reference string from this attribute and
                // WriteMoniker writes it, so the two sides must agree.
                return "name";
            }
        }
        
        /// <summary>
        /// Read the contents of an XML element into the given model element. On entry the
        ///             current element is the first child element of the XML tag for the given model
        ///             element. On successful exit the current element must either be the XML end
        ///             element tag for the given element or the model element must have been read.<p/>
        ///             This method should never be called when the current node is not an element
        ///             start tag.
        /// </summary>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
            if ((serializationContext == null)) {
                throw new System.ArgumentNullException("serializationContext");
            }
            if ((element == null)) {
                throw new System.ArgumentNullException("element");
            }
            if ((reader == null)) {
                throw new System.ArgumentNullException("reader");
            }
            // Attributes are read while the reader still sits on this element's start tag; once it
            // moves to a child, GetAttribute would look at that child instead.
            this.ReadPropertiesFromAttributes(serializationContext, element, reader);
            // An empty element such as <dateTimeEntry time="x"/> has no children, so the child
            // loop is skipped and only the final Skip runs.
            if (((serializationContext.Result.Failed != true) 
                        && (reader.IsEmptyElement != true))) {
                SerializationUtilities.SkipToFirstChild(reader);
                // The loop runs only while the reader is on an element start tag, so it stops at
                // this element's end tag, at end of file, or after an earlier failure.
                while (((serializationContext.Result.Failed != true) 
                            && ((reader.EOF != true) 
                            && (reader.NodeType == System.Xml.XmlNodeType.Element)))) {
                    this.ReadElements(serializationContext, element, reader);
                    // ReadElements consumes the children it knows. If the reader still sits on an
                    // element afterwards, that element was not consumed, so it is reported and
                    // skipped; without the Skip the loop would revisit the same node forever.
                    if (((serializationContext.Result.Failed != true) 
                                && ((reader.EOF != true) 
                                && (reader.NodeType == System.Xml.XmlNodeType.Element)))) {
                        UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
            }
            // This runs on every path, including an empty element or a failed read, so the reader
            // ends up past this element and the caller resumes at the next node.
            SerializationUtilities.Skip(reader);
        }
        
        /// <summary>
        /// Read the properties of the model class from XML attributes.
        /// </summary>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
            // The base call reads the inherited DateEntry attributes first, and a failure there
            // stops this method from reading "time".
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
            global::SelvoFen.UIProcessDesigner.DateTimeEntry typedElement = (element as global::SelvoFen.UIProcessDesigner.DateTimeEntry);
            if ((serializationContext.Result.Failed != true)) {
                string timeString = reader.GetAttribute("time");
                // A missing "time" attribute gives null and leaves Time at whatever value the new
                // element already has.
                if ((timeString != null)) {
                    string propValue;
                    // The raw text is unescaped and then converted to a string. If conversion
                    // fails, a message is logged through IgnoredPropertyValue with the original
                    // text and loading continues without setting Time.
                    if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(timeString), out propValue)) {
                        typedElement.Time = propValue;
                    }
                    else {
                        UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "time", typeof(string), timeString);
                    }
                }
            }
        }
        
        /// <summary>
        /// Factory method to create a model element from XML.
        /// </summary>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
            if ((serializationContext == null)) {
                throw new System.ArgumentNullException("serializationContext");
            }
            if ((reader == null)) {
                throw new System.ArgumentNullException("reader");
            }
            if ((partition == null)) {
                throw new System.ArgumentNullException("partition");
            }
            // Null is returned when the context has already failed, the reader is not on an
            // element, or the tag matches neither this class nor any descendant, so the caller can
            // try other serializers.
            ModelElement modelElement = null;
            if (((serializationContext.Result.Failed != true) 
                        && ((reader.EOF != true) 
                        && (reader.NodeType == System.Xml.XmlNodeType.Element)))) {
                string nodeName = reader.LocalName;
                // The comparison uses current-culture, case-sensitive rules. An exact match
                // creates a plain DateTimeEntry through this serializer's own CreateInstance.
                if ((string.Compare(nodeName, this.XmlTagName, StringComparison.CurrentCulture) == 0)) {
                    modelElement = this.CreateInstance(serializationContext, reader, partition);
                }
                else {
                    // The descendant table is built only on the first tag that fails to match and
                    // is reused on later calls to this instance.
                    if ((this.derivedClasses == null)) {
                        this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo realType = null;
                    // Example: if a non-abstract descendant's serializer reports the tag
                    // "fooEntry", an incoming <fooEntry> element finds that class here, and that
                    // class's own serializer creates the instance. The cast assumes each such
                    // serializer derives from DateTimeEntrySerializer.
                    if (this.derivedClasses.TryGetValue(nodeName, out realType)
                                && (realType != null)) {
                        global::SelvoFen.UIProcessDesigner.DateTimeEntrySerializer serializer = (serializationContext.Directory.GetSerializer(realType.Id) as DateTimeEntrySerializer);
                        modelElement = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return modelElement;
        }
        
        /// <summary>
        /// Factory method to create a model element from XML.
        /// </summary>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
            // The element is created empty in the given partition; Read fills its properties
            // afterwards.
            return new global::SelvoFen.UIProcessDesigner.DateTimeEntry(partition);
        }
        
        /// <summary>
        /// Maps XML tag names to every non-abstract descendant of DateTimeEntry in the domain data
        /// directory. Abstract implementation classes, classes without a serializer, and
        /// serializers with a null or empty tag are left out. The dictionary uses the same
        /// current-culture comparison as TryCreateInstance, and Add throws if two descendants
        /// report the same tag.
        /// </summary>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(DateTimeEntry.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClasses = baseClass.AllDescendants;
            if ((derivedClasses != null)) {
                foreach (DomainClassInfo derivedClass in derivedClasses) {
                    Type classType = derivedClass.ImplementationClass;
                    if ((classType.IsAbstract == false)) {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                        if ((serializer != null)) {
                            string nodeName = serializer.XmlTagName;
                            if (!string.IsNullOrEmpty(nodeName)) {
                                this.derivedClasses.Add(nodeName, derivedClass);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Factory method to create a model moniker from XML.
        /// </summary>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
            if ((serializationContext == null)) {
                throw new System.ArgumentNullException("serializationContext");
            }
            if ((reader == null)) {
                throw new System.ArgumentNullException("reader");
            }
            if ((sourceRolePlayer == null)) {
                throw new System.ArgumentNullException("sourceRolePlayer");
            }
            if ((partition == null)) {
                throw new System.ArgumentNullException("partition");
            }
            // Follows the same steps as TryCreateInstance, but keys on moniker tag names and
            // produces a Moniker instead of a model element.
            Moniker moniker = null;
            if (((serializationContext.Result.Failed != true) 
                        && ((reader.EOF != true) 
                        && (reader.NodeType == System.Xml.XmlNodeType.Element)))) {
                string nodeName = reader.LocalName;
                // A tag equal to MonikerTagName is handled here. Other tags are looked up among
                // descendants, whose own serializers build the moniker.
                if ((string.Compare(nodeName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)) {
                    moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else {
                    if ((this.derivedClassMonikers == null)) {
                        this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo realType = null;
                    if (this.derivedClassMonikers.TryGetValue(nodeName, out realType)
                                && (realType != null)) {
                        global::SelvoFen.UIProcessDesigner.DateTimeEntrySerializer serializer = (serializationContext.Directory.GetSerializer(realType.Id) as DateTimeEntrySerializer);
                        moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return moniker;
        }
        
        /// <summary>
        /// Factory method to create a model moniker from XML.
        /// </summary>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
            // The reference text comes from the "name" attribute. An empty or missing value
            // reports MissingMoniker and returns null, so no reference is created for that
            // element.
            string name = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
            if (string.IsNullOrEmpty(name)) {
                UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
                return null;
            }
            // The relationship serializer identified by relDomainClassId turns the name into a
            // Moniker that targets the DateTimeEntry domain class from the source role player's
            // side.
            DomainRelationshipXmlSerializer relationshipSerializer = (serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer);
            Moniker moniker = relationshipSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, global::SelvoFen.UIProcessDesigner.DateTimeEntry.DomainClassId, name, partition.Store);
            // Location, and line and column when the reader implements IXmlLineInfo, are stored on
            // the moniker so a later message about it can point to the position in the file.
            moniker.Location = serializationContext.Location;
            System.Xml.IXmlLineInfo lineInfo = (reader as System.Xml.IXmlLineInfo);
            if ((lineInfo != null)) {
                moniker.Line = lineInfo.LineNumber;
                moniker.Column = lineInfo.LinePosition;
            }
            return moniker;
        }
        
        /// <summary>
        /// Builds the moniker-tag table the same way as the element table, except that abstract
        /// descendants are not filtered out. Duplicate moniker tag names make Add throw.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(DateTimeEntry.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClasses = baseClass.AllDescendants;
            if ((derivedClasses != null)) {
                foreach (DomainClassInfo derivedClass in derivedClasses) {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    if ((serializer != null)) {
                        string nodeName = serializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(nodeName)) {
                            this.derivedClassMonikers.Add(nodeName, derivedClass);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Write an element as a moniker.
        /// </summary>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer) {
            if ((serializationContext == null)) {
                throw new System.ArgumentNullException("serializationContext");
            }
            if ((element == null)) {
                throw new System.ArgumentNullException("element");
            }
            if ((writer == null)) {
                throw new System.ArgumentNullException("writer");
            }
            if ((sourceRolePlayer == null)) {
                throw new System.ArgumentNullException("sourceRolePlayer");
            }
            if ((relSerializer == null)) {
                throw new System.ArgumentNullException("relSerializer");
            }
            // The relationship serializer produces the reference text. For example, a result "R"
            // is written as <dateTimeEntryMoniker name="R"/>, which CreateMonikerInstance reads
            // back through the same attribute.
            string name = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
            writer.WriteStartElement(this.MonikerTagName);
            writer.WriteAttributeString(this.MonikerAttributeName, name);
            writer.WriteEndElement();
        }
        
        /// <summary>
        /// Write contents of a model element to XML.
        /// </summary>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) {
            if ((serializationContext == null)) {
                throw new System.ArgumentNullException("serializationContext");
            }
            if ((element == null)) {
                throw new System.ArgumentNullException("element");
            }
            if ((writer == null)) {
                throw new System.ArgumentNullException("writer");
            }
            // The namespace is written only when settings supply a non-empty target namespace;
            // otherwise the tag is written without one.
            if (((rootElementSettings != null) 
                        && (string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace) != true))) {
                writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
            }
            else {
                writer.WriteStartElement(this.XmlTagName);
            }
            if (((rootElementSettings != null) 
                        && (rootElementSettings.Version != null))) {
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }
            this.WritePropertiesAsAttributes(serializationContext, element, writer);
            // Child elements are skipped after a failure while writing attributes, but the end tag
            // below is still written so the start tag is always closed.
            if ((serializationContext.Result.Failed != true)) {
                this.WriteElements(serializationContext, element, writer);
            }
            writer.WriteEndElement();
        }
        
        /// <summary>
        /// Write properties as XML attributes.
        /// </summary>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
            global::SelvoFen.UIProcessDesigner.DateTimeEntry typedElement = (element as global::SelvoFen.UIProcessDesigner.DateTimeEntry);
            if ((serializationContext.Result.Failed != true)) {
                string propertyValue = typedElement.Time;
                // A null or empty Time writes no "time" attribute at all.
                if ((serializationContext.Result.Failed != true) 
                            && (string.IsNullOrEmpty(propertyValue) != true)) {
                    writer.WriteAttributeString("time", propertyValue);
                }
            }
        }
        
        /// <summary>
        /// Compute qualified name of element.
        /// </summary>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element) {
            if ((directory == null)) {
                throw new System.ArgumentNullException("directory");
            }
            if ((element == null)) {
                throw new System.ArgumentNullException("element");
            }
            global::SelvoFen.UIProcessDesigner.DateTimeEntry typedElement = (element as global::SelvoFen.UIProcessDesigner.DateTimeEntry);
            // The path is built by asking the parent UIProcessForm's serializer for its own
            // qualified name, so names nest up through the parent chain.
            string name = typedElement.Name;
            string containerPath = null;
            ModelElement parent = typedElement.UIProcessForm;
            if ((parent != null)) {
                DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
                containerPath = serializer.CalculateQualifiedName(directory, parent);
            }
            // Example with Name "Start": with no parent, or a parent that returns an empty path,
            // the result is "/Start".
            if (string.IsNullOrEmpty(containerPath)) {
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, "/{0}", name);
            }
            else {
                // For a parent path P, the result is "P/Start" when IsFullyQualified accepts P and
                // "/P/Start" when it does not, so the returned name always starts from a leading
                // slash.
                if (Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(containerPath)) {
                    return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", containerPath, name);
                }
                else {
                    return string.Format(System.Globalization.CultureInfo.CurrentCulture, "/{0}/{1}", containerPath, name);
                }
            }
        }
        
        /// <summary>
        /// Compute qualified name prefix of element.
        /// </summary>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element) {
            if ((directory == null)) {
                throw new System.ArgumentNullException("directory");
            }
            if ((element == null)) {
                throw new System.ArgumentNullException("element");
            }
            global::SelvoFen.UIProcessDesigner.DateTimeEntry typedElement = (element as global::SelvoFen.UIProcessDesigner.DateTimeEntry);
            // The qualifier is taken entirely from the parent UIProcessForm's serializer, and an
            // element with no parent gets an empty string.
            ModelElement parent = typedElement.UIProcessForm;
            if ((parent != null)) {
                DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
                return serializer.GetMonikerQualifier(directory, parent);
            }
            return string.Empty;
        }
    }
}
