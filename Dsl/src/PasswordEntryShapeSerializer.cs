namespace SelvoFen.UIProcessDesigner
{
    #region Assembly & Namespace imports

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Xml;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.ComponentModel;

    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;

    #endregion

    public class PasswordEntryShapeSerializer : NodeShapeSerializer
    {
        #region Constructor

        /// <summary>
        /// PasswordEntryShape XML serializer.
        /// </summary>
        public PasswordEntryShapeSerializer()
            : base()
        {
        }

        #endregion

        #region XML serialization properties

        /// <summary>
        /// Model element xml tag.
        /// </summary>
        public override string XmlTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "passwordEntryShape"; }
        }

        /// <summary>
        /// Model element moniker xml tag.
        /// </summary>
        public override string MonikerTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "passwordEntryShapeMoniker"; }
        }

        /// <summary>
        /// Model element moniker xml attribute.
        /// </summary>
        public override string MonikerAttributeName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "Id"; }
        }

        #endregion

        #region XML serialization methods

        /// <summary>
        /// De-serializes in the properties, child elements, and external relationships
        /// of the provided model element instance from the provided &lt;paramref name="reader"/&gt;.
        /// </summary>
        /// <remarks>
        /// The reader is positioned on the element of the current instance.
        /// </remarks>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">The model element to de-serialize into.</param>
        /// <param name="reader">Xml reader to read serialized data from.</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            if (element == null) throw new ArgumentNullException("element");
            if (reader == null) throw new ArgumentNullException("reader");

            // Properties come from attributes, so they must be read while the reader is still on
            // the start tag, before SkipToFirstChild moves it.
            ReadPropertiesFromAttributes(serializationContext, element, reader);
            
            // An empty element such as <passwordEntryShape Id="..."/> has no children, and
            // stepping into it would move the reader past the element.
            if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
            {
                SerializationUtilities.SkipToFirstChild(reader);

                // Child elements are read in a loop. Anything ReadElements leaves unconsumed is
                // reported as unexpected and skipped, so one unknown tag does not stop the rest
                // from loading.
                while (!(serializationContext.Result.Failed || reader.EOF) && reader.NodeType == XmlNodeType.Element)
                {
                    ReadElements(serializationContext, element, reader);

                    if (!(serializationContext.Result.Failed || reader.EOF) && reader.NodeType == XmlNodeType.Element)
                    {
                        UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
            }

            // Always advances past the current element, whether it was empty, read fully or
            // abandoned after a failure, so the caller resumes at the next sibling.
            SerializationUtilities.Skip(reader);
        }

        private Dictionary<string, DomainClassInfo> derivedClasses;

        /// <summary>
        /// Try to create an instance of the model element from the provided &lt;paramref name="reader"/&gt;.
        /// </summary>
        /// <remarks>
        /// The reader is positioned on the element of the current instance.
        /// </remarks>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader to read serialized data from.</param>
        /// <param name="partition">The partition to add new instance to.</param>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            if (reader == null) throw new ArgumentNullException("reader");
            if (partition == null) throw new ArgumentNullException("partition");

            ModelElement element = null;

            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string elementName = reader.LocalName;

                // Tag names are compared case-sensitively under the current culture, so
                // "PasswordEntryShape" does not match "passwordEntryShape".
                if (string.Compare(elementName, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    element = CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The tag-to-class table is built once, on the first tag that does not match
                    // this class, and reused for every later lookup on this serializer instance.
                    if (derivedClasses == null)
                    {
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }

                    DomainClassInfo derivedClass = null;
                    // A tag that is neither this class's tag nor a known descendant's leaves
                    // element null. This lets the caller offer the node to another serializer.
                    if (derivedClasses.TryGetValue(elementName, out derivedClass) && (derivedClass != null))
                    {
                        // The descendant's serializer is cast to this type and used without a null
                        // check, so every registered descendant serializer must derive from
                        // PasswordEntryShapeSerializer.
                        PasswordEntryShapeSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as PasswordEntryShapeSerializer;
                        element = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }

            return element;
        }

        #region CreateInstance(serializationContext, reader, partition)
        /// <summary>
        /// Creates an instance of the model element from the provided &lt;paramref name="reader"/&gt;.
        /// </summary>
        /// <remarks>
        /// The reader is positioned on the element of the current instance.
        /// </remarks>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader to read serialized data from.</param>
        /// <param name="partition">The partition to add new instance to.</param>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            System.String idString = reader.GetAttribute("Id");
            System.Guid id;

            try
            {
                // A missing or empty Id does not reject the shape. A fresh Guid is assigned and a
                // MissingId message records it, so the shape loads with a new identity.
                if (string.IsNullOrEmpty(idString))
                {
                    id = Guid.NewGuid();
                    UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
                }
                else
                {
                    // The Guid constructor accepts the standard formats, such as "D" with hyphens
                    // or "B" with braces. Other text throws FormatException, which is caught
                    // below.
                    id = new Guid(idString);
                }

                return new PasswordEntryShape(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
            }
            catch (ArgumentNullException)
            {
                UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
            }
            catch (FormatException)
            {
                UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
            }
            catch (OverflowException)
            {
                UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
            }
            // Reached only after an invalid Id was reported. Null tells the caller that no element
            // was created.
            return null;
        }
        #endregion

        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // Lookups use the current-culture comparer to match the tag comparison in
            // TryCreateInstance. Add throws if two descendants share a tag name.
            derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(PasswordEntryShape.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> derivedClassInfoCollection = domainClassInfo.AllDescendants;

            if (derivedClassInfoCollection != null)
            {
                foreach (DomainClassInfo derivedClassInfo in derivedClassInfoCollection)
                {
                    Type derivedClassImplementationType = derivedClassInfo.ImplementationClass;

                    // Abstract descendants cannot be instantiated, so their tags are left out. The
                    // moniker table keeps them, because a reference may still name them.
                    if (!derivedClassImplementationType.IsAbstract)
                    {
                        DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
                        if (derivedClassSerializer != null)
                        {
                            string derivedClassTagName = derivedClassSerializer.XmlTagName;
                            // Descendants whose serializer has no tag name cannot be matched by
                            // tag, so they are not entered.
                            if (!string.IsNullOrEmpty(derivedClassTagName))
                            {
                                derivedClasses.Add(derivedClassTagName, derivedClassInfo);
                            }
                        }
                    }
                }
            }
        }

        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        /// <summary>
        /// Try to create an instance of the model element moniker from the provided &lt;paramref name="reader"/&gt;.
        /// </summary>
        /// <remarks>
        /// The reader is positioned on the element of the current instance.
        /// </remarks>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader to read serialized data from.</param>
        /// <param name="sourceRolePlayer">The element that plays the role of the source of the containing relationship.</param>
        /// <param name="relDomainClassId">The Id of the containing DomainRelationship.</param>
        /// <param name="partition">The partition to add new instance to.</param>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            if (reader == null) throw new ArgumentNullException("reader");
            if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
            if (partition == null) throw new ArgumentNullException("partition");

            Moniker moniker = null;

            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string elementName = reader.LocalName;

                if (string.Compare(elementName, MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // Kept apart from derivedClasses because moniker tags and element tags are
                    // different names and the two tables admit different classes.
                    if (derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }

                    DomainClassInfo derivedClass = null;
                    if (derivedClassMonikers.TryGetValue(elementName, out derivedClass) && (derivedClass != null))
                    {
                        // As with element creation, a descendant serializer that is not a
                        // PasswordEntryShapeSerializer would cause a NullReferenceException here.
                        PasswordEntryShapeSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as PasswordEntryShapeSerializer;
                        moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }

            return moniker;
        }

        #region CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition)
        /// <summary>
        /// Creates an instance of the model element moniker from the provided &lt;paramref name="reader"/&gt;.
        /// </summary>
        /// <remarks>
        /// The reader is positioned on the element of the current instance.
        /// </remarks>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader to read serialized data from.</param>
        /// <param name="sourceRolePlayer">The element that plays the role of the source of the containing relationship.</param>
        /// <param name="relDomainClassId">The Id of the containing DomainRelationship.</param>
        /// <param name="partition">The partition to add new instance to.</param>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            string monikerString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
            // A reference without an Id cannot be resolved later, so it is reported and dropped
            // rather than given a new Guid as in CreateInstance.
            if (string.IsNullOrEmpty(monikerString))
            {
                UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
            }

            try
            {
                Guid id = new Guid(monikerString);
                // Parsing and re-formatting as "D" normalizes the key, for example "{ABC...}" in
                // braces becomes the lowercase hyphenated form. It then matches the keys written
                // by CalculateQualifiedName, whatever format the file used.
                monikerString = id.ToString("D", CultureInfo.CurrentCulture);
                // The key pairs the Id with the relationship and with this domain class.
                // Resolution happens later, when all elements have loaded, so a reference may
                // point forward in the file.
                Moniker moniker = new Moniker(new MonikerKey(monikerString, relDomainClassId, PasswordEntryShape.DomainClassId, partition.Store), partition.Store);
                moniker.Location = serializationContext.Location;
                IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
                if (xmlLineInfo != null)
                {
                    // In case of errors at this point, these line numbers will get correctly reported by the deferred reference resolvers.
                    moniker.Line = xmlLineInfo.LineNumber;
                    // Line and column are captured now, because the reader will have moved on by
                    // the time the deferred resolver reports an unresolved reference.
                    moniker.Column = xmlLineInfo.LinePosition;
                }
                return moniker;
            }
            catch (FormatException)
            {
                UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerString);
            }
            catch (OverflowException)
            {
                UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerString);
            }
            return null;
        }
        #endregion

        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(PasswordEntryShape.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> derivedClassInfoCollection = domainClassInfo.AllDescendants;

            if (derivedClassInfoCollection != null)
            {
                foreach (DomainClassInfo derivedClassInfo in derivedClassInfoCollection)
                {
                    DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
                    if (derivedClassSerializer != null)
                    {
                        string derivedClassMonikerTagName = derivedClassSerializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(derivedClassMonikerTagName))
                        {
                            derivedClassMonikers.Add(derivedClassMonikerTagName, derivedClassInfo);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Serializes moniker reference for this model element into the xml manner specified in XmlSchema.
        /// </summary>
        /// <remarks>
        /// The moniker should be written by itself without any comment.
        /// </remarks>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">The model element to serialize from.</param>
        /// <param name="writer">Xml writer to write serialized data to.</param>
        /// <param name="sourceRolePlayer">The element that plays the role of the source of the containing relationship.</param>
        /// <param name="relSerializer">The DomainClassXmlSerializer for the containing relationship.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            if (element == null) throw new ArgumentNullException("element");
            if (writer == null) throw new ArgumentNullException("writer");
            if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
            if (relSerializer == null) throw new ArgumentNullException("relSerializer");

            // The moniker is the bare Guid, with no qualifier, because GetMonikerQualifier returns
            // an empty string for this class.
            string monikerString = CalculateQualifiedName(serializationContext.Directory, element);

            writer.WriteStartElement(MonikerTagName /* don't support localized tag names */);
            writer.WriteAttributeString(MonikerAttributeName, monikerString);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Serializes this model element into the xml manner specified in XmlSchema.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">The model element to serialize from.</param>
        /// <param name="writer">Xml writer to write serialized data to.</param>
        /// <param name="rootElementSettings">The root element settings of the serializer. These
        /// should be specified by a custom serializer, otherwise the defaults will be used.</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            if (element == null) throw new ArgumentNullException("element");
            if (writer == null) throw new ArgumentNullException("writer");

            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                // A target namespace is written only when the root settings supply one. Otherwise
                // the element takes no namespace of its own.
                writer.WriteStartElement(XmlTagName /* don't support localized tag names */, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(XmlTagName);
            }

            if (rootElementSettings != null && rootElementSettings.Version != null)
            {
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }

            // The Id is written before the other attributes in "D" format, the same form
            // CreateInstance and CreateMonikerInstance parse and CalculateQualifiedName emits.
            writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

            WritePropertiesAsAttributes(serializationContext, element, writer);

            // Child elements are skipped once property writing has failed, but the end tag below
            // is always written so the XML stays well-formed.
            if (!serializationContext.Result.Failed)
            {
                WriteElements(serializationContext, element, writer);
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Calculate qualified name (that is preceeded by the closest parent qualifier) for the given model element.
        /// </summary>
        /// <param name="directory">XML serializer directory.</param>
        /// <param name="element">The model element.</param>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            if (directory == null) throw new ArgumentNullException("directory");
            if (element == null) throw new ArgumentNullException("element");
            // The element is cast without a null check on the result, so passing anything other
            // than a PasswordEntryShape throws a NullReferenceException.
            PasswordEntryShape instance = element as PasswordEntryShape;
            return instance.Id.ToString("D", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Get the qualifier that is prepended to the given model element reference when serialized.
        /// </summary>
        /// <param name="directory">XML serializer directory.</param>
        /// <param name="element">The model element.</param>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            if (directory == null) throw new ArgumentNullException("directory");
            if (element == null) throw new ArgumentNullException("element");
            // This class has no qualifier, so its references are never prefixed with a parent
            // qualifier.
            return string.Empty;
        }
        #endregion        
    }
}
