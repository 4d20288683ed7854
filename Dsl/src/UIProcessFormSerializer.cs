using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
namespace SelvoFen.UIProcessDesigner
{
	#region UIProcessFormSerializer
	/// <summary>
	/// The serializer is used to convert a model file into an in-memory model, by mapping XML elements to DomainModel and DomainClass instances.
	/// Partial classes in this template are provided to enable code generation in ReadRootElement, ReadElements, WriteRootElement and WriteElements.
	/// </summary>
	/// <remarks>
	/// This interface reads the root elements of a DomainModel from a serialized format i.e. XML.
	/// </remarks>
	[CLSCompliant(false)]
	public class UIProcessFormSerializer : DomainClassXmlSerializer
	{
		#region Constructor, domain model reference
		/// <summary>
		/// UIProcessFormSerializer Constructor
		/// </summary>
		public UIProcessFormSerializer() : base () {}
		#endregion

		#region Root element
		/// <summary>
		/// Reads the root element, validating it against the schema of its namespace when one can be resolved.
		/// </summary>
		/// <param name="serializationContext">Serialization contextual information</param>
		/// <param name="element">Model element to read into</param>
		/// <param name="reader">The Xml reader to read from</param>
		/// <param name="schemaResolver">Resolver used to locate the schema for the root namespace</param>
		public override void ReadRootElement(SerializationContext serializationContext, ModelElement element, XmlReader reader, ISchemaResolver schemaResolver)
		{
			#region Check Parameters
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			#endregion

			// Check the version of the file being read
			CheckVersion(serializationContext, reader);

			// A version mismatch only adds a message. Reading stops here only if a message marked
			// the result as failed.
			if (!serializationContext.Result.Failed)
			{
				if (schemaResolver != null)
				{
					// The reader is still on the root element, so this is the namespace of the
					// root tag.
					string targetNamespace = reader.NamespaceURI;
					if (!string.IsNullOrEmpty(targetNamespace))
					{
						IList<string> schemas = schemaResolver.ResolveSchema(targetNamespace);
						if (schemas != null && schemas.Count > 0)
						{
							// When several schemas match, only the first is used and the ambiguity
							// is reported. Loading still continues.
							if (schemas.Count > 1)
							{
								UIProcessDesignerSerializationBehaviorSerializationMessages.AmbiguousSchema(
									serializationContext, reader, targetNamespace, schemas[0]);
							}
							// Sharing the reader's name table keeps atomized names comparable
							// between the two readers.
							XmlSchemaSet schemaSet = new XmlSchemaSet(reader.NameTable);
							schemaSet.Add(targetNamespace, schemas[0]);
							XmlReaderSettings readerSettings = new XmlReaderSettings();
							// Auto conformance lets the wrapping reader start mid-document, on the
							// element the outer reader is already positioned on.
							readerSettings.ConformanceLevel = ConformanceLevel.Auto;
							readerSettings.ValidationType = ValidationType.Schema;
							readerSettings.Schemas = schemaSet;
							UIProcessDesignerSerializationBehaviorSchemaValidationCallback validationCallback = new UIProcessDesignerSerializationBehaviorSchemaValidationCallback(serializationContext);
							readerSettings.ValidationEventHandler += new ValidationEventHandler(validationCallback.Handler);
							using (XmlReader validatingReader = XmlReader.Create(reader, readerSettings))
							{
								// Set after creation so validation errors report positions from
								// the validating reader rather than the outer one.
								validationCallback.Reader = validatingReader;
								Read(serializationContext, element, validatingReader);
							}
							// The validating reader has already consumed the content, so reading
							// again through the plain reader below must not happen.
							return;
						}
						// No schema was found for a namespaced root. This is reported, and the
						// file is read without validation.
						UIProcessDesignerSerializationBehaviorSerializationMessages.NoSchema(serializationContext, reader, targetNamespace);
					}
				}
				Read(serializationContext, element, reader);
			}
		}

		/// <summary>
		/// Compares the dslVersion attribute of the current element with the expected version.
		/// </summary>
		/// <param name="serializationContext">Serialization contextual information</param>
		/// <param name="reader">The Xml reader to read from</param>
		private static void CheckVersion(SerializationContext serializationContext, XmlReader reader)
		{
			// Must match the version written in WriteRootElement. Any other value, older or newer,
			// produces a mismatch message, not a failure.
			Version expectedVersion = new Version("1.0.0.0");
			string dslVersionStr = reader.GetAttribute("dslVersion");
			// A missing dslVersion attribute is accepted silently.
			if (dslVersionStr != null)
			{
				try
				{
					Version actualVersion = new Version(dslVersionStr);
					if (actualVersion != expectedVersion)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.VersionMismatch(
							serializationContext, reader, expectedVersion, actualVersion);
					}
				}
				catch (ArgumentException)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(
						serializationContext, reader, "dslVersion", typeof(System.Version), dslVersionStr);
				}
				catch (FormatException)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(
						serializationContext, reader, "dslVersion", typeof(System.Version), dslVersionStr);
				}
				catch (OverflowException)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(
						serializationContext, reader, "dslVersion", typeof(System.Version), dslVersionStr);
				}
			}
		}

		/// <summary>
		/// Writes the element as the root element, with the schema namespace and version.
		/// </summary>
		/// <param name="serializationContext">Serialization contextual information</param>
		/// <param name="element">The root ModelElement</param>
		/// <param name="writer">Destination writer.</param>
		public override void WriteRootElement(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			#region Check Parameters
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

			RootElementSettings rootElementSettings = new RootElementSettings();
			rootElementSettings.SchemaTargetNamespace = "http://schemas.microsoft.com/dsltools/UIProcessDesigner";
			rootElementSettings.Version = new Version("1.0.0.0");
			Write(serializationContext, element, writer, rootElementSettings);
		}
		#endregion

	
		/// <summary>
		/// Gets the qualified name of the element for serialization.
		/// </summary>
		#region String properties
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "uIProcessForm"; }
		}
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "uIProcessFormMoniker"; }
		}
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}
		#endregion

		/// <summary>
		/// Deserializes an XmlReader into a ModelElement.
		/// </summary>
		/// <param name="serializationContext">Serialization contextual information</param>
		/// <param name="element">Model element to continue reading into</param>
		/// <param name="reader">The Xml reader to read from</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check Parameters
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

			// Read the Attributes of UIProcessForm
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Read the child elements of UIProcessForm
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Moves from the form element onto its first child; the loop below then reads
				// children until the form's end tag is reached.
				SerializationUtilities.SkipToFirstChild(reader);
				// Each pass lets ReadElements consume the children it recognises. An element it
				// stops on is reported and skipped, so an unknown element cannot stall the loop.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);

					// If data is left over then the ReadElements didn't stop on a valid element
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(
							serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Processing for UIProcessForm is complete
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads attribute-based properties directly from the XmlReader and, if successful applies
		/// them to the partially constructed ModelElement.
		/// </summary>
		/// <param name="serializationContext">Serialization contextual information</param>
		/// <param name="element">Model element to continue reading into</param>
		/// <param name="reader">The Xml reader to read from</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The cast is unchecked. Another element type yields null, and the first property set
			// would then throw.
			UIProcessForm local = element as UIProcessForm;

			// Read the name attribute
			if (!serializationContext.Result.Failed)
			{
				string str = reader.GetAttribute("name");
				if (str != null)
				{
					string tempValue;
					// A value that cannot be converted is reported as ignored, and the property
					// keeps its previous value.
					if (SerializationUtilities.TryGetValue<System.String>(
						SerializationUtilities.UnescapeXmlString(str), out tempValue))
					{
						local.Name = tempValue;
					}
					else{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext, reader, "name", typeof(System.String), str);
					}
				}
			}

			// Read the version attribute
			if (!serializationContext.Result.Failed)
			{
				string str = reader.GetAttribute("version");
				if (str != null)
				{
					string tempValue;
					if (SerializationUtilities.TryGetValue<System.String>(
						SerializationUtilities.UnescapeXmlString(str), out tempValue))
					{
						local.Version = tempValue;
					}
					else{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext, reader, "version", typeof(System.String), str);
					}
				}
			}

			// Read the createdBy attribute
			if (!serializationContext.Result.Failed)
			{
				string str = reader.GetAttribute("createdBy");
				if (str != null)
				{
					string tempValue;
					if (SerializationUtilities.TryGetValue<System.String>(
						SerializationUtilities.UnescapeXmlString(str), out tempValue))
					{
						local.CreatedBy = tempValue;
					}
					else{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext, reader, "createdBy", typeof(System.String), str);
					}
				}
			}

			// Read the createdDate attribute
			if (!serializationContext.Result.Failed)
			{
				string str = reader.GetAttribute("createdDate");
				if (str != null)
				{
					System.DateTime tempValue;
					if (SerializationUtilities.TryGetValue<System.DateTime>(
						SerializationUtilities.UnescapeXmlString(str), out tempValue))
					{
						local.CreatedDate = tempValue;
					}
					else{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext, reader, "createdDate", typeof(System.DateTime), str);
					}
				}
			}

			// Read the givenBy attribute
			if (!serializationContext.Result.Failed)
			{
				string str = reader.GetAttribute("givenBy");
				if (str != null)
				{
					string tempValue;
					if (SerializationUtilities.TryGetValue<System.String>(
						SerializationUtilities.UnescapeXmlString(str), out tempValue))
					{
						local.GivenBy = tempValue;
					}
					else{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext, reader, "givenBy", typeof(System.String), str);
					}
				}
			}

			// Read the dateGiven attribute
			if (!serializationContext.Result.Failed)
			{
				string str = reader.GetAttribute("dateGiven");
				if (str != null)
				{
					System.DateTime tempValue;
					if (SerializationUtilities.TryGetValue<System.DateTime>(
						SerializationUtilities.UnescapeXmlString(str), out tempValue))
					{
						local.DateGiven = tempValue;
					}
					else{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext, reader, "dateGiven", typeof(System.DateTime), str);
					}
				}
			}

			// Read the readOnly attribute
			if (!serializationContext.Result.Failed)
			{
				string str = reader.GetAttribute("readOnly");
				if (str != null)
				{
					bool tempValue;
					if (SerializationUtilities.TryGetValue<System.Boolean>(
						SerializationUtilities.UnescapeXmlString(str), out tempValue))
					{
						local.ReadOnly = tempValue;
					}
					else{
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext, reader, "readOnly", typeof(System.Boolean), str);
					}
				}
			}
		}

		/// <summary>
		/// Determines which Xml elements are reserved child elements and then calls off
		/// to ReadChildElements to read them.
		/// </summary>
		/// <param name="serializationContext">Serialization contextual information</param>
		/// <param name="element">Model element to continue reading into</param>
		/// <param name="reader">The Xml reader to read from</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			UIProcessForm local = element as UIProcessForm;
			// Guard against reaching end of input or a non-element node, for example trailing
			// text.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				ReadChildElements(serializationContext, local, reader);
			}
		}

		/// <summary>
		/// Reads the child elements of a ModelElement.
		/// </summary>
		/// <param name="serializationContext">Serialization contextual information</param>
		/// <param name="element">Model element to continue reading into</param>
		/// <param name="reader">The Xml reader to read from</param>
		private static void ReadChildElements(SerializationContext serializationContext, UIProcessForm element, XmlReader reader)
		{
			// Consumes recognised children in any order and any number. The first unrecognised
			// name returns to Read, which reports and skips it.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				switch (reader.LocalName)
				{
					#region Read Roles

					case "formResources":
					//      <formResources>
					//        <FormResource>
					//        </FormResource>
					//      </formResources>
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							// Advance to the first Child
							SerializationUtilities.SkipToFirstChild(reader);
							UIProcessFormSerializer.ReadUIProcessFormHasFormResourcesInstances(serializationContext, element, reader);
							// Leaves the role element's end tag behind.
							SerializationUtilities.Skip(reader);
						}
						break;
					case "formAction":
					//      <formAction>
					//        <FormAction>
					//        </FormAction>
					//      </formAction>
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							// Advance to the first Child
							SerializationUtilities.SkipToFirstChild(reader);
							UIProcessFormSerializer.ReadUIProcessFormHasFormActionInstance(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					#endregion
					default:
						// The reader is left on the unknown element for the caller to report.
						return;
				}
			}
		}

		#region Read InstanceOf Roles
		/// <summary>
		/// Reads instances of FormResource from the XmlReader and, if successful, adds them to the element.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">The element.</param>
		/// <param name="reader">The XmlReader.</param>
		private static void ReadUIProcessFormHasFormResourcesInstances(SerializationContext serializationContext, UIProcessForm element, XmlReader reader)
		{
			// Reads every child inside <formResources>. Each child is either a resource element or
			// a link element holding one.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Find a serializer for the element that we just found.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(FormResource.DomainClassId);
				// TryCreateInstance returns null for a tag that is neither FormResource nor a
				// known non-abstract derived tag.
				FormResource instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as FormResource;
				if (instance != null)
				{
					// The element is a FormResource element
					element.FormResources.Add(instance);
					// Read the children of the element
					DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					childSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					// The element *might* be a shortform ElementLink.
					// Get the appropriate DomainRelationshipXmlSerializer
					Type relType = typeof(UIProcessFormHasFormResources);
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(UIProcessFormHasFormResources.DomainClassId) as DomainRelationshipXmlSerializer;
					// Try to create a relationship using the current element.
					UIProcessFormHasFormResources linkInstance = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as UIProcessFormHasFormResources;
					if (linkInstance != null)
					{
						// A link of exactly the base relationship type is reported here, but is
						// still connected and read.
						if (linkInstance.GetType() == relType)
						{
							// Tried to deserialize a short form relationship, but actually found an abstract relationship.
							UIProcessDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(UIProcessFormHasFormResources));
						}
						// Link this ModelElement and the element just obtained from the current Xml element.
						DomainRoleInfo.SetRolePlayer(linkInstance, UIProcessFormHasFormResources.UIProcessFormDomainRoleId, element);
						// Read the children from the XML element.
						DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(linkInstance.GetDomainClass().Id);
						childSerializer.Read(serializationContext, linkInstance, reader);
					}
					else
					{
						// Skip the current element as it wasn't deserialized.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		/// <summary>
		/// Reads the instance of FormAction from the XmlReader and, if successful, sets it on the element.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">The element.</param>
		/// <param name="reader">The XmlReader.</param>
		private static void ReadUIProcessFormHasFormActionInstance(SerializationContext serializationContext, UIProcessForm element, XmlReader reader)
		{
			// At most one action per form. When a link already exists, the whole <formAction>
			// content is skipped rather than replacing it.
			if (DomainRoleInfo.GetElementLinks<UIProcessFormHasFormAction>(element, UIProcessFormHasFormAction.UIProcessFormDomainRoleId).Count > 0)
			{
				// The link already exists, never overwrite.
				SerializationUtilities.Skip(reader);
			}
			else
			{
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// Try to create a ModelElement using the current element.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(FormAction.DomainClassId);
					FormAction instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as FormAction;
					if (instance != null)
					{
						// The element is an FormAction element
						element.FormAction = instance;
						// Read the children of the element
						DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
						childSerializer.Read(serializationContext, instance, reader);
						// Only the first usable child is taken. Any further children are left for
						// the caller's Skip of <formAction>.
						break;
					}
					else
					{
						// The element *might* be a shortform ElementLink.
						// Get the appropriate DomainRelationshipXmlSerializer
						Type relType = typeof(UIProcessFormHasFormAction);
						DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(UIProcessFormHasFormAction.DomainClassId) as DomainRelationshipXmlSerializer;
						// Try to create a relationship using the current element.
						UIProcessFormHasFormAction linkInstance = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as UIProcessFormHasFormAction;
						if (linkInstance != null)
						{
							if (linkInstance.GetType() == relType)
							{
								// Tried to deserialize a short form relationship, but actually found an abstract relationship.
								UIProcessDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(UIProcessFormHasFormAction));
							}
							// Link this ModelElement and the element just obtained from the current Xml element.
							DomainRoleInfo.SetRolePlayer(linkInstance, UIProcessFormHasFormAction.UIProcessFormDomainRoleId, element);
							// Read the children from the XML element.
							DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(linkInstance.GetDomainClass().Id);
							childSerializer.Read(serializationContext, linkInstance, reader);
							break;
						}
						else
						{
							// Skip the current element as it wasn't deserialized.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
		}
		#endregion

		// A dictionary of tag names to DomainClassInfos
		// This is populated lazily
		private Dictionary<string, DomainClassInfo> derivedClasses = null;

		/// <summary>
		/// Tries to create a new ModelElement using the specified XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">The XmlReader.</param>
		/// <param name="partition">Destination partition.</param>
		/// <returns>A new ModelElement or null if an instance could not be created.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check Parameters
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
			ModelElement retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// An exact match on the tag uses this serializer directly. Any other tag is
				// resolved through the derived-class table.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// This is the tag name for this class, so no need to search for a derived serializer
					retVal = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check in all derived classes (if you have proper derived relationships)
					if(derivedClasses == null)
					{
						// First time we've been asked to find a derived class, so
						// construct the lookup table from tag name to serializer id
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					// Look for the derived class with this tagname
					DomainClassInfo derivedClassInfo= null;
					if (derivedClasses.TryGetValue(localName, out derivedClassInfo)
						&& derivedClassInfo != null)
					{
						UIProcessFormSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as UIProcessFormSerializer;
						// A derived tag whose serializer is not a UIProcessFormSerializer would
						// make this cast null.
						retVal = derivedTypeSerializer.CreateInstance(serializationContext, reader, partition);	//will be null if the instance is abstract
					}
				}
			}
			return retVal;
		}
		/// <summary>
		/// Creates a new Model Element from the Xml.
		/// </summary>
		/// <param name="serializationContext">Context</param>
		/// <param name="reader">Source reader</param>
		/// <param name="partition">Target partition</param>
		/// <returns>The new UIProcessForm instance</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idValue = reader.GetAttribute("Id");

			Guid newId;
			try
			{
				// A missing or empty Id gets a fresh random Guid. Identity across loads is then
				// lost, and the MissingId message reports this.
				if (string.IsNullOrEmpty(idValue))
				{
					// We will assign a random Guid. Show a message to the user that this will result in undo/redo
					// operations not working properly.
					newId = Guid.NewGuid();
					UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, newId);
				}
				else
				{
					// Guid accepts standard formats such as "D"
					// ("xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx") or "B" with braces. Other text
					// throws FormatException and yields null.
					newId = new Guid(idValue);
				}
				return new UIProcessForm(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, newId));
			}
			catch (ArgumentNullException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}
			catch (FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}
			catch (OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}
			return null;
		}

		/// <summary>
		/// Creates a look up table from Xml element names to serializers
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="domainDataDirectory">DomainClass directory</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tags are compared culture-sensitively, the same way TryCreateInstance compares them.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(UIProcessForm.DomainClassId);

			// Note: this can be null
			ReadOnlyCollection<DomainClassInfo> allDerivedTypes = domainClassInfo.AllDescendants;
			if(allDerivedTypes != null)
			{
				foreach (DomainClassInfo derivedDomainClassInfo in allDerivedTypes)
				{
					Type implementationType = derivedDomainClassInfo.ImplementationClass;
					// Only concrete types can be created from XML, so abstract descendants get no
					// tag entry.
					if (!implementationType.IsAbstract)
					{
						// Abstract types are removed from the domainclass hierarchy
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
						if (serializer != null)
						{
							string tag = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tag))
							{
								// Add throws if two derived serializers share a tag name.
								derivedClasses.Add(tag, derivedDomainClassInfo);
							}
						}
					}

				}
			}
		}
		/// <summary>The Xml element to store monikers in</summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">The XmlReader.</param>
		/// <param name="sourceRolePlayer">The element that plays the role sourceRole in the Relationship.</param>
		/// <param name="relDomainClassId">Guid ofthe the relationship reference.</param>
		/// <param name="partition">Target partition.</param>
		/// <returns>New Moniker instance or null if an instance could not be created.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check Parameters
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
			Moniker retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// This is the tag name for this class, so no need to search for a derived serializer
					retVal = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Check in all derived classes (if you have proper derived relationships)
					if(derivedClassMonikers == null)
					{
						// First time we've been asked to find a derived class, so
						// construct the lookup table from tag name to serializer id
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					// Look for the derived class with this tagname
					DomainClassInfo derivedClassInfo= null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClassInfo)
						&& derivedClassInfo != null)
					{
						UIProcessFormSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as UIProcessFormSerializer;
						retVal = derivedTypeSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);	//will be null if the instance is abstract
					}
				}
			}
			return retVal;
		}
		/// <summary>
		/// Reads syntax to create a Moniker for a given target instance reference.
		/// </summary>
		/// <param name="serializationContext">The reference to the serialization context.</param>
		/// <param name="reader">The current <see cref="XmlReader"/>.</param>
		/// <param name="sourceRolePlayer">The element that plays the role sourceRole in the Relationship.</param>
		/// <param name="relDomainClassId">The GUID of relationship class that refers to a reserved element.</param>
		/// <param name="partition">The partition where this reserved element will be created.</param>
		/// <returns>The new moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Monikers must carry the form's Id Guid. An empty value is reported and yields no
			// moniker.
			string idValue = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));

			// Check for a valid value
			if (string.IsNullOrEmpty(idValue))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(
					serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try
			{
				Guid tempGuid = new Guid(idValue);
				// Normalizes to lower-case "D" form, so "{ABC...}" and "abc..." produce the same
				// key and resolve to the same element.
				idValue = tempGuid.ToString("D", CultureInfo.CurrentCulture);
				Moniker reservedMoniker= new Moniker(new MonikerKey(idValue, relDomainClassId, UIProcessForm.DomainClassId,
					partition.Store), partition.Store);

				// For error tracking purposes we keep track of where the moniker came from.
				reservedMoniker.Location = serializationContext.Location;
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				if (xmlLineInfo != null)
				{
					reservedMoniker.Line = xmlLineInfo.LineNumber;
					reservedMoniker.Column = xmlLineInfo.LinePosition;
				}

				return reservedMoniker;
			}
			catch (FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idValue);
				return null;
			}
			catch (OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idValue);
				return null;
			}
		}

		// A dictionary of tag names to serializers
		// This is populated lazily
		private Dictionary<string, DomainClassInfo> derivedClassMonikers = null;
		/// <summary>
		/// Creates a look up table from Xml element names to serializers
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="domainDataDirectory">DomainClass directory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract types are included here, because a moniker can
			// refer to an abstract class.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(UIProcessForm.DomainClassId);

			// Note: this can be null
			ReadOnlyCollection<DomainClassInfo> allDerivedTypes = domainClassInfo.AllDescendants;
			if(allDerivedTypes != null)
			{
				foreach (DomainClassInfo derivedDomainClassInfo in allDerivedTypes)
				{
					// Abstract types are also included in AllDerivedTypes
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
					if (serializer != null)
					{
						string tag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tag))
						{
							// Add throws if two derived serializers share a moniker tag name.
							derivedClassMonikers.Add(tag, derivedDomainClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes a ModelElement as an element.
		/// Serializes a moniker to a ModelElement.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">The ModelElement.</param>
		/// <param name="writer">Destination writer.</param>
		/// <param name="sourceRolePlayer">The element that plays the role sourceRole in the Relationship.</param>
		/// <param name="relSerializer">Relationship serializer</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check Parameters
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
			#region WriteTag
			// <uIProcessFormMoniker Id="Guid"/>
			string tempQualifier = this.CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			// The Id written here is the same "D" form Guid that CreateMonikerInstance normalizes
			// to, so written monikers resolve on reload.
			writer.WriteAttributeString(this.MonikerAttributeName, tempQualifier);
			writer.WriteEndElement();
			#endregion
		}

		#region Serialize
		/// <summary>
		/// Calls WritePropertiesAsAttributes and WriteElements.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">The ModelElement.</param>
		/// <param name="writer">Destination writer.</param>
		/// <param name="rootElementSettings">Settings for root XML element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check Parameters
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

			#region Write Root XML Element and Namespace
			// <uIProcessForm Id="Guid" [attributes] [namespaces] >[child elements]</uIProcessForm>
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// Only the root gets a namespace. Nested elements are written without one.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			#region Write namespaces
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// Optionally write the Version namespace
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			#endregion
			#endregion

			#region Write Root ElementProperties
			// Always write the Id property on a root element
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			// Write properties as attributes
			WritePropertiesAsAttributes(serializationContext, element, writer);
			#endregion

			#region Write Child ElementProperties
			// Child elements are skipped after a failure, but the end tag below is still written,
			// so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			#endregion

			// Close the Root ModelElement Element
			writer.WriteEndElement();
		}

		#region WriteAsAttributes
		/// <summary>
		/// Write object atributes.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">The element whose properties are to be serialized.</param>
		/// <param name="writer">Destination writer.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			UIProcessForm local = element as UIProcessForm;

			// Write the name attribute
			if (!serializationContext.Result.Failed)
			{
				System.String tempValue = local.Name;
				// Null or empty strings are omitted. On reload the property then keeps its default
				// value instead of an empty string.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(tempValue))
				{
					writer.WriteAttributeString("name", tempValue);
				}
			}

			// Write the version attribute
			if (!serializationContext.Result.Failed)
			{
				System.String tempValue = local.Version;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(tempValue))
				{
					writer.WriteAttributeString("version", tempValue);
				}
			}

			// Write the createdBy attribute
			if (!serializationContext.Result.Failed)
			{
				System.String tempValue = local.CreatedBy;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(tempValue))
				{
					writer.WriteAttributeString("createdBy", tempValue);
				}
			}

			// Write the createdDate attribute
			if (!serializationContext.Result.Failed)
			{
				System.DateTime tempValue = local.CreatedDate;
				// Dates and booleans are always written, even at their default values. For
				// example, readOnly="false" appears on every form.
				string tempString = SerializationUtilities.GetString(serializationContext, tempValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("createdDate", tempString);
				}
			}

			// Write the givenBy attribute
			if (!serializationContext.Result.Failed)
			{
				System.String tempValue = local.GivenBy;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(tempValue))
				{
					writer.WriteAttributeString("givenBy", tempValue);
				}
			}

			// Write the dateGiven attribute
			if (!serializationContext.Result.Failed)
			{
				System.DateTime tempValue = local.DateGiven;
				string tempString = SerializationUtilities.GetString(serializationContext, tempValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("dateGiven", tempString);
				}
			}

			// Write the readOnly attribute
			if (!serializationContext.Result.Failed)
			{
				System.Boolean tempValue = local.ReadOnly;
				string tempString = SerializationUtilities.GetString(serializationContext, tempValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("readOnly", tempString);
				}
			}
		}
		#endregion

		#region WriteAsElements
		/// <summary>
		/// Determines which elements are reservered child elements, and then call off to the other element writer methods to actually write them.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">The ModelElement.</param>
		/// <param name="writer">Destination writer.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// <uIProcessForm>
			//   [formResources]
			//   [formAction]
			// </uIProcessForm>
			UIProcessForm local = element as UIProcessForm;

			// Write custom child elements
			if (!serializationContext.Result.Failed)
			{
				WriteChildElements(serializationContext, local, writer);
			}
		}
		#endregion

		#region WriteAsChildElements
		/// <summary>
		/// Writes the child elements of a ModelElement.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">The ModelElement.</param>
		/// <param name="writer">Destination writer.</param>
		private static void WriteChildElements(SerializationContext serializationContext, UIProcessForm element, XmlWriter writer)
		{
			ReadOnlyCollection<UIProcessFormHasFormResources> linksToFormResources = UIProcessFormHasFormResources.GetLinksToFormResources(element);
			// With no resources, no <formResources> wrapper is written at all.
			if (!serializationContext.Result.Failed && linksToFormResources.Count > 0)
			{
				//      <formResources>
				//        <FormResource>
				//        </FormResource>
				//      </formResources>
				writer.WriteStartElement("formResources");
				Type harType = typeof(UIProcessFormHasFormResources);
				foreach (UIProcessFormHasFormResources hasFormResources in linksToFormResources)
				{
					if (serializationContext.Result.Failed)
					{
						break;
					}
					// Derived link types are written as link elements so their own data survives.
					// Plain links write only the resource itself.
					if (hasFormResources.GetType() != harType)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(hasFormResources.GetDomainClass().Id);
						serializer.Write(serializationContext, hasFormResources, writer);
					}
					else
					{
						ModelElement childElement = hasFormResources.Element;
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
						serializer.Write(serializationContext, childElement, writer);
					}
				}
				writer.WriteEndElement();
			}
			UIProcessFormHasFormAction linksToFormAction = UIProcessFormHasFormAction.GetLinkToFormAction(element);
			if (!serializationContext.Result.Failed && linksToFormAction != null)
			{
				//      <formAction>
				//        <FormAction>
				//        </FormAction>
				//      </formAction>
				writer.WriteStartElement("formAction");
				Type harType = typeof(UIProcessFormHasFormAction);
				// Same rule as for resources: a derived link keeps its own element, while a plain
				// link writes only the FormAction.
				if (linksToFormAction.GetType() != harType)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linksToFormAction.GetDomainClass().Id);
					serializer.Write(serializationContext, linksToFormAction, writer);
				}
				else
				{
					ModelElement childElement = linksToFormAction.FormAction;
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
					serializer.Write(serializationContext, childElement, writer);
				}
				writer.WriteEndElement();
			}
		}
		#endregion
		#endregion

		// Qualified naming support:
		#region GetQualifiedName
		/// <summary>
		/// Creates a string that uniquely identifies the element.
		/// </summary>
		/// <param name="directory">Serializer directory</param>
		/// <param name="element">ModelElement, a UIProcessForm</param>
		/// <returns>Qualified name of the UIProcessForm</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Parameters
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion
			UIProcessForm uIProcessForm = element as UIProcessForm;
			// Monikers for forms use the bare Id, so the qualified name is the Guid and needs no
			// qualifier.
			return uIProcessForm.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		#endregion
		#region GetMonikerQualifier
		/// <summary>
		/// Gets the qualifier attribute to use when generating a moniker for a ModelElement.
		/// </summary>
		/// <param name="element">ModelElement</param>
		/// <param name="directory">Serializer Directory</param>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Parameters
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion
			// The empty qualifier matches the Guid-only moniker key built in
			// CreateMonikerInstance.
			return string.Empty;
		}
		#endregion

		#region Schema validation
		/// <summary>
		/// Reports schema validation errors as serialization messages.
		/// </summary>
		private sealed class UIProcessDesignerSerializationBehaviorSchemaValidationCallback
		{
			private SerializationContext serializationContext;
			private XmlReader reader;

			/// <summary>
			/// Creates a callback that reports into the given serialization context.
			/// </summary>
			/// <param name="serializationContext">Serialization contextual information</param>
			internal UIProcessDesignerSerializationBehaviorSchemaValidationCallback(SerializationContext serializationContext)
			{
				this.serializationContext = serializationContext;
			}

			/// <summary>
			/// The validating reader whose position is reported with each error.
			/// </summary>
			internal XmlReader Reader
			{
				[DebuggerStepThrough]
				set { this.reader = value; }
			}

			/// <summary>
			/// Handles a schema validation event.
			/// </summary>
			/// <param name="sender">Event sender</param>
			/// <param name="e">Validation details</param>
			internal void Handler(object sender, ValidationEventArgs e)
			{
				// With no context, validation errors are dropped. The reader may also still be
				// null if an error comes before Reader is set.
				if (this.serializationContext != null)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.SchemaValidationError(this.serializationContext, this.reader, e.Message);
				}
			}
		}
		#endregion
	}
	#endregion
}
