/*
 * Reads and writes TextEntryShape diagram elements as XML, both as full elements and as short
 * reference elements (monikers) that carry only the element's Guid. On load, TryCreateInstance and
 * TryCreateMonikerInstance compare the current element's local name with this class's tag. When it
 * differs, they consult lookup tables that map the tag names of descendant classes to their domain
 * class info, and hand creation to that descendant's serializer. Read then fills a created element
 * from its attributes and child elements through the base NodeShapeSerializer. On save, Write
 * emits the tag with an Id attribute and the properties, and WriteMoniker emits a reference whose
 * Id is the same Guid text from CalculateQualifiedName. The two dictionary fields are built once
 * per serializer instance, on first need, and reused after that.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace SelvoFen.UIProcessDesigner
{
    /// <summary>
    /// Serializes TextEntryShape instances.
    /// </summary>
    public class TextEntryShapeSerializer : NodeShapeSerializer
    {
        #region Cached derived classes
        /// <summary>
        /// Maps the XML tag names of non-abstract descendants of TextEntryShape to their class
        /// info. It stays null until TryCreateInstance first meets a tag other than this class's
        /// own; ConstructDerivedClassesLookupTable then builds it and it is kept from then on.
        /// </summary>
        Dictionary<string, DomainClassInfo> derivedClasses;
        /// <summary>
        /// Maps the moniker tag names of descendants to their class info. It is built lazily by
        /// ConstructDerivedClassMonikersLookupTable and, unlike derivedClasses, includes abstract
        /// descendants because that builder does not filter on IsAbstract.
        /// </summary>
        Dictionary<string, DomainClassInfo> derivedClassMonikers;
        #endregion

        #region DomainClassXmlSerializer implementation
        /// <summary>
        /// Returns the XML tag name that represents an TextEntryShape.
        /// </summary>
        public override string XmlTagName
        {
            // TryCreateInstance compares this tag with the reader's LocalName using a
            // current-culture comparison, so a namespace prefix on the element does not affect the
            // match.
            [System.Diagnostics.DebuggerStepThrough]
            get { return "textEntryShape"; }
        }

        /// <summary>
        /// Returns the XML tag name that represents an TextEntryShape moniker.
        /// </summary>
        public override string MonikerTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "textEntryShapeMoniker"; }
        }

        /// <summary>
        /// Returns the XML attribute name that contains a moniker.
        /// </summary>
        public override string MonikerAttributeName
        {
            // WriteMoniker and CreateMonikerInstance use this name, while Write and CreateInstance
            // spell "Id" directly; a change here without changing those lines would leave moniker
            // references and element Ids in different attributes.
            [System.Diagnostics.DebuggerStepThrough]
            get { return "Id"; }
        }

        /// <summary>
        /// Reads an TextEntryShapeSerializer instance.
        /// </summary>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            // Every argument is required; a null one throws before the reader is touched.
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

            // Attributes are read first, while the reader still sits on the start tag. If that
            // fails, or the element is self-closing, no child elements are read.
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
            if ((!serializationContext.Result.Failed) && (!reader.IsEmptyElement))
            {
                // Moves the reader onto the first child element so the loop below starts on a
                // child and not on the parent's start tag.
                SerializationUtilities.SkipToFirstChild(reader);
                // The loop ends on an end tag, at end of file, or once the context records a
                // failure; text or other non-element nodes also stop it.
                while ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
                {
                    // The base class consumes the child elements it recognises and stops at the
                    // first one it does not.
                    base.ReadElements(serializationContext, element, reader);
                    if ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
                    {
                        // An element the base class did not consume is reported and skipped, so
                        // the loop can carry on with the next sibling instead of stopping.
                        UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
            }
            // The final skip moves past this element's end tag, or past the self-closing element
            // itself, so the caller resumes at the next sibling.
            SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Attempts to create an instance based on the tag name in the xml.
        /// </summary>
        /// <param name="serializationContext">SerializationContext</param>
        /// <param name="reader">XmlReader</param>
        /// <param name="partition">Partition</param>
        /// <returns>ModelElement</returns>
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

            // Attempt to create an instance of this class
            ModelElement element = null;
            // When the context has already failed, the reader is at end of file, or it is not on
            // an element, the method returns null and leaves the reader where it is.
            if ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
            {
                string elementLocalName = reader.LocalName;
                if (string.Compare(elementLocalName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    // An exact tag match creates a TextEntryShape directly; Read is left to fill
                    // in its properties afterwards.
                    element = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // This class may be abstract or polymorphic so an instance couldn't be created.
                    // See if a derived class would have been used.
                    if (derivedClasses == null)
                    {
                        // The table is built only once, on the first unmatched tag, and later
                        // calls reuse it.
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo derivedElementInfo = null;
                    // A tag that is in neither this class nor the table leaves element null, which
                    // signals that this serializer does not handle the node.
                    if (derivedClasses.TryGetValue(elementLocalName, out derivedElementInfo) && (derivedElementInfo != null))
                    {
                        // The descendant's own serializer, found by class Id, does the creation so
                        // the new element gets the descendant's type and not TextEntryShape.
                        TextEntryShapeSerializer derivedElementSerializer = serializationContext.Directory.GetSerializer(derivedElementInfo.Id) as TextEntryShapeSerializer;
                        element = derivedElementSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return element;
        }

        /// <summary>
        /// Creates an instance of this element.
        /// </summary>
        /// <param name="serializationContext">SerializationContext</param>
        /// <param name="reader">XmlReader</param>
        /// <param name="partition">Partition</param>
        /// <returns>ModelElement</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition )
        {
            // A missing attribute gives null and an empty one gives an empty string; both take the
            // branch below that generates a fresh Guid and reports MissingId, and the element is
            // still created.
            string idAttrValue = reader.GetAttribute("Id");
            Guid idValue;
            try
            {
                if (string.IsNullOrEmpty(idAttrValue))
                {
                    // Generate an id in case later code needs to write out this element       
                    idValue = Guid.NewGuid();
                    UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idValue);
                }
                else
                {
                    // Any text the Guid constructor accepts is taken, for example with or without
                    // braces; malformed text throws and is caught below.
                    idValue = new Guid(idAttrValue);
                }
                
                // Passing the Id as a property assignment makes the element's store Id equal the
                // Guid from the file, which is the value monikers written by WriteMoniker carry.
                return new TextEntryShape(partition, new PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, idValue));
            }
            catch(ArgumentNullException)
            {
                // All three parse failures report the same InvalidPropertyValue message with the
                // raw attribute text and return null, so no element is created for this node.
                UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idAttrValue);
                return null;
            }
            catch(FormatException)
            {
                UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idAttrValue);
                return null;
            }
            catch(OverflowException)
            {
                UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idAttrValue);
                return null;
            }
        }

        /// <summary>
        /// Constructs a dictionary mapping derived class xml names to DomainClassInfo instances.
        /// </summary>
        /// <param name="serializationContext">SerializationContext</param>
        /// <param name="domainDataDirectory">DomainDataDirectory</param>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // The comparer matches the current-culture comparison used in TryCreateInstance, so
            // lookups agree with the direct tag check.
            derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo elementInfo = domainDataDirectory.GetDomainClass(TextEntryShape.DomainClassId);
            // AllDescendants covers descendants at every depth, so a subclass of a subclass is
            // also found.
            ReadOnlyCollection<DomainClassInfo> subClasses = elementInfo.AllDescendants;
            if (subClasses != null)
            {
                foreach (DomainClassInfo subClass in subClasses)
                {
                    Type subType = subClass.ImplementationClass;
                    // Abstract descendants are left out because CreateInstance could not build
                    // them.
                    if (!subType.IsAbstract)
                    {
                        DomainClassXmlSerializer subTypeSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
                        if (subTypeSerializer != null)
                        {
                            string subTypeXmlTagName = subTypeSerializer.XmlTagName;
                            if (!string.IsNullOrEmpty(subTypeXmlTagName))
                            {
                                // Dictionary.Add throws ArgumentException if two descendants share
                                // an XML tag name, so tag names must be unique across the
                                // hierarchy.
                                derivedClasses.Add(subTypeXmlTagName, subClass);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attempts to create a moniker instance based on the tag name in the xml.
        /// </summary>
        /// <param name="serializationContext">SerializationContext</param>
        /// <param name="reader">XmlReader</param>
        /// <param name="sourceRolePlayer">ModelElement</param>
        /// <param name="relDomainClassId">Guid</param>
        /// <param name="partition">Partition</param>
        /// <returns>Moniker</returns>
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

            // Attempt to create an instance of this class
            Moniker result = null;
            // As in TryCreateInstance, a failed context, end of file, or a non-element node yields
            // null without moving the reader.
            if ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
            {
                string elementLocalName = reader.LocalName;
                // The moniker tag is checked here, not XmlTagName; a full element and a reference
                // to it use different tags.
                if (string.Compare(elementLocalName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // This class may be abstract or polymorphic so an instance couldn't be created.
                    // See if a derived class would have been used.
                    if (derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo derivedMonikerInfo = null;
                    // An unknown moniker tag returns null so the caller can try other serializers.
                    if (derivedClassMonikers.TryGetValue(elementLocalName, out derivedMonikerInfo) && (derivedMonikerInfo != null))
                    {
                        TextEntryShapeSerializer derivedMonikerSerializer = serializationContext.Directory.GetSerializer(derivedMonikerInfo.Id) as TextEntryShapeSerializer;
                        result = derivedMonikerSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Creates an instance of this element's moniker.
        /// </summary>
        /// <param name="serializationContext">SerializationContext</param>
        /// <param name="reader">XmlReader</param>
        /// <param name="sourceRolePlayer">ModelElement</param>
        /// <param name="relDomainClassId">Guid</param>
        /// <param name="partition">Partition</param>
        /// <returns></returns>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
           
            // The attribute is unescaped before parsing. A missing or empty value reports
            // MissingMoniker and yields null, which is why there is no ArgumentNullException catch
            // below.
            string monikerAttrValue = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
            if (string.IsNullOrEmpty(monikerAttrValue))
            {
                UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
            }

            //make the moniker string safe for the canonical representation of guid
            try
            {
                // Parsing and reformatting with "D" turns braced, parenthesised or uppercase forms
                // of the same Guid into one lowercase hyphenated text, the same format Write and
                // CalculateQualifiedName produce, so keys compare equal.
                Guid monikerAttrValueGuid = new Guid(monikerAttrValue);
                monikerAttrValue = monikerAttrValueGuid.ToString("D", CultureInfo.CurrentCulture);
            
                // The key combines the normalised id, the relationship's class id and
                // TextEntryShape's class id; later resolution in the store matches references to
                // elements by this key.
                Moniker moniker = new Moniker(new MonikerKey(monikerAttrValue, relDomainClassId, TextEntryShape.DomainClassId,partition.Store), partition.Store);
                // Location, line and column record where the reference appeared, for use in later
                // messages; line and column are set only when the reader implements IXmlLineInfo.
                moniker.Location = serializationContext.Location;

                IXmlLineInfo lineInfo = reader as IXmlLineInfo;
                if (lineInfo != null)
                {
                    moniker.Line = lineInfo.LineNumber;
                    moniker.Column = lineInfo.LinePosition;
                }
                return moniker;

            } catch (FormatException) {
                // A value that is not a valid Guid is reported with its unescaped text, and no
                // moniker is produced.
                UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerAttrValue);
                return null;

            } catch (OverflowException) {
                UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerAttrValue);
                return null;
            }
        }

        /// <summary>
        /// Constructs a dictionary mapping moniker names to DomainClassInfo instances.
        /// </summary>
        /// <param name="serializationContext">SerializationContext</param>
        /// <param name="domainDataDirectory">DomainDataDirectory</param>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // Uses the same current-culture comparer as the comparison in
            // TryCreateMonikerInstance.
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo elementInfo = domainDataDirectory.GetDomainClass(TextEntryShape.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> subClasses = elementInfo.AllDescendants;
            if (subClasses != null)
            {
                foreach (DomainClassInfo subClass in subClasses)
                {
                    // There is no IsAbstract check here, so any descendant whose serializer has a
                    // moniker tag is included.
                    DomainClassXmlSerializer subTypeSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
                    if (subTypeSerializer != null)
                    {
                        string subTypeMonikerTagName = subTypeSerializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(subTypeMonikerTagName))
                        {
                            // As in the element table, two descendants with the same moniker tag
                            // make Add throw.
                            derivedClassMonikers.Add(subTypeMonikerTagName, subClass);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes an instance moniker object out in xml.
        /// </summary>
        /// <param name="serializationContext">SerializationContext</param>
        /// <param name="element">ModelElement</param>
        /// <param name="writer">XmlWriter</param>
        /// <param name="sourceRolePlayer">ModelElement</param>
        /// <param name="relSerializer">DomainRelationshipXmlSerializer</param>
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

            // The moniker value is the element's Guid in "D" form. sourceRolePlayer and
            // relSerializer are only null-checked and do not affect the output.
            string monikerValue = CalculateQualifiedName(serializationContext.Directory, element);
            
            // Produces a single empty element carrying only the Id attribute, which
            // CreateMonikerInstance later parses back.
            writer.WriteStartElement(this.MonikerTagName);
            writer.WriteAttributeString(this.MonikerAttributeName, monikerValue);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes an TextEntryShapeSerializer instance out in xml.
        /// </summary>
        /// <param name="serializationContext">SerializationContext</param>
        /// <param name="element">ModelElement</param>
        /// <param name="writer">XmlWriter</param>
        /// <param name="rootElementSettings">RootElementSettings</param>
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
            // A namespace is written only when settings are given with a non-empty target
            // namespace; otherwise the tag is written with no namespace argument.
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
                // Version.ToString(4) needs all four components defined. A version built from two
                // parts, such as 1.0, makes it throw ArgumentException.
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }
                        
            // The Id uses the same "D" format as CalculateQualifiedName, so references written
            // elsewhere match this element when reloaded.
            writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
            // Child elements are skipped once property writing has failed, but the end tag below
            // is still written so the open element gets closed.
            if(!serializationContext.Result.Failed)
            {
                base.WriteElements(serializationContext, element, writer);
            }
            writer.WriteEndElement();
        }
        #endregion

        #region DomainClassXmlSerializer implementation

        /// <summary>
        /// Determines the name to be used as the qualified name for an element.
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory to use during serialization.</param>
        /// <param name="element">The element to serailize.</param>
        /// <returns>A string containing the qualified name for the element.</returns>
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
            
            // The result is the element's Id in "D" form, the same text Write emits as the Id
            // attribute.
            TextEntryShape textEntryShape = element as TextEntryShape;
            return textEntryShape.Id.ToString("D", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Return the qualifier for a moniker reference based on the referenced element.
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory to use during serialization.</param>
        /// <param name="element">The element for which to create a qualifier.</param>
        /// <returns>A string containing the qualified name for the element.</returns>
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

            // The qualifier is always empty because a TextEntryShape reference is identified by
            // its Guid alone.
            return string.Empty;
        }
        #endregion

    }
}
