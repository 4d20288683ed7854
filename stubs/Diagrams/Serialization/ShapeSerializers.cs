// Stand-in for the Visual Studio modeling SDK's shape, connector and diagram XML serializers
// (Microsoft.VisualStudio.Modeling.Diagrams), which no package registry serves; written from the project's callers.
// They read and write what the shape base classes own: the bounds, the subject (as its serializer's moniker),
// the nested child shapes, and a connector's two end shapes. A shape's format:
//   <someShape Id="..." absoluteBounds="x, y, width, height">
//     <subjectMoniker .../>                       (the subject's serializer writes it)
//     <nestedChildShapes> <childShape .../> ... </nestedChildShapes>
//   </someShape>
// and a connector's:
//   <someConnector Id="..." absoluteBounds="...">
//     [<subjectMoniker .../>]                     (only where the subject's class has monikers)
//     <nodes> <fromShapeMoniker Id="..."/> <toShapeMoniker Id="..."/> </nodes>
//   </someConnector>
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	/// <summary>What every shape serializer reads and writes of ShapeElement: bounds, subject and nested shapes.</summary>
	public abstract class ShapeElementSerializer : DomainClassXmlSerializer
	{
		protected ShapeElementSerializer() { }

		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			ShapeElement shape = (ShapeElement)element;
			string bounds = reader.GetAttribute("absoluteBounds");
			if (bounds == null) return;
			try
			{
				shape.AbsoluteBounds = RectangleD.Parse(bounds);
			}
			catch (FormatException)
			{
				SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Warning, "The bounds '" + bounds + "' of " + reader.LocalName + " are not valid; they were ignored.", reader);
			}
		}

		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			ShapeElement shape = (ShapeElement)element;
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				if (reader.LocalName == "nestedChildShapes")
				{
					ReadNestedChildShapes(serializationContext, shape, reader);
				}
				else if (!ReadSubject(serializationContext, shape, reader) && !ReadOwnElement(serializationContext, shape, reader))
				{
					return;
				}
			}
		}

		/// <summary>Reads an element this kind of shape keeps besides subject and children; false leaves it to the caller.</summary>
		internal virtual bool ReadOwnElement(SerializationContext serializationContext, ShapeElement shape, XmlReader reader)
		{
			return false;
		}

		/// <summary>Reads the subject's moniker when the reader is on one; it is resolved when the load commits.</summary>
		private static bool ReadSubject(SerializationContext serializationContext, ShapeElement shape, XmlReader reader)
		{
			if (PresentationViewsSubject.GetLinkToSubject(shape) != null) return false;
			DomainClassXmlSerializer subjectSerializer = serializationContext.Directory.FindSerializerByMonikerTag(reader.LocalName);
			if (subjectSerializer == null) return false;
			Moniker moniker = subjectSerializer.TryCreateMonikerInstance(serializationContext, reader, shape, PresentationViewsSubject.DomainClassId, shape.Partition);
			if (moniker != null)
			{
				new PresentationViewsSubject(shape.Partition, new[] { new RoleAssignment(PresentationViewsSubject.SubjectDomainRoleId, moniker), new RoleAssignment(PresentationViewsSubject.PresentationDomainRoleId, shape) }, null);
			}
			SerializationUtilities.Skip(reader);
			return true;
		}

		private static void ReadNestedChildShapes(SerializationContext serializationContext, ShapeElement shape, XmlReader reader)
		{
			if (reader.IsEmptyElement)
			{
				SerializationUtilities.Skip(reader);
				return;
			}
			SerializationUtilities.SkipToFirstChild(reader);
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer childSerializer = serializationContext.Directory.FindSerializerByXmlTag(reader.LocalName);
				ShapeElement child = childSerializer == null ? null : childSerializer.TryCreateInstance(serializationContext, reader, shape.Partition) as ShapeElement;
				if (child == null)
				{
					if (!serializationContext.Result.Failed) SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Warning, "Unexpected shape element " + reader.LocalName + " was skipped.", reader);
					SerializationUtilities.Skip(reader);
					continue;
				}
				shape.NestedChildShapes.Add(child);
				serializationContext.Directory.GetSerializer(child.GetDomainClass().Id).Read(serializationContext, child, reader);
			}
			SerializationUtilities.Skip(reader);
		}

		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			RectangleD bounds = ((ShapeElement)element).AbsoluteBounds;
			if (!bounds.IsEmpty) writer.WriteAttributeString("absoluteBounds", bounds.ToString());
		}

		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			ShapeElement shape = (ShapeElement)element;
			WriteSubject(serializationContext, shape, writer);
			if (!serializationContext.Result.Failed) WriteOwnElements(serializationContext, shape, writer);
			List<ShapeElement> children = shape.NestedChildShapes.Where(c => serializationContext.Directory.GetSerializer(c.GetDomainClass().Id) != null).ToList();
			if (serializationContext.Result.Failed || children.Count == 0) return;
			writer.WriteStartElement("nestedChildShapes");
			foreach (ShapeElement child in children)
			{
				if (serializationContext.Result.Failed) break;
				serializationContext.Directory.GetSerializer(child.GetDomainClass().Id).Write(serializationContext, child, writer);
			}
			writer.WriteEndElement();
		}

		internal virtual void WriteOwnElements(SerializationContext serializationContext, ShapeElement shape, XmlWriter writer) { }

		/// <summary>Writes the subject's moniker where the subject's serializer has one.</summary>
		private static void WriteSubject(SerializationContext serializationContext, ShapeElement shape, XmlWriter writer)
		{
			ModelElement subject = shape.Subject;
			if (subject == null) return;
			DomainClassXmlSerializer subjectSerializer = serializationContext.Directory.GetSerializer(subject.GetDomainClass().Id);
			if (subjectSerializer == null || string.IsNullOrEmpty(subjectSerializer.MonikerTagName)) return;
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(PresentationViewsSubject.DomainClassId) as DomainRelationshipXmlSerializer;
			subjectSerializer.WriteMoniker(serializationContext, subject, writer, shape, relSerializer);
		}

		/// <summary>Reads one moniker of a shape for the link shape's end relationship; null when the element is no shape moniker.</summary>
		internal static Moniker ReadShapeMoniker(SerializationContext serializationContext, ShapeElement source, Guid relationshipId, XmlReader reader)
		{
			DomainClassXmlSerializer serializer = serializationContext.Directory.FindSerializerByMonikerTag(reader.LocalName);
			return serializer == null ? null : serializer.TryCreateMonikerInstance(serializationContext, reader, source, relationshipId, source.Partition);
		}
	}

	public abstract class NodeShapeSerializer : ShapeElementSerializer
	{
		protected NodeShapeSerializer() { }
	}

	/// <summary>The diagram is written like a node shape: its bounds, its subject (the model root) and its shapes and connectors.</summary>
	public abstract class DiagramSerializer : NodeShapeSerializer
	{
		protected DiagramSerializer() { }
	}

	/// <summary>A connector keeps its two end shapes as monikers under &lt;nodes&gt;; a subject without moniker is found again from the ends.</summary>
	public abstract class BinaryLinkShapeSerializer : ShapeElementSerializer
	{
		protected BinaryLinkShapeSerializer() { }

		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			BinaryLinkShape connector = (BinaryLinkShape)element;
			connector.Store.AfterMonikerResolution.Add(() => FindSubjectFromEnds(connector));
		}

		internal override bool ReadOwnElement(SerializationContext serializationContext, ShapeElement shape, XmlReader reader)
		{
			if (reader.LocalName != "nodes") return false;
			if (reader.IsEmptyElement)
			{
				SerializationUtilities.Skip(reader);
				return true;
			}
			SerializationUtilities.SkipToFirstChild(reader);
			Guid[] relationships = { LinkConnectsFromNode.DomainClassId, LinkConnectsToNode.DomainClassId };
			Guid[] shapeRoles = { LinkConnectsFromNode.FromShapeDomainRoleId, LinkConnectsToNode.ToShapeDomainRoleId };
			Guid[] linkRoles = { LinkConnectsFromNode.LinkDomainRoleId, LinkConnectsToNode.LinkDomainRoleId };
			int end = 0;
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				Moniker moniker = end < 2 ? ReadShapeMoniker(serializationContext, shape, relationships[end], reader) : null;
				if (moniker != null)
				{
					RoleAssignment[] roles = { new RoleAssignment(shapeRoles[end], moniker), new RoleAssignment(linkRoles[end], shape) };
					if (end == 0) new LinkConnectsFromNode(shape.Partition, roles, null);
					else new LinkConnectsToNode(shape.Partition, roles, null);
					end++;
				}
				else if (!serializationContext.Result.Failed)
				{
					SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Warning, "Unexpected element " + reader.LocalName + " in the connector's nodes was skipped.", reader);
				}
				SerializationUtilities.Skip(reader);
			}
			SerializationUtilities.Skip(reader);
			return true;
		}

		internal override void WriteOwnElements(SerializationContext serializationContext, ShapeElement shape, XmlWriter writer)
		{
			LinkShape connector = (LinkShape)shape;
			if (connector.FromShape == null || connector.ToShape == null) return;
			writer.WriteStartElement("nodes");
			WriteShapeMoniker(serializationContext, connector.FromShape, connector, LinkConnectsFromNode.DomainClassId, writer);
			WriteShapeMoniker(serializationContext, connector.ToShape, connector, LinkConnectsToNode.DomainClassId, writer);
			writer.WriteEndElement();
		}

		private static void WriteShapeMoniker(SerializationContext serializationContext, NodeShape end, LinkShape connector, Guid relationshipId, XmlWriter writer)
		{
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(end.GetDomainClass().Id);
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relationshipId) as DomainRelationshipXmlSerializer;
			serializer.WriteMoniker(serializationContext, end, writer, connector, relSerializer);
		}

		/// <summary>A connector read without subject presents the one link between its end shapes' subjects.</summary>
		private static void FindSubjectFromEnds(BinaryLinkShape connector)
		{
			if (connector.IsDeleted || connector.Subject != null) return;
			NodeShape from = connector.FromShape, to = connector.ToShape;
			ModelElement source = from == null ? null : from.Subject;
			ModelElement target = to == null ? null : to.Subject;
			if (source == null || target == null) return;
			ElementLink link = source.RoleLinks.Values.SelectMany(l => l).Distinct()
				.Where(l => !l.GetDomainRelationship().IsEmbedding && !(l.GetDomainClass().DomainModel is CoreDesignSurfaceDomainModel))
				.FirstOrDefault(l => l.LinkedElements.Count == 2 && l.LinkedElements[0] == source && l.LinkedElements[1] == target
					&& !PresentationViewsSubject.GetLinksToPresentation(l).Any(p => p.Presentation is ShapeElement && ((ShapeElement)p.Presentation).Diagram == connector.Diagram));
			if (link != null) connector.Subject = link;
		}
	}

	/// <summary>Serializers for the design surface's own relationships, which the shape serializers use to make and write references.</summary>
	public sealed class CoreDesignSurfaceSerializationBehavior : DomainXmlSerializationBehavior
	{
		private static CoreDesignSurfaceSerializationBehavior instance;

		private CoreDesignSurfaceSerializationBehavior() { }

		public static CoreDesignSurfaceSerializationBehavior Instance
		{
			get { return instance ?? (instance = new CoreDesignSurfaceSerializationBehavior()); }
		}

		public override ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> AllSerializers
		{
			get
			{
				return new List<DomainXmlSerializerDirectoryEntry>
				{
					new DomainXmlSerializerDirectoryEntry(PresentationViewsSubject.DomainClassId, typeof(DesignSurfaceRelationshipSerializer)),
					new DomainXmlSerializerDirectoryEntry(ParentShapeHasNestedChildShapes.DomainClassId, typeof(DesignSurfaceRelationshipSerializer)),
					new DomainXmlSerializerDirectoryEntry(LinkConnectsFromNode.DomainClassId, typeof(DesignSurfaceRelationshipSerializer)),
					new DomainXmlSerializerDirectoryEntry(LinkConnectsToNode.DomainClassId, typeof(DesignSurfaceRelationshipSerializer)),
				}.AsReadOnly();
			}
		}
	}

	/// <summary>Qualifies and writes references for one design surface relationship (the one it is entered for).</summary>
	internal sealed class DesignSurfaceRelationshipSerializer : DomainRelationshipXmlSerializer
	{
		public override bool SerializesId { get { return false; } }
	}

	/// <summary>Resolves monikers of the design surface's classes by the qualified names their serializers give.</summary>
	public class CoreDesignSurfaceSerializationBehaviorMonikerResolver : SimpleMonikerResolver
	{
		private readonly DomainXmlSerializerDirectory directory;

		public CoreDesignSurfaceSerializationBehaviorMonikerResolver(Store store, DomainXmlSerializerDirectory directory) : base(store)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			this.directory = directory;
		}

		protected override bool CanBeMonikerized(DomainClassInfo domainClassInfo)
		{
			DomainClassXmlSerializer serializer = directory.GetSerializer(domainClassInfo.Id);
			return serializer != null && !string.IsNullOrEmpty(serializer.MonikerTagName);
		}

		protected override string CalculateQualifiedName(ModelElement mel)
		{
			DomainClassXmlSerializer serializer = directory.GetSerializer(mel.GetDomainClass().Id);
			return serializer == null ? string.Empty : serializer.CalculateQualifiedName(directory, mel);
		}
	}
}
