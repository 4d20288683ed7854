using System;
using System.Diagnostics;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDiagrams = global::Microsoft.VisualStudio.Modeling.Diagrams;
namespace SelvoFen.UIProcessDesigner
{
	#region FormResourceShapeSerializer

	/// <summary>
	/// Serializer FormResourceShapeSerializer for domain class FormResourceShape.
	/// </summary>
	public class FormResourceShapeSerializer : DslDiagrams::NodeShapeSerializer
	{
		/// <summary>
		/// Lookup table of derived classes by XML tag name.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Lookup table of derived classes by moniker tag name.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor

		/// <summary>
		/// FormResourceShapeSerializer Constructor
		/// </summary>
		public FormResourceShapeSerializer()
			: base()
		{
		}

		#endregion // Constructor

		#region Xml Tag Name/Moniker Tag Name/Moniker Attribute Name Properties
		/// <summary>
		/// Overriden. See <see cref="DomainClassXmlSerializer.XmlTagName"/>.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough] get { return @"formResourceShape"; }
		}
		/// <summary>
		/// Overriden. See <see cref="DomainClassXmlSerializer.MonikerTagName"/>.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough] get { return @"formResourceShapeMoniker"; }
		}

		/// <summary>
		/// Overriden. See <see cref="DomainClassXmlSerializer.MonikerAttributeName"/>.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough] get { return @"Id"; }
		}
		#endregion // Xml Tag Name/Moniker Tag Name/Moniker Attribute Name Properties

		#region Read methods

		/// <summary>
		/// Reads the given XmlReader and uses it to set properties and roles on the given ModelElement
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element being read</param>
		/// <param name="reader">Reader positioned at the start of the XML for element</param>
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

			// First handle the contributed properties for this class
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Child elements are read only if attribute reading left the result unfailed.
			bool failed = serializationContext.Result.Failed;

			if (!failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);

				// The loop ends on the first failure, at end of file, or at the first non-element
				// node such as the closing tag.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					// Anything still positioned on an element after ReadElements is unknown to
					// this class; it is reported and skipped so the loop can go on.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Error at the end
						UIProcessDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Runs on every path, including failure, so the reader is always left past this
			// element's end.
			SerializationUtilities.Skip(reader); // Skip past this XML element
		}


		/// <summary>
		/// Overriden. See <see cref="DomainClassXmlSerializer.TryCreateInstance"/>.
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

			bool failed = serializationContext.Result.Failed;
			if (!failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string curName = reader.LocalName;
				// Is it our tag name?
				if (String.Compare(curName, XmlTagName, StringComparison.CurrentCulture) == 0)
					newElement = CreateInstance(serializationContext, reader, partition);
				else
				{
					// The table is built lazily on the first tag that is not our own and then
					// reused for the life of this serializer instance, so later changes to the
					// directory are not picked up.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Find out what class this serialization is for
					DomainClassInfo elementClass;
					// Only exact, non-null entries are used; a tag absent from the table leaves
					// newElement null, so the caller sees no instance rather than an error.
					if (derivedClasses.TryGetValue(curName, out elementClass) && elementClass != null)
					{
						// The cast is unchecked before use, so a derived class must register a
						// serializer that is a FormResourceShapeSerializer or this call throws a
						// null reference.
						FormResourceShapeSerializer serializer = serializationContext.Directory.GetSerializer(elementClass.Id) as FormResourceShapeSerializer;
						newElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return newElement;
		}

		/// <summary>
		/// Called by TryCreateInstance().
		/// Overriden. See <see cref="DomainClassXmlSerializer.CreateInstance"/>.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// GetAttribute returns null when the attribute is absent, which IsNullOrEmpty treats
			// the same as an empty value.
			string idValue = reader.GetAttribute(@"Id");
			Guid id;

			try
			{
				// Create new ID if it is not specified
				if (string.IsNullOrEmpty(idValue))
				{	// Moniker not specified
					// Create a new ID
					id = Guid.NewGuid();

					// The missing identifier is reported but reading continues with the freshly
					// generated id, so the shape still loads.
					UIProcessDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Any Guid format accepted by the Guid constructor is allowed; a malformed
					// value throws FormatException, reported below, and no element is created.
					id = new Guid(idValue);
				}

				return new FormResourceShape(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(Guid), idValue);
			}
			catch (FormatException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(Guid), idValue);
			}
			catch (OverflowException)
			{
				UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(Guid), idValue);
			}

			// Reached only after an invalid id has been reported; callers must handle a null
			// element.
			return null;
		}

		/// <summary>
		/// Called by TryCreateInstance() for the first time to initialize the lookup table.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Using current culture, case-sensitive string comparison when serializing/deserializing element names.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Collect all subclasses and build information for them
			DomainClassInfo thisDomainClass = domainDataDirectory.GetDomainClass(FormResourceShape.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allSubTypes = thisDomainClass.AllDescendants;
			if (allSubTypes != null)
			{
				// For each of the derived classes:
				foreach (DomainClassInfo derivedClass in allSubTypes)
				{
					// Abstract subclasses are left out of this table because no instance of them
					// can be created from XML.
					Type implClass = derivedClass.ImplementationClass;
					// Skip class if it is abstract.
					if (implClass.IsAbstract)
						continue;

					// Skip class if it is not serialized.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer == null)
						continue;

					string serializerXmlTag = serializer.XmlTagName;
					// A duplicate tag name among descendants makes Dictionary.Add throw, so each
					// serialized subclass needs a distinct XmlTagName.
					if (!string.IsNullOrEmpty(serializerXmlTag))
					{
						// Add to known deserializable classes list.
						derivedClasses.Add(serializerXmlTag, derivedClass);
					}
				}
			}
		}

		/// <summary>
		/// Overriden. See <see cref="DomainClassXmlSerializer.TryCreateMonikerInstance"/>.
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

			bool failed = serializationContext.Result.Failed;
			if (!failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string curName = reader.LocalName;
				// Is it our tag name?
				if (String.Compare(curName, MonikerTagName, StringComparison.CurrentCulture) == 0)
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					// Find out what class this serialization is for
					DomainClassInfo elementClass;
					if (derivedClassMonikers.TryGetValue(curName, out elementClass) && elementClass != null)
					{
						FormResourceShapeSerializer serializer = serializationContext.Directory.GetSerializer(elementClass.Id) as FormResourceShapeSerializer;
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Called by TryCreateMonikerInstance().
		/// Overriden. See <see cref="DomainClassXmlSerializer.CreateMonikerInstance"/>.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			//	GetAttribute will return an empty string if the attribute is not found.
			string monikerXmlValue = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (String.IsNullOrEmpty(monikerXmlValue))
			{	// Moniker not specified
				UIProcessDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
			}
			else
			{
				try
				{
					// The GUID serialization needs to match Guid.ToString() and we need to recognize the possibility that it will have different formatting options.
					Guid monikerGuidValue = new Guid(monikerXmlValue);
					// Normalizing to the "D" form makes references match the form Write and
					// CalculateQualifiedName emit, whatever braces or hyphen layout the file used.
					monikerXmlValue = monikerGuidValue.ToString(@"D", CultureInfo.CurrentCulture);
					Moniker moniker;
					// The key pairs the normalized id with the relationship and this domain class,
					// so the reference resolves later against an element of this type.
					moniker = new Moniker(new MonikerKey(monikerXmlValue, relDomainClassId, FormResourceShape.DomainClassId, partition.Store), partition.Store);
					moniker.Location = serializationContext.Location;
					// If the XmlReader is an IXmlLineInfo, set the current line and column in the moniker
					IXmlLineInfo lineReaderCurrent = reader as IXmlLineInfo;
					// Line and column are recorded only when the reader tracks positions, so
					// resolution errors can point into the file.
					if (lineReaderCurrent != null)
					{
						moniker.Line = lineReaderCurrent.LineNumber;
						moniker.Column = lineReaderCurrent.LinePosition;
					}
					return moniker;
				}
				catch (FormatException)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerXmlValue);
				}
				catch (OverflowException)
				{
					UIProcessDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerXmlValue);
				}
			}

			// Returned both when the attribute is missing and when it is not a valid Guid; each
			// case has already been reported.
			return null;
		}

		/// <summary>
		/// Called by TryCreateMonikerInstance() for the first time to initialize the lookup table.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Using current culture, case-sensitive string comparison when serializing/deserializing element names.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Collect all subclasses and build information for them
			DomainClassInfo thisDomainClass = domainDataDirectory.GetDomainClass(FormResourceShape.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allSubTypes = thisDomainClass.AllDescendants;
			if (allSubTypes != null)
			{
				// For each of the derived classes:
				foreach (DomainClassInfo derivedClass in allSubTypes)
				{
					// Skip class if it is not serialized.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer == null)
						continue;

					string serializerXmlTag = serializer.MonikerTagName;
					// Unlike the element table, abstract classes are kept here, since a reference
					// may name any descendant type; duplicate moniker tag names still make Add
					// throw.
					if (!string.IsNullOrEmpty(serializerXmlTag))
					{
						// Add to known deserializable classes list.
						derivedClassMonikers.Add(serializerXmlTag, derivedClass);
					}
				}
			}
		}
		#endregion // Read methods

		#region Write methods

		/// <summary>
		/// Overriden. See <see cref="DomainClassXmlSerializer.WriteMoniker"/>.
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

			// Get the qualified name of the moniker.
			string monikerTargetValue = CalculateQualifiedName(serializationContext.Directory, element);

			// Write the moniker as:
			// <formResourceShapeMoniker Id="monikerValue" />
			writer.WriteStartElement(MonikerTagName);
			// The value is the plain "D"-form id, which CreateMonikerInstance parses back into a
			// Guid.
			writer.WriteAttributeString(MonikerAttributeName, monikerTargetValue);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Overriden. See <see cref="DomainClassXmlSerializer.Write"/>.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">The xml writer.</param>
		/// <param name="rootElementSettings">The root element settings.</param>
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

			// Write opening tag
			if (rootElementSettings != null
				&& !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			if (rootElementSettings != null
				&& rootElementSettings.Version != null)
			{
				// Version.ToString(4) needs all four components to be set, otherwise it throws.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

				// The id is written in "D" form so it round-trips through CreateInstance and
				// matches the moniker values built on read.
				writer.WriteAttributeString(@"Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// Write this class' properties
				WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write any contained/child objects
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}
		#endregion // Write methods

		#region Optional override methods

		#region CalculateQualifiedName methods

		/// <summary>
		/// Overriden. See DomainXmlSerializer.CalculateQualifiedName.
		/// </summary>
		/// <param name="directory">Directory to use to get reference to serializers.</param>
		/// <param name="element">ModelElement object that need to return qualified name for.</param>
		/// <returns>Qualified name string.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException(@"directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}

			// The as-cast yields null for an element of another type, which would then throw here;
			// element must be a FormResourceShape.
			FormResourceShape instance = element as FormResourceShape;
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Overriden. See <see cref="DomainClassXmlSerializer.GetMonikerQualifier"/>.
		/// </summary>
		/// <param name="directory">Directory to use to get reference to serializers.</param>
		/// <param name="element">ModelElement whose qualified name will identify it.</param>
		/// <returns>A string qualifier; the empty string or null can be returned.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException(@"directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}

			// Ids are globally unique Guids, so no qualifier is needed to tell references apart.
			return string.Empty;
		}
		#endregion // CalculateQualifiedName methods

		#endregion // Optional override methods
	}
	#endregion // FormResourceShapeSerializer
}
