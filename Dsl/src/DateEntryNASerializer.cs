using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.TextTemplating;
namespace SelvoFen.UIProcessDesigner
{
	#region DateEntryNASerializer
	/// <summary>
	/// Serializer DateEntryNASerializer for DomainClass DateEntryNA.
	/// </summary>
	public class DateEntryNASerializer : DateEntrySerializer
	{
		#region Constructor
		/// <summary>
		/// DateEntryNASerializer Constructor
		/// </summary>
		public DateEntryNASerializer() : base()
		{
		}
		#endregion // Constructor
			#region Properties
			/// <summary>
			/// Gets the XmlTagName for the current serializer.
			/// </summary>
			public override string XmlTagName
			{
				[DebuggerStepThrough]
				get { return "dateEntryNA"; }
			}
			/// <summary>
			/// Gets the MonikerTagName for the current serializer.
			/// </summary>
			public override string MonikerTagName
			{
				[DebuggerStepThrough]
				get { return "dateEntryNAMoniker"; }
			}
			/// <summary>
			/// Gets the MonikerAttributeName for the current serializer.
			/// </summary>
			public override string MonikerAttributeName
			{
				[DebuggerStepThrough]
				get { return "name"; }
			}

			/// <summary>
			/// Built on first use and then reused; each maps a derived class's XML tag to its class
			/// info so elements written under a descendant's tag can still be read through this
			/// serializer.
			/// </summary>
			private Dictionary<string, DomainClassInfo> derivedClasses;
			private Dictionary<string, DomainClassInfo> derivedClassMonikers;
			#endregion // Properties

			#region Methods
			/// <summary>
			/// DateEntryNASerializer Read Method
			/// </summary>
			public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
			{
				#region Check Parameters
				if (serializationContext == null)
					throw new ArgumentNullException("serializationContext");
				if (element == null)
					throw new ArgumentNullException("element");
				if (reader == null)
					throw new ArgumentNullException("reader");
				#endregion // Check Parameters

				// Read the properties from the attribute collection.
				ReadPropertiesFromAttributes(serializationContext, element, reader);

				// Read in child element if current data's not been serialized as an empty element.
				if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
				{
					// Advance to the next element
					SerializationUtilities.SkipToFirstChild(reader);
					// Each pass lets the base class consume the child elements it knows; anything
					// still sitting on an element afterwards is unknown, is reported, and is
					// skipped so the loop always moves forward.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						base.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}

				// Advance the cursor to the end of the currect data instance
				SerializationUtilities.Skip(reader);
			}

			/// <summary>
			/// Reads the properties of the data from the attribute collection.
			/// </summary>
			/// <param name="serializationContext">SerializationContext.</param>
			/// <param name="element">ModelElement.</param>
			/// <param name="reader">XML reader.</param>
			protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
			{
				// The order in which properties attribute is read should not matter.
				base.ReadPropertiesFromAttributes(serializationContext, element, reader);

				DateEntryNA processedElement = element as DateEntryNA;
				// A failure in the base attributes stops further reading, so one bad attribute
				// does not pile up follow-on errors.
				if ((serializationContext.Result.Failed) == false)
				{
				string notApplicableValue = reader.GetAttribute("notApplicable");
				// A missing attribute leaves NotApplicable at the value it had when the element
				// was created.
				if (notApplicableValue != null)
				{
					bool parsedValue;
					if ((SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(notApplicableValue), out parsedValue)))
				{
					processedElement.NotApplicable = parsedValue;
				}
				else
				{
					#region Handle error cases
// An unparsable value, such as "maybe", is reported as ignored and the property keeps its current
// value, so loading goes on instead of failing.
UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "notApplicable", typeof(bool), notApplicableValue);
					#endregion // Handle error cases
				}
				}
				}
			}

			/// <summary>
			/// DateEntryNASerializer TryCreateInstance Method
			/// </summary>
			public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
			{
				#region Check Parameters
				if (serializationContext == null)
					throw new ArgumentNullException("serializationContext");
				if (reader == null)
					throw new ArgumentNullException("reader");
				if (partition == null)
					throw new ArgumentNullException("partition");
				#endregion // Check Parameters

				ModelElement element = null;
				// Read more only if error has not already occured and node is an element.
				if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					string localName = reader.LocalName;
					// Tag comparison is case-sensitive, so "DateEntryNA" in a file does not match
					// "dateEntryNA".
					if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
					{
						// Deserializer can be used to select the type of the data. Can be
						// necessary for base classes and embedding situations.
						element = CreateInstance(serializationContext, reader, partition);
					}
					else
					{
						// Deserialize a derived element if the current element is the xml tag for the derived element.
						if (derivedClasses == null)
							ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
						DomainClassInfo domainClassInfo = null;
						// A tag that matches neither this class nor any registered descendant
						// leaves the element null, so the caller treats the node as something this
						// serializer does not handle.
						if (derivedClasses.TryGetValue(localName, out domainClassInfo) && domainClassInfo != null)
						{
							DateEntryNASerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as DateEntryNASerializer;
							// Derived instadces will use the serializers from their own directories. So we don't need to worry about cross store deserialization.
							element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
				// Null means the current node is not an element of this class or of a known
				// descendant.
				return element;
			}

			/// <summary>
			/// DateEntryNASerializer CreateInstance Method
			/// </summary>
			/// <returns>The ModelElement.</returns>
			protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
			{
				// The element is created with no property values; its attributes and children are
				// filled in afterwards by Read.
				return new DateEntryNA(partition, new PropertyAssignment[]{});
			}
			
			private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
			{
				// Create the lookup table with case-sensitive comparer.
				derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
				// Obtain the list of all descendants.
				DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(DateEntryNA.DomainClassId);
				ReadOnlyCollection<DomainClassInfo> descendants = domainClass.AllDescendants;
				// Populate the lookup dictionary.
				if (descendants != null)
				{
					foreach (var descendant in descendants)
					{
						// Skip creating instances for abstract derived classes.
						Type implementationType = descendant.ImplementationClass;
						// Abstract descendants cannot be instantiated, so their tags are left out
						// and such an element falls through to a null result.
						if (implementationType.IsAbstract)
							continue;
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (derivedSerializer != null)
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							// Descendants whose serializer has no tag are left out; a second
							// descendant with the same tag makes Add throw, so tags must be unique
							// across the hierarchy.
							if (!String.IsNullOrEmpty(derivedXmlTagName))
								derivedClasses.Add(derivedXmlTagName, descendant);
						}
					}
				}
			}

			/// <summary>
			/// DateEntryNASerializer TryCreateMonikerInstance Method
			/// </summary>
			public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
			{
				#region Check Parameters
				if (serializationContext == null)
					throw new ArgumentNullException("serializationContext");
				if (reader == null)
					throw new ArgumentNullException("reader");
				if (sourceRolePlayer == null)
					throw new ArgumentNullException("sourceRolePlayer");
				if (partition == null)
					throw new ArgumentNullException("partition");
				#endregion // Check Parameters

				Moniker refToElement = null;
				// Read more only if error has not already occured and node is an element.
				if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					string localName = reader.LocalName;
					// Only the moniker tag itself is accepted here; the element tag is handled by
					// TryCreateInstance.
					if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
					{
						refToElement = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
					else
					{
						// Deserialize a derived element if the current element is the xml tag for the derived element.
						if (derivedClassMonikers == null)
							ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
						DomainClassInfo domainClassInfo = null;
						if (derivedClassMonikers.TryGetValue(localName, out domainClassInfo) && domainClassInfo != null)
						{
							DateEntryNASerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as DateEntryNASerializer;
							// Derived instadces will use the serializers from their own directories. So we don't need to worry about cross store deserialization.
							refToElement = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
				// Null means the node is not a reference this serializer or its descendants
				// recognise.
				return refToElement;
			}

			/// <summary>
			/// DateEntryNASerializer CreateMonikerInstance Method
			/// </summary>
			/// <returns> The Moniker.</returns>
			protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
			{
				// Create the moniker only if the moniker value is not null or empty.
				string monikerValue = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
				if (String.IsNullOrEmpty(monikerValue))
				{
					#region Handle error cases
					UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
					#endregion // Handle error cases
					// Returning null drops this reference; the missing-moniker message has already
					// been logged, so loading continues with the rest of the file.
					return null; // Can't do anything so abort.
				}
				else
				{
					//Use the relationship serializer to create the moniker for the reference.
					DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
					// The relationship serializer turns the raw name into a moniker scoped to the
					// source element; it is resolved to the target later, once all elements have
					// been read.
					Moniker refToModel = relationshipSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, DateEntryNA.DomainClassId, monikerValue, partition.Store);
					// Location, line and column are recorded so that an unresolved reference can
					// be reported at the place in the file where it appeared.
					refToModel.Location = serializationContext.Location;

						// Fill in line and column information if IXmlLineInfo is supported	
						IXmlLineInfo lineInfo = reader as IXmlLineInfo;
						if (lineInfo != null)
						{
							refToModel.Line = lineInfo.LineNumber;
							refToModel.Column = lineInfo.LinePosition;
						}
						
					return refToModel;
				}
			}

			private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
			{
				// Create the lookup table with case-sensitive comparer.
				derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
				// Obtain the list of all descendants.
				DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(DateEntryNA.DomainClassId);
				ReadOnlyCollection<DomainClassInfo> descendants = domainClass.AllDescendants;
				// Populate the lookup dictionary.
				if (descendants != null)
				{
					// Unlike the element table, abstract descendants are kept here, because a
					// reference may name an abstract class even though no instance of it is
					// created directly.
					foreach (var descendant in descendants)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (derivedSerializer != null)
						{
							string derivedMonikerTagName = derivedSerializer.MonikerTagName;
							if (!String.IsNullOrEmpty(derivedMonikerTagName))
								derivedClassMonikers.Add(derivedMonikerTagName, descendant);
						}
					}
				}
			}

			/// <summary>
			/// DateEntryNASerializer WriteMoniker Method
			/// </summary>
			public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
			{
				#region Check Parameters
				if (serializationContext == null)
					throw new ArgumentNullException("serializationContext");
				if (element == null)
					throw new ArgumentNullException("element");
				if (writer == null)
					throw new ArgumentNullException("writer");
				if (sourceRolePlayer == null)
					throw new ArgumentNullException("sourceRolePlayer");
				if (relSerializer == null)
					throw new ArgumentNullException("relSerializer");
				#endregion // Check Parameters
				// The relationship serializer decides the text of the reference, so the same form
				// is read back by MonikerizeReference when loading.
				string monikerValue = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
				writer.WriteStartElement(this.MonikerTagName);
				// Write the moniker attribute.
				writer.WriteAttributeString(this.MonikerAttributeName, monikerValue);
				writer.WriteEndElement();
				
			}

			/// <summary>
			/// Write Method for DateEntryNASerializer
			/// </summary>
			public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
			{
				#region Check Parameters
				if (serializationContext == null)
					throw new ArgumentNullException("serializationContext");
				if (element == null)
					throw new ArgumentNullException("element");
				if (writer == null)
					throw new ArgumentNullException("writer");
				#endregion // Check Parameters

				if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				{
					// A schema namespace is only applied when this element is written as the
					// document root with settings that carry one; nested elements inherit the
					// namespace from their parent.
					writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				}
				else
				{
					writer.WriteStartElement(this.XmlTagName);
				}

				// Writes the outer XML element and the schema version attribute.
				if (rootElementSettings != null)
				{
					if (rootElementSettings.Version != null)
					{
						writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
					}
				}

				// Attributes must be written before any child elements, as XmlWriter does not
				// allow attributes once content has begun.
				WritePropertiesAsAttributes(serializationContext, element, writer);

				#region Write child node information
				// only serialize if there is no error
				if (!serializationContext.Result.Failed)
				{
					// Serialize any nested nodes
					base.WriteElements(serializationContext, element, writer);
				}
				#endregion // Write child node information
				
				// Move to the end of the continer to complete the serialization of the object instance.
				writer.WriteEndElement();
			}

			/// <summary>
			/// Helper to write element properties as attributes of the element node.
			/// </summary>
			/// <param name="serializationContext">SerializationContext.</param>
			/// <param name="element">ModelElement.</param>
			/// <param name="writer">Xml Writer.</param>
			protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
			{
				//The order in which properties are written as attributes should not matter.
				base.WritePropertiesAsAttributes(serializationContext, element, writer);

				DateEntryNA processedElement = element as DateEntryNA;
				if (!serializationContext.Result.Failed)
				{
				bool notApplicableValue = processedElement.NotApplicable;
				string notApplicableSerializedValue = SerializationUtilities.GetString<bool>(serializationContext, notApplicableValue);
				// Only serialize anything if there is no error.
				if (!serializationContext.Result.Failed)
				{
					// The attribute is always written, even when false, so the file states the
					// value explicitly rather than relying on a default.
					writer.WriteAttributeString("notApplicable", notApplicableSerializedValue);
				}
				}
			}

			/// <summary>
			/// Calculates the qualified name of the element
			/// </summary>
			public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
			{
				#region Check Parameters
				if (directory == null)
					throw new ArgumentNullException("directory");
				if (element == null)
					throw new ArgumentNullException("element");
				#endregion // Check Parameters

				DateEntryNA processedElement = element as DateEntryNA;
				// Get the name of the element to use as moniker value.
				string monikerValue = processedElement.Name;
				string baseQualifier = null;
				// Get the instance of the element owning the current element - UIProcessForm. 
				ModelElement container = processedElement.UIProcessForm;
				if (container != null)
				{
					// We found a container; use the container's serializer to
					// compute the qualified name.
					DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(container.GetDomainClass().Id);
					// The owner's own serializer computes its qualified name, so the path is built
					// up recursively through each containing element.
					baseQualifier = rolePlayerSerializer.CalculateQualifiedName(directory, container);
				}
				// With no owner the name becomes root-level: a field named "Start" yields
				// "/Start".
				if (String.IsNullOrEmpty(baseQualifier))
					// Qualifier unknown; you need to fully-qualify the moniker.
					return String.Format(CultureInfo.CurrentCulture, "/{0}", monikerValue);
				else if (SimpleMonikerResolver.IsFullyQualified(baseQualifier))
					// Qualifier is already fully qualified; append the moniker value.
					return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", baseQualifier, monikerValue);
				// Return the qualified name.
				return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", baseQualifier, monikerValue);
			}

			/// <summary>
			/// Calculates the qualifier for elements that are qualified.
			/// The default implementation here returns just the Container's particle,
			/// so elements that have no container or a container which is not designated
			/// as the partition provider will not need to override this method.
			/// </summary>
			public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
			{
				#region Check Parameters
				if (directory == null)
					throw new ArgumentNullException("directory");
				if (element == null)
					throw new ArgumentNullException("element");
				#endregion // Check Parameters

				DateEntryNA processedElement = element as DateEntryNA;
				// Get the instance of the element owning the current element - UIProcessForm. 
				ModelElement container = processedElement.UIProcessForm;
				if (container != null)
				{
					// We found a container; use the container's serializer to
					// compute the qualified name.
					DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(container.GetDomainClass().Id);
					// The qualifier comes from the owning form's chain; a field with no owner has
					// an empty qualifier.
					return rolePlayerSerializer.GetMonikerQualifier(directory, container);
				}
				return String.Empty;

			}
			#endregion // Methods
	}
	#endregion // DateEntryNASerializer
}
