#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner
{
	#region NumberEntryNASerializer
	/// <summary>
	/// The DomainXmlSerializer for the SelvoFen.UIProcessDesigner.NumberEntryNA domain class.
	/// </summary>
	public class NumberEntryNASerializer : NumberEntrySerializer
	{
		#region Constructor, XmlTagName, MonikerTagName and MonikerAttributeName Properties
		/// <summary>
		/// NumberEntryNASerializer Constructor
		/// </summary>
		public NumberEntryNASerializer()
			: base()
		{
		}

		/// <summary>
		/// The xml tag name for the domain class in the DomainModel element.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "numberEntryNA"; }
		}

		/// <summary>
		/// The tag name for the Moniker XML element.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "numberEntryNAMoniker"; }
		}

		/// <summary>
		/// The attribute name that specifies a Moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "name"; }
		}
		#endregion // Constructor, XmlTagName, MonikerTagName and MonikerAttributeName Properties

		#region Read
		#region ReadPropertiesFromAttributes
		/// <summary>
		/// Read all properties from attributes for the element.
		/// This calls base read and then a code-generated method for custom properties.
		/// </summary>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			#region Parameters' null check
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			#endregion

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Children are read only after the attributes, and only when the element has content;
			// an empty element such as <numberEntryNA ... /> has no children to visit.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				// Each pass lets the base class consume the child elements it knows. Anything
				// still sitting on an element after that is unexpected.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					base.ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						// Unknown child elements are reported and skipped, not treated as fatal,
						// so files with extra content still load.
						global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}

			// Moves the reader past this element's end tag, or past the empty element, so the
			// caller continues at the next sibling.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read all properties (both custom and domain) from attributes for the element.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// Call the base method to read all of its own properties.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// The cast is unchecked; this serializer is only handed NumberEntryNA elements, and
			// any other type would make the property assignment throw.
			SelvoFen.UIProcessDesigner.NumberEntryNA instanceOfNumberEntryNA = element as global::SelvoFen.UIProcessDesigner.NumberEntryNA;
			if (!serializationContext.Result.Failed)
			{
				// The attribute is optional. When "notApplicable" is absent the element keeps the
				// default it was created with.
				string propertyValueInString = reader.GetAttribute("notApplicable");
				if (propertyValueInString != null)
				{
					global::System.Boolean deserializedValue;
					// The attribute text is unescaped before parsing. A value that cannot be
					// parsed as a Boolean is reported and ignored, so the property keeps its
					// default and loading goes on.
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(propertyValueInString), out deserializedValue))
					{
						instanceOfNumberEntryNA.NotApplicable = deserializedValue;
					}
					else
					{
						global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "notApplicable", typeof(global::System.Boolean), propertyValueInString);
					}
				}
			}
		}
		#endregion // ReadPropertiesFromAttributes

		#region TryCreateInstance
		/// <summary>
		/// Return a ModelElement instance of this.XmlTagName.
		/// If the given XmlTagName is not supported by this serializer, return null.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Parameters' null check
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			#endregion

			global::Microsoft.VisualStudio.Modeling.ModelElement instance = null;

			if (!serializationContext.Result.Failed
				&& !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// When reading an xml instance, this method may get called to create an instance of a derived class of the domain class,
				// in which case, the serializer of the derived class should really be the one doing the create/read.
				// The "knowledge" of pluggable class derivation can only be at the application level, not within a custom serializer.
				string qname = reader.LocalName;
				// Matching is exact and culture-sensitive, so a tag differing only in case, such
				// as "NumberEntryNA", is not taken as this class and falls through to the
				// derived-class lookup.
				if (string.Compare(qname, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					instance = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived tag table is built lazily on the first unknown tag and then
					// reused for the life of this serializer instance, so classes added to the
					// domain directory later are not seen.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = null;
					// An unknown tag that matches no derived class leaves the instance null; the
					// caller gets null rather than an error and decides how to report the element.
					if (this.derivedClasses.TryGetValue(qname, out classInfo) && classInfo != null)
					{
						// The cast assumes every derived class is served by a
						// NumberEntryNASerializer subclass; if the directory returns another
						// serializer type, the cast yields null and the next call throws.
						NumberEntryNASerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as NumberEntryNASerializer;
						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates an instance.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Initially create with empty values, they will be set when reading ReadElements and ReadAttributes methods below.
			return new SelvoFen.UIProcessDesigner.NumberEntryNA(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[0]);
		}

		/// <summary>
		/// Lookup table of derived class xml tags and their DomainClassInfo objects.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		/// <summary>
		/// Construct lookup table of all derived class xmltags and their DomainClassInfo objects.
		/// This is a .NET HashTable indexed by xmltag whose value is the corresponding DomainClassInfo object.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.NumberEntryNA.DomainClassId);

			// Iterate though all domain class info in the entire DSL to find all derived classes from this class.
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedDomainInfoArray = domainClassInfo.AllDescendants;
			if (derivedDomainInfoArray != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo localClassInfo in derivedDomainInfoArray)
				{
					global::System.Type derivedClassType = localClassInfo.ImplementationClass;
					// Abstract descendants are left out because no element can be created for
					// them, so their tags never resolve to an instance.
					if (!derivedClassType.IsAbstract /* we don't need to test if the derived class really derives from class SelvoFen.UIProcessDesigner.NumberEntryNA, because AllDescendants has already verified this */)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(localClassInfo.Id);
						if (serializer != null)
						{
							string derivedxmltag = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedxmltag))
							{
								// Dictionary.Add throws on a duplicate key, so two non-abstract
								// descendants that declare the same XML tag make the table
								// construction fail.
								derivedClasses.Add(derivedxmltag, localClassInfo);
							}
						}
					}
				}
			}
		}
		#endregion // TryCreateInstance
		#endregion // Read

		#region Moniker
		#region TryCreateMonikerInstance
		/// <summary>
		/// Return a Moniker instance of this.MonikerTagName or its derived tag at reading a NumberEntryNAMoniker element.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Parameters' null check
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			#endregion

			global::Microsoft.VisualStudio.Modeling.Moniker instance = null;
			if (!serializationContext.Result.Failed
				&& !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// When reading an xml instance, this method may get called to create an instance of a derived class of the domain class,
				// in which case, the serializer of the derived class should really be the one doing the create/read.
				// The "knowledge" of pluggable class derivation can only be at the application level, not within a custom serializer.
				string qname = reader.LocalName;
				// Same exact, culture-sensitive comparison as element tags; only
				// "numberEntryNAMoniker" is handled here directly.
				if (string.Compare(qname, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					instance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built once and cached like the element table; unlike it, abstract
					// descendants are included because a reference may name any descendant class.
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = null;
					if (this.derivedClassMonikers.TryGetValue(qname, out classInfo) && classInfo != null)
					{
						// As with element creation, a serializer of another type gives null here
						// and the following call throws.
						NumberEntryNASerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as NumberEntryNASerializer;
						instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates the monikerized instance.
		/// Be careful not to call instance's methods that could change contents of the model, since
		/// monikerization is done when partition is not fully loaded and cross-partition references
		/// may not resolve yet.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The reference is read from the "name" attribute. A missing attribute and an empty
			// value are both reported as a missing moniker.
			string monikerString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(monikerString))
			{
				global::SelvoFen.UIProcessDesigner.UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				// Returning null lets reading go on after the message is recorded, so one bad
				// reference does not stop the whole load.
				return null;
			}

			// Now create a Moniker instance to store the monikerized reference.
			global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
			// The moniker is only recorded here and resolved after loading, because the target may
			// be in a part of the model not read yet.
			global::Microsoft.VisualStudio.Modeling.Moniker referencedMoniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, SelvoFen.UIProcessDesigner.NumberEntryNA.DomainClassId, monikerString, partition.Store);
			referencedMoniker.Location = serializationContext.Location;

			// Line and column are set only when the reader tracks positions, so later resolution
			// errors can point at the place in the file.
			global::System.Xml.IXmlLineInfo lineinfo = reader as global::System.Xml.IXmlLineInfo;
			if (lineinfo != null)
			{
				referencedMoniker.Line = lineinfo.LineNumber;
				referencedMoniker.Column = lineinfo.LinePosition;
			}

			return referencedMoniker;
		}

		/// <summary>
		/// Lookup table of derived class moniker tag names and their DomainClassInfo objects.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Construct lookup table of all derived classes and derived class moniker tag names and their DomainClassInfo objects.
		/// This is a .NET HashTable indexed by xmltag whose value is the corresponding DomainClassInfo object.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.NumberEntryNA.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedDomainInfoArray = domainClassInfo.AllDescendants;
			if (derivedDomainInfoArray != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo localClassInfo in derivedDomainInfoArray)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(localClassInfo.Id);
					if (serializer != null)
					{
						string derivedxmltag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedxmltag))
						{
							// A duplicated moniker tag among descendants makes Add throw during
							// construction.
							derivedClassMonikers.Add(derivedxmltag, localClassInfo);
						}
					}
				}
			}
		}
		#endregion // TryCreateMonikerInstance

		#region WriteMoniker
		/// <summary>
		/// Write a NumberEntryNAMoniker element.
		/// Use this method when you are implementing a manual Moniker scheme, i.e. when UsesMonikers is set to true.
		/// </summary>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			#region Parameters' null check
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new global::System.ArgumentNullException("relSerializer");
			}
			#endregion

			string qualifiedName = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			// The moniker is written as a single empty element. Its "name" attribute holds the
			// path produced by the relationship serializer, and CreateMonikerInstance reads it
			// back.
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		#endregion // WriteMoniker
		#endregion // Moniker
		
		#region Write
		/// <summary>
		/// Write a NumberEntryNA element.  This calls ShouldSerialize to determine whether
		/// this element shouldn't be serialized.  If it should be serialized, it calls the
		/// WriteXXX methods for the properties and nested elements.
		/// NOTE: the WriteXXX methods will call SerializationResult.Start BEFORE attempting
		/// to actually write anything to the serializer writer.
		/// </summary>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			#region Parameters' null check
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			#endregion

			// Notice that we will always write the domain model element,
			// regardless of references to the elements.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The namespace is written only when the root settings carry a non-empty target
				// namespace; nested elements are written without one.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// ToString(4) writes all four version parts, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are skipped once attribute writing has failed, but the end tag below
			// is still written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Write NumberEntryNA properties as attributes.
		/// </summary>
		protected override void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			// Call the base serializer to write its properties.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			SelvoFen.UIProcessDesigner.NumberEntryNA instanceOfNumberEntryNA = element as global::SelvoFen.UIProcessDesigner.NumberEntryNA;
			if (!serializationContext.Result.Failed)
			{
				// The flag is always written, including when it is false, so saved files state it
				// explicitly.
				bool tempNotApplicable = instanceOfNumberEntryNA.NotApplicable;
				string propertyValueInString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString(serializationContext, tempNotApplicable);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("notApplicable", propertyValueInString);
				}
			}
		}
		#endregion // Write
		#region CalculateQualifiedName, GetMonikerQualifier

		/// <summary>
		/// calculate the absolute moniker
		/// </summary>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region Parameters' null check
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			#endregion

			// calculate element's moniker
			SelvoFen.UIProcessDesigner.NumberEntryNA instanceOfNumberEntryNA = element as global::SelvoFen.UIProcessDesigner.NumberEntryNA;
			// The element's Name is the last segment of its absolute moniker, so renaming it
			// changes every reference path that points at it.
			string elementMonikerValue = instanceOfNumberEntryNA.Name;

			// get parent element's moniker
			string parentElementMonikerValue = null;
			Microsoft.VisualStudio.Modeling.ModelElement parentElement = instanceOfNumberEntryNA.UIProcessForm;
			if (parentElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(parentElement.GetDomainClass().Id);
				parentElementMonikerValue = serializer.CalculateQualifiedName(directory, parentElement);
			}

			// prepare the absolute moniker
			if (string.IsNullOrEmpty(parentElementMonikerValue))
			{
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "/{0}", elementMonikerValue);
			}
			else
			{
				// A parent moniker that is already fully qualified is used as is. For example,
				// "/Form1" and "Age" give "/Form1/Age", while a bare "Form1" gets a leading slash
				// added to give the same result.
				if (global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(parentElementMonikerValue))
				{
					return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", parentElementMonikerValue, elementMonikerValue);
				}
				else
				{
					return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "/{0}/{1}", parentElementMonikerValue, elementMonikerValue);
				}
			}
		}

		/// <summary>
		/// get moniker from element
		/// </summary>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region Parameters' null check
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			#endregion

			SelvoFen.UIProcessDesigner.NumberEntryNA instanceOfNumberEntryNA = element as global::SelvoFen.UIProcessDesigner.NumberEntryNA;
			Microsoft.VisualStudio.Modeling.ModelElement uIProcessForm = instanceOfNumberEntryNA.UIProcessForm;
			// The qualifier comes from the owning form. A field with no form gets an empty
			// qualifier.
			if (uIProcessForm != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(uIProcessForm.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, uIProcessForm);
			}

			return string.Empty;
		}
		#endregion
	}
	#endregion // NumberEntryNASerializer

}
#pragma warning restore 1591
