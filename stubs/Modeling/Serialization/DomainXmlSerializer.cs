// Stand-in for the Visual Studio modeling SDK's XML serializer bases and directory (Microsoft.VisualStudio.Modeling),
// which no package registry serves; written from the project's callers. The project's generated-style serializers
// override these members; the bases give the dispatch and the plain behaviour of each member.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Microsoft.VisualStudio.Modeling
{
	public sealed partial class DomainXmlSerializerDirectoryEntry
	{
		public DomainXmlSerializerDirectoryEntry(Guid domainClassId, Type serializerType)
		{
			DomainClassId = domainClassId;
			SerializerType = serializerType;
		}

		public Guid DomainClassId { get; private set; }
		public Type SerializerType { get; private set; }
	}

	/// <summary>A set of serializer entries (one per domain class) that a directory takes in.</summary>
	public abstract partial class DomainXmlSerializationBehavior
	{
		public abstract ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> AllSerializers { get; }
	}

	/// <summary>Maps domain class ids to serializer instances; a later behavior replaces the entries of an earlier one.</summary>
	public partial class DomainXmlSerializerDirectory
	{
		private readonly Dictionary<Guid, DomainClassXmlSerializer> serializers = new Dictionary<Guid, DomainClassXmlSerializer>();

		public void AddBehavior(DomainXmlSerializationBehavior behavior)
		{
			if (behavior == null) throw new ArgumentNullException("behavior");
			foreach (DomainXmlSerializerDirectoryEntry entry in behavior.AllSerializers)
			{
				DomainClassXmlSerializer serializer = (DomainClassXmlSerializer)Activator.CreateInstance(entry.SerializerType);
				serializer.DomainClassId = entry.DomainClassId;
				serializers[entry.DomainClassId] = serializer;
			}
		}

		public DomainClassXmlSerializer GetSerializer(Guid domainClassId)
		{
			DomainClassXmlSerializer serializer;
			serializers.TryGetValue(domainClassId, out serializer);
			return serializer;
		}

		/// <summary>The serializer that writes elements with the given tag (null when none does).</summary>
		internal DomainClassXmlSerializer FindSerializerByXmlTag(string xmlTagName)
		{
			return serializers.Values.FirstOrDefault(s => !string.IsNullOrEmpty(s.XmlTagName) && s.XmlTagName == xmlTagName);
		}

		/// <summary>The serializer that writes monikers with the given tag (null when none does).</summary>
		internal DomainClassXmlSerializer FindSerializerByMonikerTag(string monikerTagName)
		{
			return serializers.Values.FirstOrDefault(s => !string.IsNullOrEmpty(s.MonikerTagName) && s.MonikerTagName == monikerTagName);
		}
	}

	public abstract partial class DomainClassXmlSerializer
	{
		protected DomainClassXmlSerializer() { }

		/// <summary>The domain class this serializer was entered for in its directory.</summary>
		public Guid DomainClassId { get; internal set; }

		public virtual string XmlTagName { get { return string.Empty; } }
		public virtual string MonikerTagName { get { return string.Empty; } }
		public virtual string MonikerAttributeName { get { return string.Empty; } }

		public virtual void ReadRootElement(SerializationContext serializationContext, ModelElement element, XmlReader reader, ISchemaResolver schemaResolver)
		{
			Read(serializationContext, element, reader);
		}

		/// <summary>Reads the element's attributes and child elements and leaves the reader past its end tag.</summary>
		public virtual void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Warning, "Unexpected XML element " + reader.LocalName + ".", reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			SerializationUtilities.Skip(reader);
		}

		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader) { }

		/// <summary>Reads the child elements it knows and leaves the reader on the first one it does not.</summary>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader) { }

		public virtual ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext.Result.Failed || reader.EOF || reader.NodeType != XmlNodeType.Element) return null;
			return reader.LocalName == XmlTagName ? CreateInstance(serializationContext, reader, partition) : null;
		}

		/// <summary>Creates an element of the serializer's class with the id in the Id attribute (a new id when it has none).</summary>
		protected virtual ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idValue = reader.GetAttribute("Id");
			Guid id;
			if (string.IsNullOrEmpty(idValue)) id = Guid.NewGuid();
			else if (!SerializationUtilities.TryGetValue(idValue, out id))
			{
				SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Error, "The Id '" + idValue + "' is not a valid Guid.", reader);
				return null;
			}
			return partition.ElementFactory.CreateElement(DomainClassId, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
		}

		public virtual Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext.Result.Failed || reader.EOF || reader.NodeType != XmlNodeType.Element) return null;
			if (string.IsNullOrEmpty(MonikerTagName) || reader.LocalName != MonikerTagName) return null;
			return CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
		}

		/// <summary>Makes a moniker from the moniker attribute through the relationship's serializer.</summary>
		protected virtual Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string value = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(value))
			{
				SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Error, "The moniker has no " + MonikerAttributeName + " attribute.", reader);
				return null;
			}
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Moniker moniker = relSerializer != null
				? relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, DomainClassId, value, partition.Store)
				: new Moniker(new MonikerKey(value, relDomainClassId, DomainClassId, partition.Store), partition.Store);
			moniker.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}

		public virtual void WriteRootElement(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			Write(serializationContext, element, writer, new RootElementSettings());
		}

		public void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			Write(serializationContext, element, writer, null);
		}

		/// <summary>Writes the element's tag with its Id, its attributes and its child elements.</summary>
		public virtual void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)) writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else writer.WriteStartElement(XmlTagName);
			if (rootElementSettings != null && rootElementSettings.Version != null) writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.InvariantCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed) WriteElements(serializationContext, element, writer);
			writer.WriteEndElement();
		}

		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer) { }

		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer) { }

		/// <summary>Writes a reference to the element: its moniker tag with the reference text the relationship's serializer gives.</summary>
		public virtual void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			string reference = relSerializer != null ? relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element) : CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, reference);
			writer.WriteEndElement();
		}

		public virtual string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			return element.Id.ToString("D", CultureInfo.InvariantCulture);
		}

		public virtual string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			return string.Empty;
		}
	}

	public abstract partial class DomainRelationshipXmlSerializer : DomainClassXmlSerializer
	{
		protected DomainRelationshipXmlSerializer() { }

		public virtual bool SerializesId { get { return true; } }
		public virtual bool UsesFullForm { get { return false; } }

		/// <summary>Creates a link only of a class derived from the serializer's relationship.</summary>
		public virtual ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return null;
		}

		/// <summary>Makes a moniker from reference text; text that is not fully qualified is qualified by the source element.</summary>
		public virtual Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			string qualified = monikerString;
			if (!SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string qualifier = sourceSerializer != null ? sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement) : string.Empty;
				qualified = qualifier + SimpleMonikerResolver.Delimiter + monikerString;
			}
			return new Moniker(new MonikerKey(qualified, DomainClassId, domainClassId, store), store);
		}

		/// <summary>The reference text for the target: its qualified name, without the qualifier it shares with the source.</summary>
		public virtual string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			DomainXmlSerializerDirectory directory = serializationContext.Directory;
			DomainClassXmlSerializer targetSerializer = directory.GetSerializer(targetElement.GetDomainClass().Id);
			string full = targetSerializer.CalculateQualifiedName(directory, targetElement);
			string targetQualifier = targetSerializer.GetMonikerQualifier(directory, targetElement);
			DomainClassXmlSerializer sourceSerializer = sourceElement == null ? null : directory.GetSerializer(sourceElement.GetDomainClass().Id);
			if (!string.IsNullOrEmpty(targetQualifier) && sourceSerializer != null && targetQualifier == sourceSerializer.GetMonikerQualifier(directory, sourceElement))
			{
				string shortName = full.Substring(targetQualifier.Length + 1);
				if (!SimpleMonikerResolver.IsFullyQualified(shortName)) return shortName;
			}
			return full;
		}
	}
}
