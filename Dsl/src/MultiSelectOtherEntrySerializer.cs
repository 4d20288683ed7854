/*
 * Serializes MultiSelectOtherEntry model elements to and from XML, adding the otherSelected and
 * otherValue attributes to what MultiSelectEntrySerializer handles. Read takes the element's
 * attributes first, base class ones before its own, and then loops over child elements through
 * ReadElements. Write mirrors that order: start tag, attributes, child elements, end tag.
 * TryCreateInstance and TryCreateMonikerInstance match an XML tag either to this class or, through
 * two lookup tables kept in fields and built the first time they are needed, to the serializer of
 * a descendant class. Moniker references travel in a "name" attribute and are built and resolved
 * by the relationship serializer, while qualified names are built from the containing
 * UIProcessForm.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
// DSL Tools using statements.
#pragma warning disable 162
namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// Serializer MultiSelectOtherEntrySerializer for DomainClass MultiSelectOtherEntry.
	/// </summary>
	public class MultiSelectOtherEntrySerializer : MultiSelectEntrySerializer
	{
		/// <summary>
		/// Maps element tag names of descendant classes to their domain class info, compared by
		/// current culture; stays null until the first tag that is not this class's own is seen,
		/// then is reused for the life of this serializer.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Same kind of table as derivedClasses but keyed by moniker tag names, filled by its own
		/// builder and consulted only by TryCreateMonikerInstance.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Serializer Overrides

		/// <summary>
		/// MultiSelectOtherEntrySerializer::XmlTagName
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// TryCreateInstance compares this name with reader.LocalName to decide whether an
				// element is the base class or a descendant.
				return "multiSelectOtherEntry";
			}
		}

		/// <summary>
		/// MultiSelectOtherEntrySerializer::MonikerTagName
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Element name that WriteMoniker emits and that TryCreateMonikerInstance matches
				// to choose this class.
				return "multiSelectOtherEntryMoniker";
			}
		}

		/// <summary>
		/// MultiSelectOtherEntrySerializer::MonikerAttributeName
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Attribute holding the reference string; WriteMoniker writes it and
				// CreateMonikerInstance reads it back.
				return "name";
			}
		}

		/// <summary>
		/// MultiSelectOtherEntrySerializer::Read(...)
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

			// Attributes are read while the reader still sits on the start tag, since GetAttribute
			// only sees the current element.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// A self-closing element has no children, so the child loop is skipped and only the
			// final Skip runs.
			if (!serializationContext.Result.Failed &&
				!reader.IsEmptyElement)
			{
				// Skip past the <multiSelectOtherEntry ....> element
				SerializationUtilities.SkipToFirstChild(reader);

				// Now Read from the reader while there are still unprocessed elements. Each iteration should
				// begin with XmlReader pointing at the start of an element, and should leave the reader pointing
				// to the end of that element.
				while (!serializationContext.Result.Failed &&
					!reader.EOF &&
					reader.NodeType == XmlNodeType.Element)
				{
					// ReadElements consumes the children it recognizes; if the reader still points
					// at an element afterwards, that child was not recognized, so it is reported
					// and skipped to move the reader forward and keep the loop going.
					ReadElements(serializationContext, element, reader);

					// On exiting ReadElements, the Xml reader should be at EOF, or pointing to the element
					// after the one we just passed. Check for error conditions
					if (!serializationContext.Result.Failed &&
						!reader.EOF &&
						reader.NodeType == XmlNodeType.Element)
					{
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Runs even after a failure, moving the reader past this element's end tag, or past
			// the empty element, so the caller continues at the next node.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// MultiSelectOtherEntrySerializer::ReadPropertiesFromAttributes(...)
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Inherited attributes come first; every later step checks Result.Failed, so once any
			// step fails no further properties are assigned.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			MultiSelectOtherEntry instance = element as MultiSelectOtherEntry;

			// Read the OtherSelected property from the XML attribute 'otherSelected'
			if (!serializationContext.Result.Failed)
			{
				string propertyString = reader.GetAttribute("otherSelected");
				// A missing attribute leaves the property at whatever value the new instance
				// already has.
				if (propertyString != null)
				{
					bool propertyValue;
					// The attribute text is unescaped before conversion; text that cannot be
					// converted to Boolean is reported with IgnoredPropertyValue, the property is
					// left unchanged and reading carries on.
					if (SerializationUtilities.TryGetValue<Boolean>(SerializationUtilities.UnescapeXmlString(propertyString), out propertyValue))
					{
						instance.OtherSelected = propertyValue;
					}
					else
					{
						// Cannot set the property value as it's invalid.
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext,
							reader, "otherSelected", typeof(Boolean), propertyString);
					}
				}
			}

			// Read the OtherValue property from the XML attribute 'otherValue'
			if (!serializationContext.Result.Failed)
			{
				string propertyString = reader.GetAttribute("otherValue");
				if (propertyString != null)
				{
					string propertyValue;
					// Conversion to string goes through the same helper as the Boolean case, with
					// the same reporting path if it fails.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(propertyString), out propertyValue))
					{
						instance.OtherValue = propertyValue;
					}
					else
					{
						// Cannot set the property value as it's invalid.
						UIProcessDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext,
							reader, "otherValue", typeof(string), propertyString);
					}
				}
			}
		}

		/// <summary>
		/// MultiSelectOtherEntrySerializer::TryCreateInstance(...)
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Returns null, rather than throwing, when the context has failed, the reader is not
			// on an element or the tag matches no known class.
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

			ModelElement modelElement = null;

			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				// Identify if this is a base or derived element.
				string localName = reader.LocalName;

				// Base
				if (String.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// An exact tag match creates a plain MultiSelectOtherEntry.
					modelElement = CreateInstance(serializationContext, reader, partition);
				}

				// Derived
				else
				{
					if (derivedClasses == null)
					{
						// The table is built only on the first derived tag, so documents holding
						// only base elements never build it.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClassInfo = null;

					// see if the xml tag matches any of the known tags for a derived class
					if (derivedClasses.TryGetValue(localName, out derivedClassInfo) &&
						derivedClassInfo != null)
					{
						// The descendant's own serializer creates the element, so a tag registered
						// by a subclass's serializer produces an instance of that subclass.
						MultiSelectOtherEntrySerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as MultiSelectOtherEntrySerializer;
						modelElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return modelElement;
		}

		/// <summary>
		/// MultiSelectOtherEntrySerializer::CreateInstance(...)
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Creates the element in the given partition with no property assignments; Read fills
			// in the properties afterwards.
			return new MultiSelectOtherEntry(partition, new PropertyAssignment[0]);
		}
		#endregion

		#region Derived class handling
		/// <summary>
		/// Fills derivedClasses from every descendant of MultiSelectOtherEntry, indirect ones
		/// included, leaving out abstract classes, classes with no serializer and serializers with
		/// a null or empty tag name.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Create the Dictionary with the appropriate string comparer before we start reading
			// any XML.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// DomainObjectInfo for this class.
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(MultiSelectOtherEntry.DomainClassId);

			ReadOnlyCollection<DomainClassInfo> subclasses = domainClassInfo.AllDescendants;
			if (subclasses != null)
			{
				Type implementationClass;
				DomainClassXmlSerializer serializer;
				string xmlTagName;

				foreach (DomainClassInfo derivedClassInfo in subclasses)
				{
					implementationClass = derivedClassInfo.ImplementationClass;

					// Ignore if abstract. It's okay, because no instance of this class will be found in the XML file.
					if (!implementationClass.IsAbstract)
					{
						serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (serializer != null)
						{
							xmlTagName = serializer.XmlTagName;
							if (!String.IsNullOrEmpty(xmlTagName))
							{
								// Dictionary.Add throws ArgumentException if two descendants'
								// serializers report the same tag name.
								derivedClasses.Add(xmlTagName, derivedClassInfo);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Moniker Serialization

		/// <summary>
		/// MultiSelectOtherEntrySerializer::TryCreateMonikerInstance(...)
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

			Moniker moniker = null;

			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				String localName = reader.LocalName;
				if (String.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// An exact moniker tag match builds the moniker with this class's own
					// CreateMonikerInstance.
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						// Built lazily, like the element table, on the first moniker tag that is
						// not this class's own.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClassInfo = null;

					// see if the xml tag matches any of the known tags for a derived class
					if (derivedClassMonikers.TryGetValue(localName, out derivedClassInfo) &&
						derivedClassInfo != null)
					{
						MultiSelectOtherEntrySerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as MultiSelectOtherEntrySerializer;
						// The descendant's serializer builds the moniker for the matched derived
						// moniker tag.
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// MultiSelectOtherEntrySerializer::CreateMonikerInstance(...)
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// When the attribute is missing or unescapes to an empty string, MissingMoniker is
			// reported and null is returned, so no moniker is created.
			string reference = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (String.IsNullOrEmpty(reference))
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			// moniker serializer of relationship
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			// The relationship serializer turns the reference text into a moniker for this domain
			// class within the partition's store.
			Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, MultiSelectOtherEntry.DomainClassId, reference, partition.Store);
			// The location, plus line and column where the reader provides them, let later
			// messages about this moniker point back to the spot in the XML file.
			moniker.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			// Line information exists only when the reader implements IXmlLineInfo; otherwise Line
			// and Column are not set here.
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}

		#endregion

		#region Derived class handling for monikers

		/// <summary>
		/// Fills derivedClassMonikers much like the element table, but abstract descendants are not
		/// skipped, so their moniker tags get registered too.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Create the Dictionary with the appropriate string comparer before we start reading
			// any XML.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// DomainObjectInfo for this class.
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(MultiSelectOtherEntry.DomainClassId);

			ReadOnlyCollection<DomainClassInfo> subclasses = domainClassInfo.AllDescendants;
			if (subclasses != null)
			{
				DomainClassXmlSerializer serializer;
				string monikerTagName;

				foreach (DomainClassInfo derivedClassInfo in subclasses)
				{
					serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (serializer != null)
					{
						monikerTagName = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerTagName))
						{
							// As in the element table, a duplicate moniker tag name makes Add
							// throw ArgumentException.
							derivedClassMonikers.Add(monikerTagName, derivedClassInfo);
						}
					}
				}
			}
		}

		#endregion

		#region Writing
		/// <summary>
		/// MultiSelectOtherEntrySerializer::WriteMoniker(...)
		/// </summary>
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

			// The relationship serializer produces the reference text that, on reading, it turns
			// back into a moniker, giving an element such as <multiSelectOtherEntryMoniker
			// name="..."/>.
			string reference = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, reference);
			writer.WriteEndElement();
		}

		/// <summary>
		/// MultiSelectOtherEntrySerializer::Write(...)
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

			// The target namespace is used only when settings are passed with a non-empty
			// SchemaTargetNamespace; otherwise the element has no namespace.
			if (rootElementSettings != null &&
				!String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			if (rootElementSettings != null &&
				rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Attributes have to be written before any child content, because XmlWriter cannot add
			// attributes once child elements have started.
			WritePropertiesAsAttributes(serializationContext,element, writer);

			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext,element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// MultiSelectOtherEntrySerializer::WritePropertiesAsAttributes(...)
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			MultiSelectOtherEntry instance = element as MultiSelectOtherEntry;

			// Write OtherSelected as attribute otherSelected
			if (!serializationContext.Result.Failed)
			{
				bool value = instance.OtherSelected;
				// GetString can mark the context as failed, so the result is checked again before
				// the attribute is written.
				string valueString = SerializationUtilities.GetString<Boolean>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("otherSelected", valueString);
				}
			}

			// Write OtherValue as attribute otherValue
			if (!serializationContext.Result.Failed)
			{
				string value = instance.OtherValue;
				// A null or empty otherValue produces no attribute, which reading treats the same
				// as a missing attribute.
				if(!serializationContext.Result.Failed &&
					!String.IsNullOrEmpty(value))
				{
					writer.WriteAttributeString("otherValue", value);
				}
			}

		}
		#endregion

		#region ID and Monikers
		/// <summary>
		/// MultiSelectOtherEntrySerializer::CalculateQualifiedName(...)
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

			MultiSelectOtherEntry instance = element as MultiSelectOtherEntry;

			// The name becomes the last segment of the qualified path.
			string instanceName = instance.Name;
			string qualifier = null;

			// Get the UIProcessForm that contains this instance. Note that this
			// may be any element in the parent link path up to and including the
			// root element.
			ModelElement parent = instance.UIProcessForm;
			// With no containing form, the qualifier stays null and the path starts at the root.
			if (parent != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
				// The form's own serializer computes its qualified name, so the path is built up
				// recursively through the containers.
				qualifier = serializer.CalculateQualifiedName(directory, parent);
			}

			// Examples for an element named Color: with an empty qualifier the result is "/Color";
			// with a fully qualified qualifier q it is "q/Color"; otherwise "/" is added in front
			// to give "/q/Color".
			if (String.IsNullOrEmpty(qualifier))
			{
				return String.Format(CultureInfo.CurrentCulture, "/{0}", instanceName);
			}
			else
			{
				if (SimpleMonikerResolver.IsFullyQualified(qualifier))
				{
					return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, instanceName);
				}
				else
				{
					// the qualifier is not a canonical reference
					return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, instanceName);
				}
			}
		}

		/// <summary>
		/// MultiSelectOtherEntrySerializer::GetMonikerQualifier(...)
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

			MultiSelectOtherEntry instance = element as MultiSelectOtherEntry;

			// Get the UIProcessForm that contains this instance. Note that this
			// may be any element in the parent link path up to and including the
			// root element.
			ModelElement parentContainer = instance.UIProcessForm;
			if (parentContainer != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(parentContainer.GetDomainClass().Id);
				// The qualifier is passed on to the containing form's serializer; with no form the
				// qualifier is an empty string.
				return serializer.GetMonikerQualifier(directory, parentContainer);
			}
			return string.Empty;
		}

		#endregion
	}
}
#pragma warning restore 162
