// Stand-in for the Visual Studio modeling SDK's presentation elements, shapes, connectors and diagram
// (Microsoft.VisualStudio.Modeling.Diagrams), which no package registry serves; written from the project's
// callers. Shapes are store elements: a shape presents its subject through PresentationViewsSubject, nests
// in its parent shape through ParentShapeHasNestedChildShapes, and keeps its bounds (in inches) in the
// AbsoluteBounds domain property, so serializers, undo and rollback see them like any other value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public enum BoundsFixupState { Invalid, ViewFixup }

	public interface IShapeIterator
	{
		void OnShape(ShapeElement shape);
	}

	[DomainObjectId("7f114182-29be-4796-8f1e-fee270743c13")]
	public abstract class PresentationElement : ModelElement
	{
		public static readonly new Guid DomainClassId = new Guid("7f114182-29be-4796-8f1e-fee270743c13");

		protected PresentationElement(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }

		/// <summary>The model element this presents (null when none).</summary>
		public ModelElement Subject
		{
			get { return PresentationViewsSubject.GetSubject(this); }
			set { PresentationViewsSubject.SetSubject(this, value); }
		}

		public ModelElement ModelElement
		{
			get { return Subject; }
			set { Subject = value; }
		}

		public virtual void Associate(ModelElement element) { Subject = element; }
	}

	[DomainObjectId("1d4c7c7e-05e9-4e9e-9b69-3b4c98581287")]
	public abstract class ShapeElement : PresentationElement
	{
		public static readonly new Guid DomainClassId = new Guid("1d4c7c7e-05e9-4e9e-9b69-3b4c98581287");
		public static readonly Guid AbsoluteBoundsDomainPropertyId = new Guid("14cb0577-f661-4cc0-a618-f525155cb361");

		private RectangleD absoluteBoundsPropertyStorage = RectangleD.Empty;
		private StyleSet instanceClassStyleSet;
		private IList<ShapeField> instanceShapeFields;
		private IList<Decorator> instanceDecorators;
		private bool initialized;

		protected ShapeElement(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }

		#region Bounds
		/// <summary>Bounds on the diagram, in inches.</summary>
		[DomainObjectId("14cb0577-f661-4cc0-a618-f525155cb361")]
		public RectangleD AbsoluteBounds
		{
			get { return absoluteBoundsPropertyStorage; }
			set { AbsoluteBoundsPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>Bounds relative to the parent shape.</summary>
		public RectangleD Bounds
		{
			get { RectangleD r = AbsoluteBounds; PointD origin = ParentOrigin; r.Offset(-origin.X, -origin.Y); return r; }
			set { PointD origin = ParentOrigin; value.Offset(origin.X, origin.Y); AbsoluteBounds = value; }
		}

		public PointD Location
		{
			get { return Bounds.Location; }
			set { Bounds = new RectangleD(value, Bounds.Size); }
		}

		public SizeD Size
		{
			get { return AbsoluteBounds.Size; }
			set { AbsoluteBounds = new RectangleD(AbsoluteBounds.Location, value); }
		}

		private PointD ParentOrigin
		{
			get { ShapeElement parent = ParentShape; return parent == null || parent is Diagram ? PointD.Empty : parent.AbsoluteBounds.Location; }
		}

		public virtual SizeD DefaultSize { get { return new SizeD(1, 1); } }

		public virtual void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup) { }

		/// <summary>Whether the point (in inches, diagram coordinates) is on this shape.</summary>
		public virtual bool HitTest(PointD point) { return AbsoluteBounds.Contains(point); }

		internal sealed class AbsoluteBoundsPropertyHandler : DomainPropertyValueHandler<ShapeElement, RectangleD>
		{
			public static readonly AbsoluteBoundsPropertyHandler Instance = new AbsoluteBoundsPropertyHandler();
			private AbsoluteBoundsPropertyHandler() { }
			public override Guid DomainPropertyId { get { return AbsoluteBoundsDomainPropertyId; } }
			public override RectangleD GetValue(ShapeElement element) { return element.absoluteBoundsPropertyStorage; }

			public override void SetValue(ShapeElement element, RectangleD newValue)
			{
				RectangleD oldValue = element.absoluteBoundsPropertyStorage;
				if (oldValue == newValue) return;
				ValueChanging(element, oldValue, newValue);
				element.absoluteBoundsPropertyStorage = newValue;
				ValueChanged(element, oldValue, newValue);
			}
		}
		#endregion

		#region Nesting
		public ShapeElement ParentShape
		{
			get { return DomainRoleInfo.GetLinkedElement(this, ParentShapeHasNestedChildShapes.NestedChildShapesDomainRoleId) as ShapeElement; }
			set { DomainRoleInfo.SetLinkedElement(this, ParentShapeHasNestedChildShapes.NestedChildShapesDomainRoleId, value); }
		}

		public LinkedElementCollection<ShapeElement> NestedChildShapes
		{
			get { return new LinkedElementCollection<ShapeElement>(this, ParentShapeHasNestedChildShapes.ParentShapeDomainRoleId); }
		}

		/// <summary>The diagram this shape is on (walking up the parent shapes); a diagram's is itself.</summary>
		public Diagram Diagram
		{
			get
			{
				for (ShapeElement shape = this; shape != null; shape = shape.ParentShape)
				{
					Diagram diagram = shape as Diagram;
					if (diagram != null) return diagram;
				}
				return null;
			}
		}

		protected virtual bool ShouldAddShapeForElement(ModelElement element) { return true; }
		protected virtual ShapeElement CreateChildShape(ModelElement element) { return null; }
		protected virtual void OnChildConfiguring(ShapeElement child, bool createdDuringViewFixup) { }
		public virtual bool ShouldAutoPlaceChildShapes { get { return false; } }

		/// <summary>Finds or creates this shape's nested shape for the element; null when none is wanted.</summary>
		internal ShapeElement FixUpChildShape(ModelElement child, bool createdDuringViewFixup)
		{
			ShapeElement existing = NestedChildShapes.FirstOrDefault(s => s.Subject == child);
			if (existing != null) return existing;
			if (!ShouldAddShapeForElement(child)) return null;
			ShapeElement shape = CreateChildShape(child);
			if (shape == null) return null;
			shape.Associate(child);
			NestedChildShapes.Add(shape);
			if (shape is NodeShape && shape.Size.IsEmpty) shape.Size = shape.DefaultSize;
			shape.EnsureInitialized();
			OnChildConfiguring(shape, createdDuringViewFixup);
			if (shape is NodeShape) PlaceChildShape(shape);
			shape.OnBoundsFixup(BoundsFixupState.ViewFixup, 0, createdDuringViewFixup);
			return shape;
		}

		/// <summary>Puts a new child at the location the transaction's drop asked for, or else in the first free grid cell.</summary>
		private void PlaceChildShape(ShapeElement shape)
		{
			Transaction transaction = Store.TransactionManager.CurrentTransaction;
			object drop;
			if (transaction != null && transaction.Context.ContextInfo.TryGetValue(Diagram.DropLocationKey, out drop))
			{
				transaction.Context.ContextInfo.Remove(Diagram.DropLocationKey);
				PointD point = (PointD)drop;
				shape.Location = new PointD(Math.Max(0, point.X - shape.Size.Width / 2), Math.Max(0, point.Y - shape.Size.Height / 2));
				return;
			}
			if (!ShouldAutoPlaceChildShapes || shape.Location != PointD.Empty) return;
			const double margin = 0.5;
			const int columns = 4;
			SizeD size = shape.Size;
			List<RectangleD> taken = NestedChildShapes.OfType<NodeShape>().Where(s => s != shape).Select(s => s.Bounds).ToList();
			for (int cell = 0; ; cell++)
			{
				RectangleD candidate = new RectangleD(margin + (cell % columns) * (size.Width + margin), margin + (cell / columns) * (size.Height + margin), size.Width, size.Height);
				if (!taken.Any(r => r.IntersectsWith(candidate)))
				{
					shape.Bounds = candidate;
					return;
				}
			}
		}

		/// <summary>Detaches the shape from the diagram when its subject is gone.</summary>
		public virtual void OnOrphaned(SerializationResult serializationResult)
		{
			Delete();
		}
		#endregion

		#region Styles, fields and decorators
		protected virtual StyleSet ClassStyleSet
		{
			get { return instanceClassStyleSet ?? (instanceClassStyleSet = CreateClassStyleSet()); }
		}

		public StyleSet StyleSet { get { return ClassStyleSet; } }

		protected StyleSet CreateClassStyleSet()
		{
			StyleSet styleSet = new StyleSet();
			InitializeResources(styleSet);
			return styleSet;
		}

		protected virtual void InitializeResources(StyleSet classStyleSet)
		{
			classStyleSet.OverrideBrush(DiagramBrushes.DiagramBackground, new BrushSettings { Color = System.Drawing.Color.White });
			classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, new BrushSettings { Color = System.Drawing.Color.WhiteSmoke });
			classStyleSet.OverrideBrush(DiagramBrushes.ShapeText, new BrushSettings { Color = System.Drawing.Color.Black });
			classStyleSet.OverridePen(DiagramPens.ShapeOutline, new PenSettings { Color = System.Drawing.Color.DimGray, Width = 1, DashStyle = DashStyle.Solid });
			classStyleSet.OverridePen(DiagramPens.ConnectionLine, new PenSettings { Color = System.Drawing.Color.DimGray, Width = 1, DashStyle = DashStyle.Solid });
		}

		protected virtual void InitializeInstanceResources() { }

		public virtual bool HasBackgroundGradient { get { return false; } }
		public virtual LinearGradientMode BackgroundGradientMode { get { return LinearGradientMode.Horizontal; } }

		public virtual IList<ShapeField> ShapeFields
		{
			get { return instanceShapeFields ?? (instanceShapeFields = CreateShapeFields()); }
		}

		protected IList<ShapeField> CreateShapeFields()
		{
			List<ShapeField> fields = new List<ShapeField>();
			InitializeShapeFields(fields);
			return fields;
		}

		protected virtual void InitializeShapeFields(IList<ShapeField> shapeFields) { }

		public virtual IList<Decorator> Decorators
		{
			get { return instanceDecorators ?? (instanceDecorators = CreateDecorators()); }
		}

		protected IList<Decorator> CreateDecorators()
		{
			List<Decorator> decorators = new List<Decorator>();
			InitializeDecorators(ShapeFields, decorators);
			return decorators;
		}

		protected virtual void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators) { }

		public static ShapeField FindShapeField(IList<ShapeField> shapeFields, string shapeFieldName)
		{
			return shapeFields == null ? null : shapeFields.FirstOrDefault(f => f != null && f.Name == shapeFieldName);
		}

		public static Decorator FindDecorator(IList<Decorator> decorators, string decoratorName)
		{
			return decorators == null ? null : decorators.FirstOrDefault(d => d != null && d.Name == decoratorName);
		}

		/// <summary>Called once when the shape joins a diagram (or is first shown): its diagram first, then
		/// its instance resources and OnInitialize (which builds the class's fields and decorators).</summary>
		internal void EnsureInitialized()
		{
			if (initialized) return;
			initialized = true;
			Diagram diagram = Diagram;
			if (diagram != null && diagram != this) diagram.EnsureInitialized();
			InitializeInstanceResources();
			OnInitialize();
		}

		/// <summary>Builds the shape's fields and decorators (reading them creates them).</summary>
		public virtual void OnInitialize()
		{
			_ = ShapeFields;
			_ = Decorators;
		}
		#endregion
	}

	[DomainObjectId("fbf3c80f-1923-4263-b3b4-ae68bf972868")]
	public abstract class NodeShape : ShapeElement
	{
		public static readonly new Guid DomainClassId = new Guid("fbf3c80f-1923-4263-b3b4-ae68bf972868");

		protected NodeShape(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }

		/// <summary>The connectors that start at this shape.</summary>
		public LinkedElementCollection<LinkShape> FromRoleLinkShapes
		{
			get { return new LinkedElementCollection<LinkShape>(this, LinkConnectsFromNode.FromShapeDomainRoleId); }
		}

		/// <summary>The connectors that end at this shape.</summary>
		public LinkedElementCollection<LinkShape> ToRoleLinkShapes
		{
			get { return new LinkedElementCollection<LinkShape>(this, LinkConnectsToNode.ToShapeDomainRoleId); }
		}
	}

	[DomainObjectId("141eec62-f7a5-4a93-a2a4-cc02cba7091e")]
	public abstract class Compartment : NodeShape
	{
		public static readonly new Guid DomainClassId = new Guid("141eec62-f7a5-4a93-a2a4-cc02cba7091e");
		protected Compartment(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }
	}

	[DomainObjectId("f766f74f-4e9b-4d01-a818-ff9330153229")]
	public abstract class SwimlaneShape : NodeShape
	{
		public static readonly new Guid DomainClassId = new Guid("f766f74f-4e9b-4d01-a818-ff9330153229");
		protected SwimlaneShape(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }
		public virtual bool ForwardDragDropToParent { get { return false; } }
	}

	[DomainObjectId("ceec2dc5-1183-4108-a33f-eadcf2fdfc5f")]
	public abstract class LinkShape : ShapeElement
	{
		public static readonly new Guid DomainClassId = new Guid("ceec2dc5-1183-4108-a33f-eadcf2fdfc5f");

		protected LinkShape(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }

		public NodeShape FromShape
		{
			get { return DomainRoleInfo.GetLinkedElement(this, LinkConnectsFromNode.LinkDomainRoleId) as NodeShape; }
			set { DomainRoleInfo.SetLinkedElement(this, LinkConnectsFromNode.LinkDomainRoleId, value); UpdateBounds(); }
		}

		public NodeShape ToShape
		{
			get { return DomainRoleInfo.GetLinkedElement(this, LinkConnectsToNode.LinkDomainRoleId) as NodeShape; }
			set { DomainRoleInfo.SetLinkedElement(this, LinkConnectsToNode.LinkDomainRoleId, value); UpdateBounds(); }
		}

		public LinkDecorator FromDecorator { get; set; }
		public LinkDecorator ToDecorator { get; set; }

		public void SetDecorators(LinkDecorator fromDecorator, LinkDecorator toDecorator, bool fixedDecorators)
		{
			FromDecorator = fromDecorator;
			ToDecorator = toDecorator;
		}

		/// <summary>Where the line between the two shapes' centres leaves the source shape.</summary>
		public PointD FromEndPoint { get { return EndPoint(FromShape, ToShape); } }

		/// <summary>Where the line between the two shapes' centres enters the target shape.</summary>
		public PointD ToEndPoint { get { return EndPoint(ToShape, FromShape); } }

		private static PointD EndPoint(NodeShape end, NodeShape other)
		{
			if (end == null) return PointD.Empty;
			RectangleD bounds = end.AbsoluteBounds;
			PointD center = bounds.Center;
			if (other == null) return center;
			PointD towards = other.AbsoluteBounds.Center;
			double dx = towards.X - center.X, dy = towards.Y - center.Y;
			if (dx == 0 && dy == 0) return center;
			double tx = dx == 0 ? double.MaxValue : bounds.Width / 2 / Math.Abs(dx);
			double ty = dy == 0 ? double.MaxValue : bounds.Height / 2 / Math.Abs(dy);
			double t = Math.Min(Math.Min(tx, ty), 1);
			return new PointD(center.X + dx * t, center.Y + dy * t);
		}

		private void UpdateBounds()
		{
			if (FromShape == null || ToShape == null) return;
			PointD a = FromEndPoint, b = ToEndPoint;
			AbsoluteBounds = new RectangleD(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(a.X - b.X), Math.Abs(a.Y - b.Y));
		}

		public override bool HitTest(PointD point)
		{
			if (FromShape == null || ToShape == null) return false;
			PointD a = FromEndPoint, b = ToEndPoint;
			double dx = b.X - a.X, dy = b.Y - a.Y, length = dx * dx + dy * dy;
			double t = length == 0 ? 0 : Math.Max(0, Math.Min(1, ((point.X - a.X) * dx + (point.Y - a.Y) * dy) / length));
			double px = a.X + t * dx - point.X, py = a.Y + t * dy - point.Y;
			return Math.Sqrt(px * px + py * py) <= 0.06;
		}
	}

	[DomainObjectId("9780cf23-bed6-4010-a915-a8fc75a0bec1")]
	public abstract class BinaryLinkShape : LinkShape
	{
		public static readonly new Guid DomainClassId = new Guid("9780cf23-bed6-4010-a915-a8fc75a0bec1");

		protected BinaryLinkShape(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }

		public void Connect(NodeShape fromShape, NodeShape toShape)
		{
			FromShape = fromShape;
			ToShape = toShape;
		}
	}

	/// <summary>The root shape: presents the model root (its subject) and holds a shape for each element shown.</summary>
	[DomainObjectId("8d31b795-3c12-427b-93e4-e665ab535366")]
	public abstract class Diagram : NodeShape, IDisposable
	{
		public static readonly new Guid DomainClassId = new Guid("8d31b795-3c12-427b-93e4-e665ab535366");

		/// <summary>Key in a transaction's context under which a drop gives new shapes their location.</summary>
		internal static readonly object DropLocationKey = new object();

		protected Diagram(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments)
		{
			// The diagram's fields come first: building them lets the diagram hook its shapes' decorator maps.
			EnsureInitialized();
		}

		/// <summary>The view showing this diagram, if any.</summary>
		public DiagramView ActiveDiagramView { get; internal set; }

		public virtual ICollection TargetToolboxItemFilterAttributes { get { return new ToolboxItemFilterAttribute[0]; } }

		public virtual void OnViewMouseEnter(DiagramPointEventArgs pointArgs) { }

		/// <summary>Gives the new element a shape under each shape of its parent element.</summary>
		public static ShapeElement FixUpDiagram(ModelElement existingParent, ModelElement newChild)
		{
			if (existingParent == null) throw new ArgumentNullException("existingParent");
			if (newChild == null) throw new ArgumentNullException("newChild");
			ShapeElement result = null;
			foreach (ShapeElement parentShape in PresentationViewsSubject.GetPresentation(existingParent).OfType<ShapeElement>().ToList())
			{
				ShapeElement shape = parentShape.FixUpChildShape(newChild, false);
				if (result == null) result = shape;
			}
			return result;
		}

		/// <summary>The first shape on this diagram that presents the element.</summary>
		public ShapeElement FindShape(ModelElement element)
		{
			return PresentationViewsSubject.GetPresentation(element).OfType<ShapeElement>().FirstOrDefault(s => s.Diagram == this && s != this);
		}

		/// <summary>After loading: initializes the shapes and gives each element under the subject (and each
		/// link between shown elements) a shape where the file had none.</summary>
		public virtual void PostDeserialization(bool successfulDeserialization)
		{
			if (!successfulDeserialization) return;
			ModelElement subject = Subject;
			if (subject != null)
			{
				List<ModelElement> children = subject.GetDomainClass().AllDomainRolesPlayed.Where(r => r.IsEmbedding)
					.SelectMany(r => DomainRoleInfo.GetLinkedElements(subject, r.Id)).ToList();
				foreach (ModelElement child in children) FixUpChildShape(child, true);
				List<ElementLink> links = children.SelectMany(c => c.RoleLinks.Values.SelectMany(l => l)).Distinct()
					.Where(l => !l.GetDomainRelationship().IsEmbedding && !(l.GetDomainClass().DomainModel is CoreDesignSurfaceDomainModel))
					.ToList();
				foreach (ElementLink link in links)
				{
					if (link.LinkedElements.All(e => FindShape(e) != null)) FixUpChildShape(link, true);
				}
			}
			foreach (ShapeElement shape in NestedChildShapes.ToList())
			{
				if (shape is NodeShape && shape.Size.IsEmpty) shape.Size = shape.DefaultSize;
				shape.EnsureInitialized();
				BinaryLinkShape connector = shape as BinaryLinkShape;
				if (connector != null && (connector.FromShape == null || connector.ToShape == null)) OnChildConfiguring(connector, true);
			}
		}

		/// <summary>Calls the iterator for every shape under the diagram, parents before their children.</summary>
		public void IterateShapes(IShapeIterator iterator)
		{
			Iterate(this, iterator);
		}

		private static void Iterate(ShapeElement parent, IShapeIterator iterator)
		{
			foreach (ShapeElement shape in parent.NestedChildShapes.ToList())
			{
				iterator.OnShape(shape);
				Iterate(shape, iterator);
			}
		}

		/// <summary>A shape whose subject is missing or deleted.</summary>
		public virtual bool IsOrphaned(ShapeElement shape)
		{
			ModelElement subject = shape.Subject;
			return subject == null || subject.IsDeleted;
		}

		/// <summary>Finds the topmost shape at the point (connectors over nodes); the diagram when none.</summary>
		public bool DoHitTest(PointD point, DiagramHitTestInfo hitTestInfo)
		{
			List<ShapeElement> shapes = new List<ShapeElement>();
			Collect(this, shapes);
			ShapeElement hit = shapes.OfType<LinkShape>().LastOrDefault(s => s.HitTest(point))
				?? shapes.Where(s => !(s is LinkShape)).LastOrDefault(s => s.HitTest(point));
			if (hitTestInfo != null) hitTestInfo.HitDiagramItem = new DiagramItem(hit ?? this);
			return hit != null;
		}

		private static void Collect(ShapeElement parent, List<ShapeElement> shapes)
		{
			foreach (ShapeElement shape in parent.NestedChildShapes)
			{
				shapes.Add(shape);
				Collect(shape, shapes);
			}
		}

		/// <summary>Whether a toolbox item's prototype can be placed on this diagram (merged into its subject).</summary>
		public bool CanAddElementsFromPrototype(ElementGroupPrototype prototype)
		{
			return Subject != null && Subject.CanMerge(prototype);
		}

		/// <summary>Places a toolbox item's prototype at the point (inches): in one transaction the prototype's
		/// elements are merged into the diagram's subject and unnamed ones get a unique name; the diagram's
		/// rules then give them shapes, the first centred on the point. Returns the new root elements.</summary>
		public IList<ModelElement> AddElementsFromPrototype(ElementGroupPrototype prototype, PointD position)
		{
			if (prototype == null) throw new ArgumentNullException("prototype");
			ModelElement subject = Subject;
			if (subject == null) throw new InvalidOperationException("The diagram has no subject to add elements to.");
			using (Transaction transaction = Store.TransactionManager.BeginTransaction("Add elements"))
			{
				transaction.Context.ContextInfo[DropLocationKey] = position;
				IList<ModelElement> added = subject.MergeElementGroupPrototype(prototype);
				foreach (ModelElement element in added)
				{
					if (DomainClassInfo.HasNameProperty(element) && string.IsNullOrEmpty(DomainClassInfo.GetName(element))) DomainClassInfo.SetUniqueName(element);
				}
				transaction.Commit();
				return added;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && ActiveDiagramView != null) ActiveDiagramView.Diagram = null;
		}
	}
}
