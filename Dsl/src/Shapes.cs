namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// DataFieldShape NodeShape.
	/// 
	/// This is an auto-generated class.
	/// </summary>
	[DisplayNameResource("SelvoFen.UIProcessDesigner.DataFieldShape.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("35b345e1-ee98-4698-8f84-4df95d37a93c")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.DataFieldShape.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class DataFieldShape : NodeShape
	{
		#region Constructors
		/// <summary>
		/// Creates the Shape.
		/// </summary>
		/// <param name='store'>Store in which to create the shape.</param>
		/// <param name='propertyAssignments'>List of domain properties and values</param>
		public DataFieldShape(global::Microsoft.VisualStudio.Modeling.Store store, params PropertyAssignment[] propertyAssignments) : 
				this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of DataFieldShape for an existing  instance.
		/// </summary>
		/// <param name='partition'> that will contain the newly created shape element.</param>
		/// <param name='propertyAssignments'>List of domain properties and values</param>
		public DataFieldShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params PropertyAssignment[] propertyAssignments) : 
				base(partition,  propertyAssignments)
		{
		}
		#endregion
		#region Domain Class Id
		/// <summary>
		/// DataFieldShape domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x35b345e1, 0xee98, 0x4698, 0x8f, 0x84, 0x4d, 0xf9, 0x5d, 0x37, 0xa9, 0x3c);
		#endregion
		#region Style Set Related
		/// <summary>
		/// Static, so the style set is built once and shared by every DataFieldShape; overrides
		/// made in InitializeResources apply to all of them.
		/// </summary>
		private static StyleSet classStyleSet;
		
		/// <summary>
		/// Represents the StyleSet used by all DataFieldShape instances.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// The check and assignment are not locked; two threads reading this at once may
				// each build a style set, and the last one written wins.
				if ((classStyleSet == null))
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		#endregion
		#region ShapeField Handling
		/// <summary>
		/// Shared by every DataFieldShape; fields are created once per class, not per shape.
		/// </summary>
		private static IList<ShapeField> shapeFields;
		
		public override IList<ShapeField> ShapeFields
		{
			get
			{
				if ((shapeFields == null))
				{
					// The base class fills the list by calling InitializeShapeFields below.
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		#endregion
		#region Decorator Handling
		private static EventHandler decoratorsInitialized;
		
		/// <summary>
		/// Gets called when this class has initialized its decorators.
		/// </summary>
		public static event EventHandler DecoratorsInitialized
		{
			// Synchronized on a static event accessor locks on the type, so concurrent subscribers
			// from different threads cannot lose each other's handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				decoratorsInitialized += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				decoratorsInitialized -= value;
			}
		}
		
		private static IList<Decorator> decorators;
		
		public override IList<Decorator> Decorators
		{
			get
			{
				if ((decorators == null))
				{
					// The list is static, so every DataFieldShape shares the same decorator
					// instances; per-shape state must not be kept on them.
					decorators = CreateDecorators();
					// The handler list is read once here, at creation; later subscriptions do not
					// replay the event.
					if ((decoratorsInitialized != null))
					{
						// Raised only once per class, on the first read of Decorators; handlers
						// subscribed after that point are never called.
						decoratorsInitialized(this, EventArgs.Empty);
					}
				}
				return decorators;
			}
		}
		
		#endregion
		#region Decorator Lookup Helper method
		/// <summary>
		/// Finds the decorator with the specified name. This can be used to get notified
		/// when values local to a decorator change.
		/// </summary>
		/// <param name="decoratorName">The name of the decorator.</param>
		/// <returns>The decorator or null if it cannot be found.</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindDataFieldShapeDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, even when the name is valid,
			// so callers must handle null before any shape exists.
			if ((decorators != null))
			{
				return ShapeElement.FindDecorator(decorators, decoratorName);
			}
			return null;
		}
		#endregion
		#region Shape Lifecycle
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Reading Decorators here may create the shared list and raise DecoratorsInitialized
			// on the first shape initialized.
			foreach (Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion
		#region Default Size
		public override SizeD DefaultSize
		{
			get
			{
				// Width 1.5 by height 1.0 in diagram units, so a new shape is half again as wide
				// as it is tall.
				return new SizeD(1.5, 1.0);
			}
		}
		#endregion
		#region Visual Attributes
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			// The base resources are set first so that this override of the background brush
			// replaces the default, not the reverse.
			base.InitializeResources(classStyleSet);
			BrushSettings defaultBackground = new BrushSettings();
			defaultBackground.Color = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.LightBlue);
			classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, defaultBackground);
		}
		
		/// <summary>
		/// Require gradient backwards compatibility.
		/// </summary>
		public override bool HasBackgroundGradient
		{
			get
			{
				// Returning true makes the background paint as a gradient starting from the light
				// blue brush set in InitializeResources.
				return true;
			}
		}
		
		/// <summary>
		/// Gets the gradient mode of the shape.
		/// </summary>
		public override System.Drawing.Drawing2D.LinearGradientMode BackgroundGradientMode
		{
			get
			{
				return System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			}
		}

		#endregion
		#region ShapeField Initialization
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			// Icon
			ImageField icon = new ImageField("Icon");
			// The image is read from the domain model's resources under this key; the icon field
			// is built even if the resource is missing.
			icon.DefaultImage = ImageHelper.GetImage(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetObject("DataFieldShapeIconDefaultImage"));
			shapeFields.Add(icon);
			// NameDecorator
			TextField nameDecorator = new TextField("NameDecorator");
			nameDecorator.DefaultText = global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetString("DataFieldShapeNameDecoratorDefaultText");
			// Focusable lets the name label take keyboard focus for in-place editing.
			nameDecorator.DefaultFocusable = true;
			nameDecorator.DefaultAutoSize = true;
			// With auto-size on, these minimums keep the label at least one line high and one
			// character wide when the text is empty.
			nameDecorator.AnchoringBehavior.MinimumHeightInLines = 1;
			nameDecorator.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// Marked invisible to accessibility tools, so the label is not exposed as a separate
			// accessible object.
			nameDecorator.DefaultAccessibleState = System.Windows.Forms.AccessibleStates.Invisible;
			shapeFields.Add(nameDecorator);
		}
		#endregion
		#region Decorator Initialization
		/// <summary>
		/// Decorators are matched to fields by name, so the names here must equal those given in
		/// InitializeShapeFields.
		/// </summary>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			{
				// Decorator Icon
				ShapeField shapeField0 = ShapeElement.FindShapeField(shapeFields, "Icon");
				// The icon sits at the inner top-left corner with no offset.
				Decorator decorator0 = new ShapeDecorator(shapeField0, ShapeDecoratorPosition.InnerTopLeft, PointD.Empty);
				decorators.Add(decorator0);
			}
			{
				// Decorator NameDecorator
				ShapeField shapeField0 = ShapeElement.FindShapeField(shapeFields, "NameDecorator");
				// The name label is centred on the shape with no offset.
				Decorator decorator0 = new ShapeDecorator(shapeField0, ShapeDecoratorPosition.Center, PointD.Empty);
				decorators.Add(decorator0);
			}
		}
		#endregion
		#region Bounds Fixup
		public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
			// Host shapes are repositioned on the first fixup pass only, so later iterations do
			// not move them again.
			if ((iteration == 0))
			{
				foreach (Decorator decorator in this.Decorators)
				{
					if (decorator.RequiresHost)
					{
						decorator.RepositionHostShape(decorator.GetHostShape(this));
					}
				}
			}
		}

		#endregion
	}
	
	/// <summary>
	/// ConditionalShape NodeShape.
	/// 
	/// This is an auto-generated class.
	/// </summary>
	[DisplayNameResource("SelvoFen.UIProcessDesigner.ConditionalShape.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("f6e5363f-0194-45c5-8b7d-e19766ebba27")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.ConditionalShape.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class ConditionalShape : NodeShape
	{
		#region Constructors
		/// <summary>
		/// Creates the Shape.
		/// </summary>
		/// <param name='store'>Store in which to create the shape.</param>
		/// <param name='propertyAssignments'>List of domain properties and values</param>
		public ConditionalShape(global::Microsoft.VisualStudio.Modeling.Store store, params PropertyAssignment[] propertyAssignments) : 
				this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of ConditionalShape for an existing  instance.
		/// </summary>
		/// <param name='partition'> that will contain the newly created shape element.</param>
		/// <param name='propertyAssignments'>List of domain properties and values</param>
		public ConditionalShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params PropertyAssignment[] propertyAssignments) : 
				base(partition,  propertyAssignments)
		{
		}
		#endregion
		#region Domain Class Id
		/// <summary>
		/// ConditionalShape domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xf6e5363f, 0x0194, 0x45c5, 0x8b, 0x7d, 0xe1, 0x97, 0x66, 0xeb, 0xba, 0x27);
		#endregion
		#region Style Set Related
		/// <summary>
		/// Static, so one style set is shared by every ConditionalShape; overrides in
		/// InitializeResources apply to all of them.
		/// </summary>
		private static StyleSet classStyleSet;
		
		/// <summary>
		/// Represents the StyleSet used by all ConditionalShape instances.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// The check and assignment are not locked; two threads reading this at once may
				// each build a style set, and the last one written wins.
				if ((classStyleSet == null))
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		#endregion
		#region ShapeField Handling
		/// <summary>
		/// Shared by every ConditionalShape; fields are created once per class, not per shape.
		/// </summary>
		private static IList<ShapeField> shapeFields;
		
		public override IList<ShapeField> ShapeFields
		{
			get
			{
				if ((shapeFields == null))
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		#endregion
		#region Decorator Handling
		private static EventHandler decoratorsInitialized;
		
		/// <summary>
		/// Gets called when this class has initialized its decorators.
		/// </summary>
		public static event EventHandler DecoratorsInitialized
		{
			// Synchronized on a static event accessor locks on the type, so concurrent subscribers
			// cannot lose each other's handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				decoratorsInitialized += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				decoratorsInitialized -= value;
			}
		}
		
		private static IList<Decorator> decorators;
		
		public override IList<Decorator> Decorators
		{
			get
			{
				if ((decorators == null))
				{
					// Static list, so all ConditionalShape instances share these decorator
					// objects.
					decorators = CreateDecorators();
					if ((decoratorsInitialized != null))
					{
						// Raised only once per class, on the first read of Decorators; handlers
						// added later are never called.
						decoratorsInitialized(this, EventArgs.Empty);
					}
				}
				return decorators;
			}
		}
		
		#endregion
		#region Decorator Lookup Helper method
		/// <summary>
		/// Finds the decorator with the specified name. This can be used to get notified
		/// when values local to a decorator change.
		/// </summary>
		/// <param name="decoratorName">The name of the decorator.</param>
		/// <returns>The decorator or null if it cannot be found.</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindConditionalShapeDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, even for a valid name.
			if ((decorators != null))
			{
				return ShapeElement.FindDecorator(decorators, decoratorName);
			}
			return null;
		}
		#endregion
		#region Shape Lifecycle
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Reading Decorators here may create the shared list and raise DecoratorsInitialized
			// on the first shape initialized.
			foreach (Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion
		#region Default Size
		public override SizeD DefaultSize
		{
			get
			{
				// Width 1.5 by height 1.0 in diagram units, the same as DataFieldShape.
				return new SizeD(1.5, 1.0);
			}
		}
		#endregion
		#region Visual Attributes
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			// The base resources are set first so this background brush override takes effect.
			base.InitializeResources(classStyleSet);
			BrushSettings defaultBackground = new BrushSettings();
			defaultBackground.Color = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.LightBlue);
			classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, defaultBackground);
		}
		
		/// <summary>
		/// Require gradient backwards compatibility.
		/// </summary>
		public override bool HasBackgroundGradient
		{
			get
			{
				return true;
			}
		}
		
		/// <summary>
		/// Gets the gradient mode of the shape.
		/// </summary>
		public override System.Drawing.Drawing2D.LinearGradientMode BackgroundGradientMode
		{
			get
			{
				return System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			}
		}

		#endregion
		#region ShapeField Initialization
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			// Icon
			ImageField icon = new ImageField("Icon");
			icon.DefaultImage = ImageHelper.GetImage(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetObject("ConditionalShapeIconDefaultImage"));
			shapeFields.Add(icon);
			// NameDecorator
			TextField nameDecorator = new TextField("NameDecorator");
			nameDecorator.DefaultText = global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetString("ConditionalShapeNameDecoratorDefaultText");
			nameDecorator.DefaultFocusable = true;
			nameDecorator.DefaultAutoSize = true;
			// With auto-size on, these minimums keep the label at least one line high and one
			// character wide when the text is empty.
			nameDecorator.AnchoringBehavior.MinimumHeightInLines = 1;
			nameDecorator.AnchoringBehavior.MinimumWidthInCharacters = 1;
			nameDecorator.DefaultAccessibleState = System.Windows.Forms.AccessibleStates.Invisible;
			shapeFields.Add(nameDecorator);
		}
		#endregion
		#region Decorator Initialization
		/// <summary>
		/// Decorators are matched to fields by name, so these names must equal those given in
		/// InitializeShapeFields.
		/// </summary>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			{
				// Decorator Icon
				ShapeField shapeField0 = ShapeElement.FindShapeField(shapeFields, "Icon");
				Decorator decorator0 = new ShapeDecorator(shapeField0, ShapeDecoratorPosition.InnerTopLeft, PointD.Empty);
				decorators.Add(decorator0);
			}
			{
				// Decorator NameDecorator
				ShapeField shapeField0 = ShapeElement.FindShapeField(shapeFields, "NameDecorator");
				Decorator decorator0 = new ShapeDecorator(shapeField0, ShapeDecoratorPosition.Center, PointD.Empty);
				decorators.Add(decorator0);
			}
		}
		#endregion
		#region Bounds Fixup
		public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
			// Host shapes are repositioned on the first fixup pass only.
			if ((iteration == 0))
			{
				foreach (Decorator decorator in this.Decorators)
				{
					if (decorator.RequiresHost)
					{
						decorator.RepositionHostShape(decorator.GetHostShape(this));
					}
				}
			}
		}
		#endregion
	}
}
