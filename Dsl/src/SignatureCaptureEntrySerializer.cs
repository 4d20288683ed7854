using System;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;
namespace SelvoFen.UIProcessDesigner
{
	// DomainClass SignatureCaptureEntrySerializer
	public class SignatureCaptureEntrySerializer : FormResourceSerializer
	{
		#region Fields
		/// <summary>
		/// Lookup from a descendant's XML tag to its class, built on the first tag that does not
		/// match XmlTagName and then kept for the life of this serializer.
		/// </summary>
		private Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Same kind of lookup for moniker tags, filled separately and only on the first unmatched
		/// moniker tag.
		/// </summary>
		private Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion
		#region Constructors
		/// <summary>
		/// Constructs an instance of <see cref="SignatureCaptureEntrySerializer"/>.
		/// </summary>
		public SignatureCaptureEntrySerializer()
			: base()
		{
		}
		#endregion
		#region Serializer support methods
		/// <summary>
		/// Gets the string to use as the XML tag for the domain class
		/// that is being serialized.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// TryCreateInstance matches incoming tags against this value, so changing it stops
				// existing files from being read as this class.
				return "signatureCaptureEntry";
			}
		}
		/// <summary>
		/// Gets the string to use as the XML tag for a moniker referring
		/// to the domain class that is being serialized.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Compared against incoming moniker tags in TryCreateMonikerInstance and written
				// by WriteMoniker; both must use the same value.
				return "signatureCaptureEntryMoniker";
			}
		}
		/// <summary>
		/// Gets the string to use as the name of the moniker attribute.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Used for both writing and reading the reference, so the two stay in step.
				return "name";
			}
		}

		/// <summary>
		/// Reads a <see cref="SignatureCaptureEntry"/>'s data from the XML
		/// representation specified through the <paramref name="reader"/> argument.
		/// There's no need for the serializationContext to contain a reference to the partition
		/// where class is to be placed as this serializer is only responsible for instantiating
		/// an class of the exact type stored in the XML representation.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element"><see cref="SignatureCaptureEntry"/> that 
		/// the state is being loaded from.</param>
		/// <param name="reader">XmlReader to read the state from.</param>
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
			// Read any attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element such as <signatureCaptureEntry/> has no children, so child reading
			// is skipped and only the final Skip runs.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed &&
					!reader.EOF &&
					reader.NodeType == XmlNodeType.Element)
				{
					// Attempt to read the element
					this.ReadElements(serializationContext, element, reader);
					// If we didn't read anything we aren't expecting the element
					if (!serializationContext.Result.Failed &&
						!reader.EOF &&
						reader.NodeType == XmlNodeType.Element)
					{
						// Unexpected element
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// ReadElements consumed nothing here, so this element is skipped to move
						// the reader forward; without it the loop would stop on the same element
						// forever.
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// This moves past this element's end tag, or past the empty element itself, so the
			// caller's reader sits on the next sibling whether or not reading failed.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read 0 or more 'property' stored as attributes of the XML tag representing
		/// the <paramref name="element"/>. Any non-attribute serialized properties
		/// are not restored here. If any of the
		/// attribute-serialized properties are invalid have values that
		/// are invalid then this method will Fail the <paramref name="serializationContext"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element"><see cref="SignatureCaptureEntry"/> to read the state into.</param>
		/// <param name="reader">XmlReader to read the state from.</param>
		/// <remarks>
		/// Implementations should perform validation on the property values and,
		/// if any are not valid, should raise an error by invoking the <see cref="SerializationResult.Fail"/> method.
		/// </remarks>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Inherited attributes are read first; if that fails, signatureBytes is not read.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry instanceTyped = element as global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry;
			if (!serializationContext.Result.Failed)
			{
				// Handle SignatureBytes
				string attributeValue0 = reader.GetAttribute("signatureBytes");
				// A missing attribute leaves SignatureBytes unchanged.
				if (attributeValue0 != null)
				{
					string newValue0;
					// The value is unescaped before conversion. If conversion fails, an
					// IgnoredPropertyValue message is reported, the property keeps its value, and
					// the context is not failed by this step.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attributeValue0), out newValue0))
					{
						instanceTyped.SignatureBytes = newValue0;
					}
					else
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "signatureBytes", typeof(string), attributeValue0);
					}
				}
			}
		}
		/// <summary>
		/// Tries to create an instance of <see cref="SignatureCaptureEntry"/> 
		/// from the given XmlReader representation.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read the state from.</param>
		/// <param name="partition">Partition to create the <see cref="SignatureCaptureEntry"/> in.</param>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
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
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string currentTag = reader.LocalName;
				// Case-sensitive, current-culture comparison, matching the comparer used in the
				// lookup tables.
				if (String.Compare(currentTag, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// See if we got an XmlTag of any of our non-abstract derived classes.  If so, then invoke
					// the derived class' serializer.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedDomainClassInfo = null;
					// When the tag matches neither this class nor a registered descendant, null is
					// returned and nothing is consumed from the reader.
					if (derivedClasses.TryGetValue(currentTag, out derivedDomainClassInfo) && derivedDomainClassInfo != null)
					{
						// A descendant's serializer is cast to this serializer type to reach the
						// protected CreateInstance; the shown code does not check the result of
						// the cast.
						global::SelvoFen.UIProcessDesigner.SignatureCaptureEntrySerializer otherSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as global::SelvoFen.UIProcessDesigner.SignatureCaptureEntrySerializer;
						element = otherSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		/// <summary>
		/// Creates a <see cref="SignatureCaptureEntry"/>'s data 
		/// based on the state available in the given <paramref name="reader"/>
		/// and places it in the given partition,
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read the state from.</param>
		/// <param name="partition">Partition the state should be applied to.</param>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// No property values are assigned on creation; Read fills them in afterwards from the
			// attributes and child elements.
			return new global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry(partition, new PropertyAssignment[0]);
		}
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// The comparer is case-sensitive, so "signatureCaptureEntry" and
			// "SignatureCaptureEntry" are different keys. Add throws if two descendants use the
			// same tag.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture); // XmlTags on elements are case-sensitive
			DomainClassInfo parentDomainClass = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry.DomainClassId);
			// AllDescendants covers descendants at every depth, so one table serves the whole
			// hierarchy.
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = parentDomainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClassInfo in derivedDomainClasses)
				{
					Type derivedType = derivedDomainClassInfo.ImplementationClass;
					// Abstract descendants are left out because no element of that exact type can
					// be created; the moniker table below does not apply this filter.
					if (!derivedType.IsAbstract)
					{
						// Get the serializer for the derived type.  If that serializer exists and is based on the DomainClassXmlSerializer
						// and that serializer has an XmlTag and that XmlTag isn't '' then add an entry for the XmlTag in
						// our look-up table.
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
						if (derivedSerializer != null)
						{
							string derivedSerializerXmlTag = derivedSerializer.XmlTagName;
							if (!String.IsNullOrEmpty(derivedSerializerXmlTag))
							{
								derivedClasses.Add(derivedSerializerXmlTag, derivedDomainClassInfo);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Tries to create a moniker instance
		/// from the given XmlReader representation.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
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
			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string currentTag = reader.LocalName;
				if (String.Compare(currentTag, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// See if we got an XmlTag of any of our non-abstract derived classes.  If so, then invoke
					// the derived class' serializer.
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedDomainClassInfo = null;
					if (derivedClassMonikers.TryGetValue(currentTag, out derivedDomainClassInfo) && derivedDomainClassInfo != null)
					{
						global::SelvoFen.UIProcessDesigner.SignatureCaptureEntrySerializer otherSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as global::SelvoFen.UIProcessDesigner.SignatureCaptureEntrySerializer;
						// The descendant's CreateMonikerInstance still resolves against this
						// class's id.
						moniker = otherSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		
		/// <summary>
		/// Performs the appropriate 'monikerization' on the given
		/// <paramref name="sourceRolePlayer"/> for this kind of
		/// the given <paramref name="relDomainClassId"/>.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Read as Moniker
			string monikerAttribute = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// A missing or empty name attribute is reported as MissingMoniker, and null is
			// returned instead of a moniker.
			if (String.IsNullOrEmpty(monikerAttribute))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
			}
			else
			{
				global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
				// The reference is always tied to SignatureCaptureEntry's class id, even when a
				// descendant's serializer reached this method.
				global::Microsoft.VisualStudio.Modeling.Moniker monikerInstance = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry.DomainClassId, monikerAttribute, partition.Store);
				// Source location and, below, line and column are kept so that later messages
				// about this reference can point into the file.
				monikerInstance.Location = serializationContext.Location; // Save the source file so we can remember it
				// Save the line number and position in case we need it for error messages
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				// When the reader does not expose line information, Line and Column keep their
				// defaults.
				if (lineInfo != null)
				{
					monikerInstance.Line = lineInfo.LineNumber;
					monikerInstance.Column = lineInfo.LinePosition;
				}
				return monikerInstance;
			}
			return null;
		}
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Case-sensitive like the element table; a duplicate moniker tag among descendants
			// makes Add throw.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture); // XmlTags on elements are case-sensitive
			DomainClassInfo parentDomainClass = domainDataDirectory.GetDomainClass(global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = parentDomainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClassInfo in derivedDomainClasses)
				{
					// Get the serializer for the derived type.  If that serializer exists and is based on the DomainClassXmlSerializer
					// and that serializer has a MonikerTagName and that MonikerTagName isn't '' then add an entry for the MonikerTagName in
					// our look-up table.
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
					if (derivedSerializer != null)
					{
						string derivedSerializerMonikerTag = derivedSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(derivedSerializerMonikerTag))
						{
							this.derivedClassMonikers.Add(derivedSerializerMonikerTag, derivedDomainClassInfo);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes the state of the given <paramref name="element"/> through
		/// the given <paramref name="writer"/>.  No explicit closing of the
		/// Xml tag is necessary here as closing the tag is handled 
		/// by the Write method. 
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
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
			// Handle SignatureCaptureEntryMoniker
			string monikerRef0 = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerRef0);
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes the state of the given <paramref name="element" /> in
		/// XML format to the given <paramref name="writer" />.  Individual
		/// implementations will generally call the WritePropertiesAsAttributes method to
		/// possibly write the state of properties as XML attributes of the main
		/// XML tag representing the <paramref name="element" />.  Other elements
		/// are written out in the calls to the WriteElements method.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element"><see cref="SignatureCaptureEntry"/> whose state is
		/// to be saved.</param>
		/// <param name="writer">XmlWriter whose WriteStartElement has just been called
		/// to create the root node for the instance of model
		/// element being saved.</param>
		/// <param name="rootElementSettings">The settings to use when writing the file.
		/// include the version of the DSL and also optionally the target namespace for
		/// the XML being written. A value of null indicates the settings are unspecified.
		/// </param>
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
			// Serialize the instance
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if( rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", (rootElementSettings.Version).ToString(4));
			}
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are skipped after a failure, but the end element below is still
			// written so the start and end tags stay paired.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes the state of 0 or more properties to be stored as
		/// XML attributes of the main XML tag representing the
		/// given <paramref name="element"/>. This method should
		/// should include as many properties as possible that satisfy
		/// either (1) are implemented as 'stored' properties or (2) can
		/// otherwise be restored successfully by the <see cref="ReadPropertiesFromAttributes"/> method.
		/// This method should write out only properties. Right now this 
		/// includes storage and display properties only.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element"><see cref="SignatureCaptureEntry"/> whose state is
		/// to be saved.</param>
		/// <param name="writer">XmlWriter whose WriteStartElement has just been called
		/// to create the root node for the instance of model
		/// element being saved.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry instanceTyped = element as global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry;
			if (!serializationContext.Result.Failed)
			{
				// Handle SignatureBytes
				string attributeValue0 = instanceTyped.SignatureBytes;
				// Null and empty values are both omitted, so after a round trip they read back the
				// same way, as a missing attribute.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(attributeValue0))
				{
					writer.WriteAttributeString("signatureBytes", attributeValue0);
				}
			}
		}
		/// <summary>
		/// Returns the fully-qualified moniker, such as /MyRoot/MyElement, that refers
		/// to the given element.  This method is used during deserialization to determine where to
		/// start matching monikers from.
		/// </summary>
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
			global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry instanceTyped = element as global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry;
			// Name is the last segment. With name "Sig1": with no form the result is "/Sig1", with
			// a partial qualifier "Form1" it is "/Form1/Sig1", and with a fully qualified
			// "/Root/Form1" it is "/Root/Form1/Sig1".
			string elementMoniker = instanceTyped.Name;
			string qualifier = null;
			// The owning form supplies the qualifier through its own serializer, so the path
			// follows the embedding chain upward.
			ModelElement embedding = instanceTyped.UIProcessForm;
			if (embedding != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer embeddingSerializer = directory.GetSerializer(embedding.GetDomainClass().Id);
				qualifier = embeddingSerializer.CalculateQualifiedName(directory, embedding);
			}
			if (string.IsNullOrEmpty(qualifier))
			{
				return String.Format(CultureInfo.CurrentCulture, "/{0}", elementMoniker);
			}
			else if (global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(qualifier))
			{
				// The qualifier to this element is fully qualified, so just return the qualifier.
				return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, elementMoniker);
			}
			else
			{
				// The qualifier to this element was partially qualified, so need to add a leading '/'
				return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, elementMoniker);
			}
		}
		/// <summary>
		/// Gets the moniker qualifying this element - i.e. the name of the
		/// element that the given <paramref name="element"/> is 'nested' within,
		/// in the XML-serialized format.
		/// </summary>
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
			global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry instanceTyped = element as global::SelvoFen.UIProcessDesigner.SignatureCaptureEntry;
			ModelElement embedding = instanceTyped.UIProcessForm;
			if (embedding != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer embeddingSerializer = directory.GetSerializer(embedding.GetDomainClass().Id);
				// The entry adds nothing of its own; its qualifier is whatever the owning form's
				// serializer reports.
				return embeddingSerializer.GetMonikerQualifier(directory, embedding);
			}
			// An entry without a form has an empty qualifier.
			return string.Empty;
		}
		#endregion
	}
}
