namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Globalization;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	
	public class NoteEntrySerializer : FormResourceSerializer
	{
		#region Constructor
		public NoteEntrySerializer()
			: base()
		{
		}
		#endregion // Constructor
		
		#region Fields
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion // Fields
		
		
				#region Serialization Methods
		/// <summary>
		/// XML TagName for this element.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "noteEntry";
			}
		}
		#endregion //Serialization Methods
		
		
		#region Moniker Serialization Methods
		/// <summary>
		/// TagName used to write monikers for instances of this class.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "noteEntryMoniker";
			}
		}
		
		/// <summary>
		/// Name of the attribute that contains the Moniker to the instance
		/// of this element.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "name";
			}
		}
		#endregion //Moniker Serialization Methods
		
		
				#region Read Serialized Methods
		/// <summary>
		/// Reads the Schema element (NoteEntry instance) from the Xml, and
		/// generates equivalent ModelElement in the partition if the load is successful.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ModelElement corresponding to xml element.</param>
		/// <param name="reader">Reader to read the Xml from.</param>
		/// <remarks>This will be called for root as well as non-root elements.</remarks>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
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
		    // Attributes are read before the children because the reader must still be positioned
		    // on the start element for GetAttribute to work.
		    ReadPropertiesFromAttributes(serializationContext, element, reader);
		
		    // Process the child elements.
		    if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
		    {
		        // The loop stops at the first non-element node or on failure. Each pass must
		        // either consume the element or fall through to the skip below, or the loop would
		        // never advance.
		        SerializationUtilities.SkipToFirstChild(reader);
		        while (!serializationContext.Result.Failed && !reader.EOF
		            && reader.NodeType == System.Xml.XmlNodeType.Element)
		        {
		            ReadElements(serializationContext, element, reader);
		
		            // If the reader has not been advanced, skip the element.
		            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
		            {
		                // An unrecognised child is reported and skipped instead of failing the
		                // load, so unknown content is tolerated but lost on the next save.
		                UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
		                SerializationUtilities.Skip(reader);
		            }
		        }
		    }
		
		    // End-Element for this instance.
		    SerializationUtilities.Skip(reader);
		
		}
		
		
		/// <summary>
		/// Read the properties of this DomainClass (as xml attributes)
		/// and writes them to the partition as properties.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement instance to serialize this.</param>
		/// <param name="reader">Reader pointing to the Xml.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes( serializationContext, element, reader);
		    // Use a temporary variable to avoid multiple casts.
		    NoteEntry targetInstance = element as NoteEntry;
		
			// An absent noteText attribute leaves the property at its default. An attribute that
			// fails conversion is reported and ignored, and loading goes on.
			if (!serializationContext.Result.Failed)  // NoteText
		    {
		        string stringvalue = reader.GetAttribute("noteText");
		
		        if (stringvalue != null)
		        {
		            string noteText;
		            // The value is unescaped before conversion, mirroring the escaping applied
		            // when the attribute was written.
		            if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(stringvalue), out noteText))
		            {
		                // Have to convert to storage which will convert back.
		                targetInstance.NoteText = noteText;
		            }
		            else
		            {
		                UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "noteText", typeof(string), stringvalue);
		            }
		        }
		    }
		}
		
		/// <summary>
		/// Attempts to create an instance of the class represented by the Xml pointed to by the reader.
		/// </summary>
		/// This will be called by the deserializer framework to create instances for an Element,
		/// Storages can override TryCreateInstance to create an instance of a derived class
		/// based on the Xml information.
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">Instance of root partition.</param>
		/// <returns>An instance of the Model class represented by the xml element.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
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
		    ModelElement instance = null;
		    if (!serializationContext.Result.Failed
		        && !reader.EOF
		        && reader.NodeType == System.Xml.XmlNodeType.Element)
		    {
		        string localName = reader.LocalName;
		        // The tag match is culture-sensitive and case-sensitive. Only an exact "noteEntry"
		        // creates a NoteEntry here, and any other tag is tried against the derived-class
		        // table.
		        if (String.Compare(localName, XmlTagName, System.StringComparison.CurrentCulture) == 0)
		        {
		            instance = CreateInstance(serializationContext, reader, partition);
		        }
		        else
		        {
		            // The table is built lazily on first use and then kept for the life of this
		            // serializer. Derived serializers registered after that point are not picked
		            // up.
		            if (this.derivedClasses == null)
		            {
		                ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
		            }
		
		            DomainClassInfo classInfo = null;
		            // An unknown tag leaves instance null, which tells the caller this serializer
		            // does not handle the element. That is not reported as an error.
		            if (this.derivedClasses.TryGetValue(localName, out classInfo) && classInfo != null)
		            {
		                // The cast assumes every non-abstract descendant's serializer derives from
		                // NoteEntrySerializer. If one does not, the cast yields null and the next
		                // call throws.
		                NoteEntrySerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as NoteEntrySerializer;
		                instance = serializer.CreateInstance(serializationContext, reader, partition);
		            }
		        }
		    }
		
		    return instance;
		}
		
		/// <summary>
		/// Create the instance of this model class based on Xml.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">Reader pointing to the Xml element containing the
		/// metadata about this instance.</param>
		/// <param name="partition">Partition for the instance.</param>
		/// <returns>An instance of this element created in the given partition.</returns>	
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
		    // The instance is created with no property values. They are filled in afterwards by
		    // Read from the XML attributes.
		    return new NoteEntry(partition, new PropertyAssignment[]{});
		}
		
		/// <summary>
		/// Create and populate lookup dictionary for fast access to derived classes within this domain model
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory instance.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
		    this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
		    DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(NoteEntry.DomainClassId);
		
		    ReadOnlyCollection<DomainClassInfo> derivedClassesCollection = rootClass.AllDescendants;
		    if (derivedClassesCollection != null)
		    {
		        foreach (DomainClassInfo classInfo in derivedClassesCollection)
		        {
		            Type implementationClass = classInfo.ImplementationClass;
		            // Abstract descendants are skipped because no instance of them can be created.
		            // Their tag names therefore never resolve to a creatable class.
		            if (implementationClass.IsAbstract)
		            {
		                continue;
		            }
		
		            DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);
		            if (serializer != null)
		            {
		                string xmlTagName = serializer.XmlTagName;
		                if (!String.IsNullOrEmpty(xmlTagName))
		                {
		                    // Add throws on a duplicate key, so two descendants sharing one
		                    // XmlTagName make the first lookup fail with an exception.
		                    this.derivedClasses.Add(xmlTagName, classInfo);
		                }
		            }
		        }
		    }
		}
		#endregion //Read Serialized Methods
		
		#region TryCreateMonikerInstance
		/// <summary>
		/// Attempts to create a Moniker that can later be resolved. Create
		/// if monikers are used in the domain model.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">Reader pointing to the schema Xml.</param>
		/// <param name="sourceRolePlayer">Source RolePlayer for this reference.</param>
		/// <param name="relDomainClassId">Relationship id.</param>
		/// <param name="partition">Partition that contains the Moniker.</param>
		/// <returns>A new Moniker if successful, null on failure.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader,
		    ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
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
		    Moniker instance = null;
		    if (!serializationContext.Result.Failed
		        && !reader.EOF
		        && reader.NodeType == System.Xml.XmlNodeType.Element)
		    {
		        string localName = reader.LocalName;
		        if (String.Compare(localName, MonikerTagName, System.StringComparison.CurrentCulture) == 0)
		        {
		            instance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
		        }
		        else
		        {
		            // Built once and cached, in the same way as the derived-class table. Abstract
		            // descendants are kept here, unlike in the instance table, because a reference
		            // may name any descendant class.
		            if (this.derivedClassMonikers == null)
		            {
		                ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
		            }
		
		            DomainClassInfo classInfo = null;
		            if (this.derivedClassMonikers.TryGetValue(localName, out classInfo) && classInfo != null)
		            {
		                // The same cast assumption applies as for instance creation. A descendant
		                // serializer that is not a NoteEntrySerializer leads to a null
		                // dereference.
		                NoteEntrySerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as NoteEntrySerializer;
		                instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
		            }
		        }
		    }
		
		    return instance;
		}
		
		/// <summary>
		/// Create the instance of Moniker class that will resolve to the
		/// instance of this class in the domain model later.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">Reader pointing to the schema Xml.</param>
		/// <param name="sourceRolePlayer">Source RolePlayer for this reference.</param>
		/// <param name="relDomainClassId">Relationship id.</param>
		/// <param name="partition">Partition that contains the Moniker.</param>
		/// <returns>A new Moniker if successful, null on failure.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader,
			ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
		    // A missing attribute and an empty one are both reported as a missing moniker. The
		    // method then returns null, so the reference is dropped rather than failing the load.
		    string monikerString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
		    if (String.IsNullOrEmpty(monikerString))
		    {
		        UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
		        return null;
		    }
		
		    // Get the serializer for reference relationship of 'this' to parent.
		    DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
		
		    // Make Moniker, establishing context based on referred element
		    // rather than the referring element, to give the reference a
		    // chance to be 'repaired' if the elements are moved.
		    Moniker newMoniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, NoteEntry.DomainClassId, monikerString, partition.Store);
		    // Location, line and column are copied so that an unresolved moniker can be reported
		    // later at its place in the source file.
		    newMoniker.Location = serializationContext.Location;
		    IXmlLineInfo lineInfo = reader as IXmlLineInfo;
		    // Line info is available only when the reader implements IXmlLineInfo. Otherwise the
		    // moniker keeps its default line and column.
		    if (lineInfo != null)
		    {
		        newMoniker.Line = lineInfo.LineNumber;
		        newMoniker.Column = lineInfo.LinePosition;
		    }
		    return newMoniker;
		}
		
		/// <summary>
		/// Create and populate lookup dictionary for fast access to derived class monikers within this domain model
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory instance.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
		    this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
		    DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(NoteEntry.DomainClassId);
		
		    ReadOnlyCollection<DomainClassInfo> derivedClassesCollection = rootClass.AllDescendants;
		    if (derivedClassesCollection != null)
		    {
		        foreach (DomainClassInfo classInfo in derivedClassesCollection)
		        {
		            DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);
		            if (serializer != null)
		            {
		                string monikerTagName = serializer.MonikerTagName;
		                if (!String.IsNullOrEmpty(monikerTagName))
		                {
		                    // A moniker tag name shared by two descendants makes Add throw here.
		                    this.derivedClassMonikers.Add(monikerTagName, classInfo);
		                }
		            }
		        }
		    }
		}
		#endregion // TryCreateMonikerInstance
		
		#region WriteMoniker Methods
		/// <summary>
		/// Writes the Moniker that resolves to this instance.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ModelElement instance to serialize the Moniker for.</param>
		/// <param name="writer">Writer to serialize into.</param>
		/// <param name="sourceRolePlayer">Source rolePlayer for the reference.</param>
		/// <param name="relSerializer">Reference Serializer</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer,
			ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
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
		    // The reference text comes from the relationship serializer, so its format is decided
		    // there and not by this class.
		    string monikerString = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
		    writer.WriteStartElement(MonikerTagName);
		    writer.WriteAttributeString(MonikerAttributeName, monikerString);
		    writer.WriteEndElement();
		}
		#endregion // WriteMoniker Methods
		
		#region Write Serialized Methods
		/// <summary>
		/// Write the instance informtion of this class as the Xml.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">Model element instance corresponding to xml element.</param>
		/// <param name="writer">Writer to write the Xml into.</param>
		/// <param name="rootElementSettings">RootElementSettings for the native serializtion</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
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
		
		    // The namespace is used only when the settings carry a non-empty one. Otherwise the
		    // element is written without a namespace.
		    if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
		    {
		        writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
		    }
		    else
		    {
		        writer.WriteStartElement(XmlTagName);
		    }
		
			// Translate version to string on write
		    if (rootElementSettings != null && rootElementSettings.Version != null)
		    {
		        writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
		    }
		
		    WritePropertiesAsAttributes(serializationContext, element, writer);
		
		    // Write the child elements.
		    // Note that error conditions must be checked before each select
		    // otherwise we break the Xml.
		    // Call WriteElements instead of WriteChildElements to avoid a
		    // corner case with AttributeExplicitSerializer overrding      
		    // This is okay because WriteChildElements is only tasked with
		    // writing elements and attribute explicit cannot serialize      
		    // elements.                                                     
		    if (!serializationContext.Result.Failed)
		    {
		        // Children are skipped after a failure, but the end element below is still written
		        // so the XML stays well formed.
		        base.WriteElements(serializationContext, element, writer);
		    }
		
		    writer.WriteEndElement();
		}
		
		
		/// <summary>
		/// Writes the properties of this class as xml attributes to the Xml writer.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">Xmlwriter to write the Xml into.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes( serializationContext, element, writer);
		    // Use a temporary variable to avoid multiple casts.
		    NoteEntry targetInstance = element as NoteEntry;
		
			if (!serializationContext.Result.Failed)  //NoteText
		    {
		        string valueToSerialize = targetInstance.NoteText;
		        // Null and empty text are both omitted. On reload the property therefore keeps its
		        // default, and an empty note is not told apart from an absent one.
		        if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(valueToSerialize))
		        {
		            writer.WriteAttributeString("noteText", valueToSerialize);
		        }
		    }
		
		}
		#endregion //Write Serialized Methods
		
	    #region Method Add-Ons
		/// <summary>
		/// Calculate the qualified name of this instance.
		/// </summary>
		/// <param name="directory">Directory to walk hierarchy.</param>
		/// <param name="element">Element whose name is to be determined.</param>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
		    if (directory == null)
		    {
		        throw new System.ArgumentNullException("directory");
		    }
		    if (element == null)
		    {
		        throw new System.ArgumentNullException("element");
		    }
			
		    NoteEntry thisInst = element as NoteEntry;
		    // This assumes the element is a NoteEntry. Another type makes the cast yield null and
		    // this line throw.
		    string name = thisInst.Name;
		    string parentQualifier = null;
		
		    // RoleInfo: relationship [UIProcessFormHasFormResources], role [UIProcessForm]
		    // RolePlayer role.
		    ModelElement hostRolePlayer = thisInst.UIProcessForm;
		    // The qualifier is taken from the owning form's serializer, which recurses up through
		    // the form's own parents.
		    if (hostRolePlayer != null)
		    {
		        // Downcast to the XML serializer class for the parent.
		        DomainClassXmlSerializer hostSerializer = directory.GetSerializer(hostRolePlayer.GetDomainClass().Id);
		        // Get the qualifier for this instance from the
		        // rolePlayer element.
		        parentQualifier = hostSerializer.CalculateQualifiedName(directory, hostRolePlayer);
		    }
		
		    // We do not have a parent and are a root element.
		    if (String.IsNullOrEmpty(parentQualifier))
		    {
		        // With no qualifier from the owning form, the name is rooted directly, so a note
		        // "N1" without a form yields "/N1". A null Name still gives "/" followed by an
		        // empty segment.
		        return string.Format(CultureInfo.CurrentCulture, "/{0}", name);
		    }
		
		    // We have a parent, but that parent is not our root.
		    if (SimpleMonikerResolver.IsFullyQualified(parentQualifier))
		    {
		        // A fully qualified parent qualifier already carries its leading path, so only the
		        // separator and this name are appended. A parent of "/Root/FormA" gives
		        // "/Root/FormA/N1".
		        return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", parentQualifier, name);
		    }
		
		    // We have a parent that is the drawing root.
		    return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", parentQualifier, name);
		}
		
		/// <summary>
		/// Gets the Qualifier to be used for generating Moniker.
		/// </summary>
		/// <param name="directory">Directory to walk hierarchy.</param>
		/// <param name="element">Element whose name is to be determined.</param>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
		    if (directory == null)
		    {
		        throw new System.ArgumentNullException("directory");
		    }
		    if (element == null)
		    {
		        throw new System.ArgumentNullException("element");
		    }
		
		    // The same NoteEntry assumption applies here. Any other element type makes the next
		    // line throw.
		    NoteEntry thisInst = element as NoteEntry;
		    // RoleInfo: relationship [UIProcessFormHasFormResources], role [UIProcessForm]
		    // RolePlayer role.
		    ModelElement hostRolePlayer = thisInst.UIProcessForm;
		    // A note with an owning form inherits that form's qualifier unchanged. A note without
		    // one gets an empty qualifier and is treated as a root.
		    if (hostRolePlayer != null)
		    {
		        // Downcast to the XML serializer class for the parent.
		        DomainClassXmlSerializer hostSerializer = directory.GetSerializer(hostRolePlayer.GetDomainClass().Id);
		        // Get the qualifier for this instance from the
		        // rolePlayer element.
		        return  hostSerializer.GetMonikerQualifier(directory, hostRolePlayer);
		    }
		
		    // We do not have a parent or our parent is not eligible to
		    // provide a qualifier, in which case we are a root element.
		    return string.Empty;
		}
	    #endregion //Method Add-Ons
	}
}
