#pragma warning disable 1591	// ignore no XML comment warning

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using System.Xml;

using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using SelvoFen.UIProcessDesigner;

// ModelElement declarations

namespace SelvoFen.UIProcessDesigner
{
/// <summary>
/// Serializer DataFieldSerializer for DomainClass DataField.
/// </summary>
public class DataFieldSerializer : FormResourceSerializer
{
	private Dictionary<string, DomainClassInfo> derivedClasses;
	
	private Dictionary<string, DomainClassInfo> derivedClassMonikers;

	/// <summary>
	/// Initializes a new instance of DataFieldSerializer
	/// </summary>
	public DataFieldSerializer()
	{
	}
		#region DomainClassXmlSerializer Members (Read/Write)
		/// <summary>
		/// Get the XML tag name for this <see cref="DomainClassInfo"/> instance.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "dataField";
			}
		}
		/// <summary>
		/// Get the XML tag name for a reference to this <see cref="DomainClassInfo"/>.
		/// </summary>
		/// <remarks>
		/// Does not apply to embedded <see cref="DomainClassInfo"/> instances.
		/// </remarks>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "dataFieldMoniker";
			}
		}
		/// <summary>
		/// Get the name of the attribute that contains the name of the serialized moniker to the <see cref="ModelElement"/> instance.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "name";
			}
		}
		/// <summary>
		/// Read the subtree of XML that defines a <see cref="DataField"/> instance and update the properties on an existing instance.
		/// </summary>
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
			// At this point, the reader should be on the root tag of the tag subtree defining the element.
			// Read the attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Advance the reader to the content
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Entered only for a non-empty element; on an empty element there is no content to
				// move into.
				SerializationUtilities.SkipToFirstChild(reader);
				// Each pass lets the base class consume the child elements it knows; whatever
				// element is still current after that is unknown here, so it is reported and
				// skipped, which keeps the loop moving instead of spinning on the same node.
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
			// Always runs, also for an empty element or after a failure, so the reader ends past
			// this element's end tag and the caller's loop continues with the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Update an existing <see cref="DataField"/> instance using the attributes on the current element.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base attributes are read first, then fieldValue; a failure recorded by the base
			// stops the read of fieldValue.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// The as cast yields null for an element that is not a DataField, and the assignment
			// below would then throw.
			DataField instance = element as DataField;
			const string fieldValue = "fieldValue";
			if (!serializationContext.Result.Failed)
			{
				// <inlineProperty name> (fieldValue, string)
				string attribValue = reader.GetAttribute(fieldValue);
				// A missing attribute leaves FieldValue untouched, which matches Write omitting
				// the attribute when the value is null or empty.
				if (attribValue != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out value))
					{
						instance.FieldValue = value;
					}
					else
					{
						// A value that cannot be converted is reported and ignored, so the
						// property keeps whatever it had.
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, fieldValue, typeof(string), attribValue);
					}
				}
				// done reading property
			}
		}
		/// <summary>
		/// TryCreateInstance a new instance of the <see cref="DataField"/> class.
		/// <seealso cref="DomainClassXmlSerializer.TryCreateInstance"/>
		/// </summary>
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
			ModelElement newElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string readerName = reader.LocalName;
				// An exact tag match creates a DataField directly; any other tag is looked up
				// among the concrete descendants so that a subclass element found here is still
				// created with its own serializer.
				if (string.Compare(readerName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Is this element derived from DataField?
					if (derivedClasses == null)
					{
						// The table is built once, on the first tag that does not match, and is
						// reused for later calls on this serializer instance.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
				
					DomainClassInfo domainClass = null;
					
					// A tag that belongs to no known descendant returns null, letting the caller
					// try another serializer.
					if (derivedClasses.TryGetValue(readerName, out domainClass) && domainClass != null)
					{
						DataFieldSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DataFieldSerializer;
						// The serializer found is assumed to derive from DataFieldSerializer; if
						// it does not, the as cast yields null and this call throws.
						newElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}
		/// <summary>
		/// CreateInstance a new instance of the <see cref="DataField"/> class.
		/// <seealso cref="DomainClassXmlSerializer.CreateInstance"/>
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new DataField(partition);
		}
		
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tags are compared with the current culture, the same comparison TryCreateInstance
			// uses for its own tag.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DataField.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo domainClass in allDescendants)
				{
					Type type = domainClass.ImplementationClass;

					// We only need to consider non-abstract types.
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);

						if (domainClassSerializer != null)
						{
							string xmlTag = domainClassSerializer.XmlTagName;

							if (!String.IsNullOrEmpty(xmlTag))
							{
								// Add throws if two descendants report the same XML tag.
								derivedClasses.Add(xmlTag, domainClass);
							}
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// TryCreateMonikerInstance a new instance of the <see cref="DataField"/> class.
		/// <seealso cref="DomainClassXmlSerializer.TryCreateMonikerInstance"/>.
		/// </summary>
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

			Moniker newMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string readerName = reader.LocalName;
				if (string.Compare(readerName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Unlike instances, monikers are created for abstract descendants too, since a
					// reference can point at an element of any subclass.
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Is this element derived from DataField?
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
				
					DomainClassInfo domainClass = null;
					
					if (derivedClassMonikers.TryGetValue(readerName, out domainClass) && domainClass != null)
					{
						DataFieldSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DataFieldSerializer;
						newMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}
		/// <summary>
		/// CreateMonikerInstance a new instance of the <see cref="DataField"/> class.
		/// <seealso cref="DomainClassXmlSerializer.CreateMonikerInstance"/>.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Use the current property value as the moniker key
			string attribValue = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));

			// A null or empty name is reported as a missing moniker and yields null instead of an
			// unresolvable reference.
			if (string.IsNullOrEmpty(attribValue))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			// The relationship serializer turns the qualified name into a moniker, which is
			// resolved to the target element later.
			Moniker monikerInstance = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, DataField.DomainClassId, attribValue, partition.Store);
			// Location, line and column are kept so that a moniker that fails to resolve can be
			// reported at its place in the file.
			monikerInstance.Location = serializationContext.Location;
			// Record the position information in the moniker object.
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				monikerInstance.Line = lineInfo.LineNumber;
				monikerInstance.Column = lineInfo.LinePosition;
			}
			return monikerInstance;
		}
		
		
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DataField.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo domainClass in allDescendants)
				{
					DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);

					if (domainClassSerializer != null)
					{
						string xmlTag = domainClassSerializer.MonikerTagName;

						if (!String.IsNullOrEmpty(xmlTag))
						{
							// Add throws if two descendants report the same moniker tag.
							derivedClassMonikers.Add(xmlTag, domainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Write a moniker for the given element under the given parent
		/// </summary>
		public override void WriteMoniker(
			SerializationContext serializationContext, ModelElement element, XmlWriter writer,
			ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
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

			// The key comes from the relationship serializer, so the written name has the same
			// form that CreateMonikerInstance later passes back to MonikerizeReference.
			string monikerKey = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, monikerKey);
			writer.WriteEndElement();
		}
		/// <summary>
		/// Write a serialized instance of the <see cref="DataField"/> class.
		/// </summary>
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

			// The schema namespace applies only when this element is written as the document root;
			// without settings the tag has no namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed)
			{
				// Child elements are written only when the attributes were written without
				// failure, but the end tag is always written so the XML stays well formed.
				base.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Write a the attributes of the <see cref="DataField"/> class.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			DataField dataField = element as DataField;
			if (!serializationContext.Result.Failed)
			{
				// <property as attribute>
				{
					string value = dataField.FieldValue;
					{
						if (!serializationContext.Result.Failed)
						{
							// A null or empty value writes no attribute; on read the property then
							// keeps its default.
							if (!String.IsNullOrEmpty(value))
							{
								writer.WriteAttributeString("fieldValue", value);
							}
						}
					}
				}
				// </property>
			}
			
		}
		/// <summary>
		/// Returns the name of the element fully qualified with the model namespaces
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
			DataField dataField = element as DataField;
			string elementName = dataField.Name;

			// Check if we have a containing element. If so, serialize it.
			string containingElement = null;
			// A field inside a form is named through the form's qualified name; for a form
			// qualified as /Order the field Total becomes /Order/Total.
			ModelElement container = dataField.UIProcessForm;
			if (container != null)
			{
				// This will check if the containing element is an ElementGroup and handle it.
				DomainClassXmlSerializer serializer = directory.GetSerializer(container.GetDomainClass().Id);
				containingElement = serializer.CalculateQualifiedName(directory, container);
			}

			// We should have a name and the parent qualification at this point.
			if (String.IsNullOrEmpty(containingElement))
			{
				// With no containing form, or one whose name comes back empty, the field is rooted
				// directly, for example /Total.
				return String.Format(CultureInfo.CurrentCulture, @"/{0}", elementName);
			}
			if (SimpleMonikerResolver.IsFullyQualified(containingElement))
			{
				// A container name that is already fully qualified is joined without another
				// leading slash, so no double slash appears.
				return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", containingElement, elementName);
			}
			// A container name that is not fully qualified gets a leading slash, for example Order
			// and Total give /Order/Total.
			return String.Format(CultureInfo.CurrentCulture, @"/{0}/{1}", containingElement, elementName);
		}
		/// <summary>
		/// Returns the name of the containing element fully qualified with the model namespaces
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

			DataField dataField = element as DataField;

			// This method returns the name of the element qualified by its parent element name (See CalculateQualifiedName above).
			ModelElement container = dataField.UIProcessForm;
			if (container != null)
			{
				// This will check if the containing element is an ElementGroup and handle it.
				DomainClassXmlSerializer serializer = directory.GetSerializer(container.GetDomainClass().Id);
				// The qualifier is taken from the containing form, so fields in the same form
				// share one qualifier.
				return serializer.GetMonikerQualifier(directory, container);
			}
			// A field with no containing form has an empty qualifier.
			return string.Empty;
		}
		#endregion // DomainClassXmlSerializer Members
	}
}
#pragma warning restore 1591
