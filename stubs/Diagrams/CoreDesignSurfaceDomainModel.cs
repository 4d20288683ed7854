// Stand-in for the Visual Studio modeling SDK's design-surface domain model (CoreDesignSurfaceDomainModel,
// its presentation relationships and closures in Microsoft.VisualStudio.Modeling.Diagrams), which no package
// registry serves; written from the project's callers. Shapes, connectors and the links between them and
// their subjects are ordinary elements and links of the store, registered here like a DSL's own classes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	[DomainObjectId("2918f7cc-d77c-498d-86dd-d40f0bc6aa27")]
	public class CoreDesignSurfaceDomainModel : DomainModel
	{
		public static readonly Guid DomainModelId = new Guid("2918f7cc-d77c-498d-86dd-d40f0bc6aa27");

		public CoreDesignSurfaceDomainModel(Store store) : base(store, DomainModelId) { }

		protected override Type[] GetGeneratedDomainModelTypes()
		{
			// This stub registers just these twelve classes and relationships. The SDK's
			// CoreDesignSurfaceDomainModel registers many more, such as CompartmentShape,
			// ImageShape and ParentShapeContainsNestedChildShapes.
			return new Type[]
			{
				typeof(PresentationElement),
				typeof(ShapeElement),
				typeof(NodeShape),
				typeof(LinkShape),
				typeof(BinaryLinkShape),
				typeof(Diagram),
				typeof(Compartment),
				typeof(SwimlaneShape),
				typeof(PresentationViewsSubject),
				typeof(ParentShapeHasNestedChildShapes),
				typeof(LinkConnectsFromNode),
				typeof(LinkConnectsToNode),
			};
		}

		protected override DomainMemberInfo[] GetGeneratedDomainProperties()
		{
			// AbsoluteBounds is the only domain property registered in this stub. In the SDK,
			// shapes have more, such as ZOrder and IsExpanded.
			return new DomainMemberInfo[]
			{
				new DomainMemberInfo(typeof(ShapeElement), "AbsoluteBounds", ShapeElement.AbsoluteBoundsDomainPropertyId, typeof(ShapeElement.AbsoluteBoundsPropertyHandler)),
			};
		}

		protected override DomainRolePlayerInfo[] GetGeneratedDomainRoles()
		{
			return new DomainRolePlayerInfo[]
			{
				new DomainRolePlayerInfo(typeof(PresentationViewsSubject), "Subject", PresentationViewsSubject.SubjectDomainRoleId),
				new DomainRolePlayerInfo(typeof(PresentationViewsSubject), "Presentation", PresentationViewsSubject.PresentationDomainRoleId),
				new DomainRolePlayerInfo(typeof(ParentShapeHasNestedChildShapes), "ParentShape", ParentShapeHasNestedChildShapes.ParentShapeDomainRoleId),
				new DomainRolePlayerInfo(typeof(ParentShapeHasNestedChildShapes), "NestedChildShapes", ParentShapeHasNestedChildShapes.NestedChildShapesDomainRoleId),
				new DomainRolePlayerInfo(typeof(LinkConnectsFromNode), "FromShape", LinkConnectsFromNode.FromShapeDomainRoleId),
				new DomainRolePlayerInfo(typeof(LinkConnectsFromNode), "Link", LinkConnectsFromNode.LinkDomainRoleId),
				new DomainRolePlayerInfo(typeof(LinkConnectsToNode), "ToShape", LinkConnectsToNode.ToShapeDomainRoleId),
				new DomainRolePlayerInfo(typeof(LinkConnectsToNode), "Link", LinkConnectsToNode.LinkDomainRoleId),
			};
		}

		public override ElementLink CreateElementLink(Partition partition, Type elementLinkType, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
		{
			if (elementLinkType == typeof(PresentationViewsSubject)) return new PresentationViewsSubject(partition, roleAssignments, propertyAssignments);
			if (elementLinkType == typeof(ParentShapeHasNestedChildShapes)) return new ParentShapeHasNestedChildShapes(partition, roleAssignments, propertyAssignments);
			if (elementLinkType == typeof(LinkConnectsFromNode)) return new LinkConnectsFromNode(partition, roleAssignments, propertyAssignments);
			if (elementLinkType == typeof(LinkConnectsToNode)) return new LinkConnectsToNode(partition, roleAssignments, propertyAssignments);
			return null;
		}

		public override IElementVisitorFilter GetClosureFilter(ClosureType type, ICollection<ModelElement> rootElements)
		{
			return type == ClosureType.DeleteClosure ? (IElementVisitorFilter)new CoreDesignSurfaceDeleteClosure() : new CoreDesignSurfaceCopyClosure();
		}
	}

	/// <summary>A deleted element takes its shapes, a shape its nested shapes, a node shape its connectors.</summary>
	public class CoreDesignSurfaceDeleteClosure : IElementVisitorFilter
	{
		private static readonly HashSet<Guid> rolesReached = new HashSet<Guid>
		{
			PresentationViewsSubject.PresentationDomainRoleId,
			ParentShapeHasNestedChildShapes.NestedChildShapesDomainRoleId,
			LinkConnectsFromNode.LinkDomainRoleId,
			LinkConnectsToNode.LinkDomainRoleId,
		};

		private static readonly HashSet<Guid> rolesLeft = new HashSet<Guid>
		{
			PresentationViewsSubject.SubjectDomainRoleId,
			ParentShapeHasNestedChildShapes.ParentShapeDomainRoleId,
			LinkConnectsFromNode.FromShapeDomainRoleId,
			LinkConnectsToNode.ToShapeDomainRoleId,
		};

		public VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
		{
			return rolesLeft.Contains(sourceRoleInfo.Id) ? VisitorFilterResult.Yes : VisitorFilterResult.DoNotCare;
		}

		public VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
		{
			return rolesReached.Contains(targetDomainRole.Id) ? VisitorFilterResult.Yes : VisitorFilterResult.DoNotCare;
		}
	}

	/// <summary>Copying takes nothing of the design surface along.</summary>
	public class CoreDesignSurfaceCopyClosure : IElementVisitorFilter
	{
		public VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
		{
			return VisitorFilterResult.DoNotCare;
		}

		public VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
		{
			return VisitorFilterResult.DoNotCare;
		}
	}

	/// <summary>Links a model element (the subject) to each shape or diagram that presents it.</summary>
	[DomainObjectId("df2ee3a1-cb85-4c3e-80c0-8a8e8325565c")]
	[DomainRelationship(AllowsDuplicates = false)]
	public sealed class PresentationViewsSubject : ElementLink
	{
		public static readonly new Guid DomainClassId = new Guid("df2ee3a1-cb85-4c3e-80c0-8a8e8325565c");
		public static readonly Guid SubjectDomainRoleId = new Guid("181185e0-f86b-4d6d-a7b4-1edb0769542b");
		public static readonly Guid PresentationDomainRoleId = new Guid("6c72a42c-cc72-4630-a570-90713d3c07a9");

		public PresentationViewsSubject(ModelElement subject, PresentationElement presentation)
			: base(presentation.Partition, new[] { new RoleAssignment(SubjectDomainRoleId, subject), new RoleAssignment(PresentationDomainRoleId, presentation) }, null) { }

		public PresentationViewsSubject(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments) { }

		[DomainObjectId("181185e0-f86b-4d6d-a7b4-1edb0769542b")]
		[DomainRole(DomainRoleOrder.Source, Multiplicity = Multiplicity.ZeroMany, PropertyName = "Presentation")]
		public ModelElement Subject
		{
			get { return DomainRoleInfo.GetRolePlayer(this, SubjectDomainRoleId); }
			set { DomainRoleInfo.SetRolePlayer(this, SubjectDomainRoleId, value); }
		}

		[DomainObjectId("6c72a42c-cc72-4630-a570-90713d3c07a9")]
		[DomainRole(DomainRoleOrder.Target, Multiplicity = Multiplicity.ZeroOne, PropertyName = "Subject")]
		public PresentationElement Presentation
		{
			get { return (PresentationElement)DomainRoleInfo.GetRolePlayer(this, PresentationDomainRoleId); }
			set { DomainRoleInfo.SetRolePlayer(this, PresentationDomainRoleId, value); }
		}

		public static LinkedElementCollection<PresentationElement> GetPresentation(ModelElement element)
		{
			return new LinkedElementCollection<PresentationElement>(element, SubjectDomainRoleId);
		}

		public static ModelElement GetSubject(PresentationElement element)
		{
			return DomainRoleInfo.GetLinkedElement(element, PresentationDomainRoleId);
		}

		public static void SetSubject(PresentationElement element, ModelElement newSubject)
		{
			DomainRoleInfo.SetLinkedElement(element, PresentationDomainRoleId, newSubject);
		}

		public static ReadOnlyCollection<PresentationViewsSubject> GetLinksToPresentation(ModelElement subject)
		{
			return DomainRoleInfo.GetElementLinks<PresentationViewsSubject>(subject, SubjectDomainRoleId);
		}

		public static PresentationViewsSubject GetLinkToSubject(PresentationElement presentation)
		{
			ReadOnlyCollection<PresentationViewsSubject> links = DomainRoleInfo.GetElementLinks<PresentationViewsSubject>(presentation, PresentationDomainRoleId);
			return links.Count > 0 ? links[0] : null;
		}
	}

	/// <summary>Embeds a shape in its parent shape (a diagram's shapes and connectors are its nested children).</summary>
	[DomainObjectId("8510c732-6881-4376-b039-2f68160449eb")]
	[DomainRelationship(IsEmbedding = true)]
	public sealed class ParentShapeHasNestedChildShapes : ElementLink
	{
		public static readonly new Guid DomainClassId = new Guid("8510c732-6881-4376-b039-2f68160449eb");
		public static readonly Guid ParentShapeDomainRoleId = new Guid("9318caf5-4995-4fe7-a314-c9aedc846868");
		public static readonly Guid NestedChildShapesDomainRoleId = new Guid("49474f03-7551-414a-a335-aa0e5dd6c8d4");

		public ParentShapeHasNestedChildShapes(ShapeElement parentShape, ShapeElement nestedChildShape)
			: base(parentShape.Partition, new[] { new RoleAssignment(ParentShapeDomainRoleId, parentShape), new RoleAssignment(NestedChildShapesDomainRoleId, nestedChildShape) }, null) { }

		public ParentShapeHasNestedChildShapes(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments) { }

		[DomainObjectId("9318caf5-4995-4fe7-a314-c9aedc846868")]
		[DomainRole(DomainRoleOrder.Source, Multiplicity = Multiplicity.ZeroMany, PropertyName = "NestedChildShapes")]
		public ShapeElement ParentShape
		{
			get { return (ShapeElement)DomainRoleInfo.GetRolePlayer(this, ParentShapeDomainRoleId); }
			set { DomainRoleInfo.SetRolePlayer(this, ParentShapeDomainRoleId, value); }
		}

		[DomainObjectId("49474f03-7551-414a-a335-aa0e5dd6c8d4")]
		[DomainRole(DomainRoleOrder.Target, Multiplicity = Multiplicity.ZeroOne, PropagatesDelete = true, PropertyName = "ParentShape")]
		public ShapeElement NestedChildShapes
		{
			get { return (ShapeElement)DomainRoleInfo.GetRolePlayer(this, NestedChildShapesDomainRoleId); }
			set { DomainRoleInfo.SetRolePlayer(this, NestedChildShapesDomainRoleId, value); }
		}
	}

	/// <summary>Connects a link shape to the node shape it starts from.</summary>
	[DomainObjectId("68543769-bcfa-4abf-a665-24609983c1fb")]
	[DomainRelationship(AllowsDuplicates = false)]
	public sealed class LinkConnectsFromNode : ElementLink
	{
		public static readonly new Guid DomainClassId = new Guid("68543769-bcfa-4abf-a665-24609983c1fb");
		public static readonly Guid FromShapeDomainRoleId = new Guid("6e0247d0-2a51-4381-b388-15526366ff48");
		public static readonly Guid LinkDomainRoleId = new Guid("413f4011-e020-4b62-b30d-47f73df3dcec");

		public LinkConnectsFromNode(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments) { }

		[DomainObjectId("6e0247d0-2a51-4381-b388-15526366ff48")]
		[DomainRole(DomainRoleOrder.Source, Multiplicity = Multiplicity.ZeroMany, PropertyName = "FromRoleLinkShapes")]
		public NodeShape FromShape
		{
			get { return (NodeShape)DomainRoleInfo.GetRolePlayer(this, FromShapeDomainRoleId); }
			set { DomainRoleInfo.SetRolePlayer(this, FromShapeDomainRoleId, value); }
		}

		[DomainObjectId("413f4011-e020-4b62-b30d-47f73df3dcec")]
		[DomainRole(DomainRoleOrder.Target, Multiplicity = Multiplicity.ZeroOne, PropertyName = "FromShape")]
		public LinkShape Link
		{
			get { return (LinkShape)DomainRoleInfo.GetRolePlayer(this, LinkDomainRoleId); }
			set { DomainRoleInfo.SetRolePlayer(this, LinkDomainRoleId, value); }
		}
	}

	/// <summary>Connects a link shape to the node shape it ends at.</summary>
	[DomainObjectId("353916bd-b2e5-4ec9-b220-ae33e36583a4")]
	[DomainRelationship(AllowsDuplicates = false)]
	public sealed class LinkConnectsToNode : ElementLink
	{
		public static readonly new Guid DomainClassId = new Guid("353916bd-b2e5-4ec9-b220-ae33e36583a4");
		public static readonly Guid ToShapeDomainRoleId = new Guid("13afab48-d004-4bbd-8508-0183a6b33709");
		public static readonly Guid LinkDomainRoleId = new Guid("938947fe-4e07-4ea9-adbc-da2ba0a1f971");

		public LinkConnectsToNode(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments) { }

		[DomainObjectId("13afab48-d004-4bbd-8508-0183a6b33709")]
		[DomainRole(DomainRoleOrder.Source, Multiplicity = Multiplicity.ZeroMany, PropertyName = "ToRoleLinkShapes")]
		public NodeShape ToShape
		{
			get { return (NodeShape)DomainRoleInfo.GetRolePlayer(this, ToShapeDomainRoleId); }
			set { DomainRoleInfo.SetRolePlayer(this, ToShapeDomainRoleId, value); }
		}

		[DomainObjectId("938947fe-4e07-4ea9-adbc-da2ba0a1f971")]
		[DomainRole(DomainRoleOrder.Target, Multiplicity = Multiplicity.ZeroOne, PropertyName = "ToShape")]
		public LinkShape Link
		{
			get { return (LinkShape)DomainRoleInfo.GetRolePlayer(this, LinkDomainRoleId); }
			set { DomainRoleInfo.SetRolePlayer(this, LinkDomainRoleId, value); }
		}
	}
}
