#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// GraphicEntryShape is used to represent GraphicEntryShape elements on a diagram. It will
	/// display as a 1.5-by-1.0 inch shape with an icon and text within it, in a
	/// LightBlue color.
	/// </summary>
	[System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.GraphicEntryShape.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.GraphicEntryShape.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("5009eb9b-0ce7-44d7-8edf-afe99380fda5")]
	public class GraphicEntryShape : global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape
	{
		#region Constructor, domain class Id
	
		/// <summary>
		/// GraphicEntryShape domain class id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x5009eb9b, 0xce7, 0x44d7, 0x8e, 0xdf, 0xaf, 0xe9, 0x93, 0x80, 0xfd, 0xa5);
		/// <summary>
		/// Initializes a new instance of <see cref="GraphicEntryShape"/> instance.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created.</param>
		public GraphicEntryShape(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of <see cref="GraphicEntryShape"/> instance.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created.</param>
		public GraphicEntryShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Fields
	
		/// <summary>
		/// These three caches are static, so every GraphicEntryShape on every diagram shares one
		/// style set, one field list and one decorator list. A change made to any of them shows on
		/// all instances of this class, but not on the other two shape classes, which keep their
		/// own statics.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;
		#endregion
		#region Properties
		/// <summary>
		/// Access to the StyleSet containing the resources this shape uses, particularly 
		/// pens and brushes.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// The check and the assignment are not locked. Two threads reaching this at once
				// could each build a style set, and the later assignment would win.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		/// <summary>
		/// Access to a list of all ShapeFields contained within this NodeShape. Note that this
		/// property will return a read-only list, and in order to add or remove ShapeFields
		/// from this list, you will need to create a new list containing the fields you want
		/// to add or remove and pass that in to the base class's InitializeShapeField method
		/// during initialization.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if(shapeFields == null)
				{
					// The list is built once per class and then reused. It has no link to the
					// state of any one shape.
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}
		/// <summary>
		/// The private backing delegate lets the public static event below expose only add and
		/// remove. Outside code can subscribe but can never raise it.
		/// </summary>
		private static event global::System.EventHandler decoratorsInitialized;
		/// <summary>
		/// Notify us when the Decorators property is initialized.
		/// This event is designed to be used in conjunction with the FindGraphicEntryShapeDecorator method. You should subscribe to this event
		/// if you have a dependency on this Shape, but do not control the ShapeDesigner that loads it. Since decorators are initialized
		/// only the first time they are requested, you want to catch the initialization and adjust the decorator at that point.
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized
		{
			add
			{
				decoratorsInitialized += value;
			}
			remove
			{
				decoratorsInitialized -= value;
			}
		}
		/// <summary>
		/// Access to a list of all Decorators contained within this NodeShape. Note that this
		/// property will return a read-only list, and in order to add or remove Decorators
		/// from this list, you will need to create a new list containing the fields you want
		/// to add or remove and pass that in to the base class's InitializeDecorators method
		/// during initialization.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					// The fields are created before the decorator list because
					// InitializeDecorators looks up fields by name.
					decorators = base.CreateDecorators();
					// The event is raised only on the call that builds the list. A handler added
					// after that never runs, so subscribers must attach before the first shape of
					// this class asks for Decorators.
					if (decoratorsInitialized != null)
					{
						// The sender is whichever instance happened to trigger creation first.
						// Handlers should treat it as any GraphicEntryShape, not as a particular
						// one.
						decoratorsInitialized(this, global::System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Find a decorator by name. This is generally used by external subscibers to <see cref="GraphicEntryShape.DecoratorsInitialized"/>
		/// </summary>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindGraphicEntryShapeDecorator(string decoratorName)
		{
			// This returns null until some instance has read Decorators. A caller that runs before
			// the first shape exists gets null even for a valid name.
			if (decorators == null)
			{
				return null;
			}
			return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}
		#endregion
		#region Methods
	
		/// <summary>
		/// Called when the shape is initially added to a diagram. Configures any host
		/// shapes for any required decorators.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Reading Decorators here can be the call that creates the static list and raises
			// DecoratorsInitialized.
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in Decorators)
			{
				// Only decorators that live on a separate host shape need one. The icon and name
				// decorators are positioned inside this shape.
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}

		/// <summary>
		/// Default size of instances of this shape: 1.5-by-1.0 inches.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD DefaultSize
		{
			get
			{
				// The size is 1.5 wide by 1.0 high, in inches as the summary states, so the shape
				// is wider than it is tall.
				return new global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD(1.5, 1.0);
			}
		}

		/// <summary>
		/// Add properties for the shape being defined.
		/// </summary>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			// The base is called first so that its pens and brushes exist before the background
			// brush is replaced below.
			base.InitializeResources(classStyleSet);
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings brushSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			brushSettings.Color = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.LightBlue);
			// Only the background brush is overridden, and the gradient set below draws from this
			// colour.
			classStyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ShapeBackground, brushSettings);


		}
		/// <summary>
		/// Access the HasBackgroundGradient property for the shape
		/// </summary>
		public override global::System.Boolean HasBackgroundGradient
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Access the BackgroundGradientMode property for the shape
		/// </summary>
		public override global::System.Drawing.Drawing2D.LinearGradientMode BackgroundGradientMode
		{
			get
			{
				return global::System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			}
		}
		/// <summary>
		/// Set up any ShapeFields for this shape.
		/// </summary>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			// The name "Icon" must match the FindShapeField lookup in InitializeDecorators. If
			// they differ, the decorator gets a null field.
			global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField icon = new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("Icon");
			// The image comes from the shared domain-model resources under a key specific to this
			// shape class.
			icon.DefaultImage = global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetObject("GraphicEntryShapeIconDefaultImage"));
			shapeFields.Add(icon);
			// The name "NameDecorator" is matched by name in InitializeDecorators, so both strings
			// must change together.
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField nameDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("NameDecorator");
			nameDecorator.DefaultText = global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetString("GraphicEntryShapeNameDecoratorDefaultText");
			// The text field can take focus, which lets users select the name on the shape and
			// edit it.
			nameDecorator.DefaultFocusable = true;
			nameDecorator.DefaultAutoSize = true;
			nameDecorator.AnchoringBehavior.MinimumHeightInLines = 1;
			// The minimums of one line and one character keep the text field from shrinking to
			// nothing when the name is empty.
			nameDecorator.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// The name field is marked invisible to accessibility tools.
			nameDecorator.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			shapeFields.Add(nameDecorator);
		}
		/// <summary>
		/// Set up any decorators for this shape.
		/// </summary>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField iconShapeField = global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "Icon");
			// PointD.Empty places the icon at the top-left corner with no extra offset.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator iconDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(iconShapeField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.InnerTopLeft, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(iconDecorator);
			global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField nameDecoratorShapeField = global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "NameDecorator");
			// The name is centred along the inner bottom edge, below the icon.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator nameDecoratorDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(nameDecoratorShapeField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.InnerBottomCenter, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(nameDecoratorDecorator);
		}

		/// <summary>
		///  Recalculate shape positions when first layout.
		///  Set the sizes of text and compartment when shape's size is recalculated.
		///  Change shape layout as necessary.
		/// </summary>
		/// <param name="fixupState">
		///  On input, what aspects of bounds fixup are happening.
		///  On output, what the shape wants after bounds fixup.
		/// </param>
		/// <param name="iteration">
		///  Which attempt are we at at fixing bounds.
		/// </param>
		/// <param name="createdDuringViewFixup">
		///  Is this shape being created to fix the bounds of a view.
		/// </param>
		public override void OnBoundsFixup(global::Microsoft.VisualStudio.Modeling.Diagrams.BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
			// Hosted decorators are repositioned only on the first fixup pass. Later passes leave
			// them where the first pass put them.
			if (iteration == 0)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in Decorators)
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
	/// SelectEntryShape is used to represent SelectEntryShape elements on a diagram. It will
	/// display as a 1.5-by-1.0 inch shape with an icon and text within it, in a
	/// LightBlue color.
	/// </summary>
	[System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.SelectEntryShape.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.SelectEntryShape.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("94ef9dba-9c2b-4a1b-b240-5afec1fac27c")]
	public class SelectEntryShape : global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape
	{
		#region Constructor, domain class Id
	
		/// <summary>
		/// SelectEntryShape domain class id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x94ef9dba, 0x9c2b, 0x4a1b, 0xb2, 0x40, 0x5a, 0xfe, 0xc1, 0xfa, 0xc2, 0x7c);
		/// <summary>
		/// Initializes a new instance of <see cref="SelectEntryShape"/> instance.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created.</param>
		public SelectEntryShape(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of <see cref="SelectEntryShape"/> instance.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created.</param>
		public SelectEntryShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Fields
	
		/// <summary>
		/// Like the other shape classes, SelectEntryShape keeps its style set, fields and
		/// decorators in statics shared by all of its instances.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;
		#endregion
		#region Properties
		/// <summary>
		/// Access to the StyleSet containing the resources this shape uses, particularly 
		/// pens and brushes.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// This lazy creation has no lock, so a concurrent first access could build the
				// style set twice.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		/// <summary>
		/// Access to a list of all ShapeFields contained within this NodeShape. Note that this
		/// property will return a read-only list, and in order to add or remove ShapeFields
		/// from this list, you will need to create a new list containing the fields you want
		/// to add or remove and pass that in to the base class's InitializeShapeField method
		/// during initialization.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if(shapeFields == null)
				{
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}
		/// <summary>
		/// This is the private backing delegate for DecoratorsInitialized. Outside code can only
		/// subscribe to or unsubscribe from it.
		/// </summary>
		private static event global::System.EventHandler decoratorsInitialized;
		/// <summary>
		/// Notify us when the Decorators property is initialized.
		/// This event is designed to be used in conjunction with the FindSelectEntryShapeDecorator method. You should subscribe to this event
		/// if you have a dependency on this Shape, but do not control the ShapeDesigner that loads it. Since decorators are initialized
		/// only the first time they are requested, you want to catch the initialization and adjust the decorator at that point.
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized
		{
			add
			{
				decoratorsInitialized += value;
			}
			remove
			{
				decoratorsInitialized -= value;
			}
		}
		/// <summary>
		/// Access to a list of all Decorators contained within this NodeShape. Note that this
		/// property will return a read-only list, and in order to add or remove Decorators
		/// from this list, you will need to create a new list containing the fields you want
		/// to add or remove and pass that in to the base class's InitializeDecorators method
		/// during initialization.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					decorators = base.CreateDecorators();
					// The event fires once per class, when the list is first built. Later
					// subscribers are never called.
					if (decoratorsInitialized != null)
					{
						decoratorsInitialized(this, global::System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Find a decorator by name. This is generally used by external subscibers to <see cref="SelectEntryShape.DecoratorsInitialized"/>
		/// </summary>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindSelectEntryShapeDecorator(string decoratorName)
		{
			// This gives null until the decorator list has been built by a first read of
			// Decorators.
			if (decorators == null)
			{
				return null;
			}
			return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}
		#endregion
		#region Methods
	
		/// <summary>
		/// Called when the shape is initially added to a diagram. Configures any host
		/// shapes for any required decorators.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in Decorators)
			{
				if (decorator.RequiresHost)
				{
					// The host shape is configured once, when the shape is first added to a
					// diagram.
					decorator.ConfigureHostShape(this);
				}
			}
		}

		/// <summary>
		/// Default size of instances of this shape: 1.5-by-1.0 inches.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD DefaultSize
		{
			get
			{
				return new global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD(1.5, 1.0);
			}
		}

		/// <summary>
		/// Add properties for the shape being defined.
		/// </summary>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings brushSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			brushSettings.Color = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.LightBlue);
			classStyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ShapeBackground, brushSettings);


		}
		/// <summary>
		/// Access the HasBackgroundGradient property for the shape
		/// </summary>
		public override global::System.Boolean HasBackgroundGradient
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Access the BackgroundGradientMode property for the shape
		/// </summary>
		public override global::System.Drawing.Drawing2D.LinearGradientMode BackgroundGradientMode
		{
			get
			{
				return global::System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			}
		}
		/// <summary>
		/// Set up any ShapeFields for this shape.
		/// </summary>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			// "Icon" must stay the same as the name used in the FindShapeField lookup for the icon
			// decorator.
			global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField icon = new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("Icon");
			icon.DefaultImage = global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetObject("SelectEntryShapeIconDefaultImage"));
			shapeFields.Add(icon);
			// "NameDecorator" must stay the same as the name used in the lookup in
			// InitializeDecorators.
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField nameDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("NameDecorator");
			nameDecorator.DefaultText = global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetString("SelectEntryShapeNameDecoratorDefaultText");
			nameDecorator.DefaultFocusable = true;
			nameDecorator.DefaultAutoSize = true;
			nameDecorator.AnchoringBehavior.MinimumHeightInLines = 1;
			nameDecorator.AnchoringBehavior.MinimumWidthInCharacters = 1;
			nameDecorator.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			shapeFields.Add(nameDecorator);
		}
		/// <summary>
		/// Set up any decorators for this shape.
		/// </summary>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField iconShapeField = global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "Icon");
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator iconDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(iconShapeField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.InnerTopLeft, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(iconDecorator);
			global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField nameDecoratorShapeField = global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "NameDecorator");
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator nameDecoratorDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(nameDecoratorShapeField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.InnerBottomCenter, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(nameDecoratorDecorator);
		}

		/// <summary>
		///  Recalculate shape positions when first layout.
		///  Set the sizes of text and compartment when shape's size is recalculated.
		///  Change shape layout as necessary.
		/// </summary>
		/// <param name="fixupState">
		///  On input, what aspects of bounds fixup are happening.
		///  On output, what the shape wants after bounds fixup.
		/// </param>
		/// <param name="iteration">
		///  Which attempt are we at at fixing bounds.
		/// </param>
		/// <param name="createdDuringViewFixup">
		///  Is this shape being created to fix the bounds of a view.
		/// </param>
		public override void OnBoundsFixup(global::Microsoft.VisualStudio.Modeling.Diagrams.BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
			// Repositioning happens on pass zero only.
			if (iteration == 0)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in Decorators)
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
	/// NumberEntryShape is used to represent NumberEntryShape elements on a diagram. It will
	/// display as a 1.5-by-1.0 inch shape with an icon and text within it, in a
	/// LightBlue color.
	/// </summary>
	[System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NumberEntryShape.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NumberEntryShape.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("b4e35412-db43-4b96-96e0-31490a53c74a")]
	public class NumberEntryShape : global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape
	{
		#region Constructor, domain class Id
	
		/// <summary>
		/// NumberEntryShape domain class id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xb4e35412, 0xdb43, 0x4b96, 0x96, 0xe0, 0x31, 0x49, 0xa, 0x53, 0xc7, 0x4a);
		/// <summary>
		/// Initializes a new instance of <see cref="NumberEntryShape"/> instance.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created.</param>
		public NumberEntryShape(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of <see cref="NumberEntryShape"/> instance.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created.</param>
		public NumberEntryShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Fields
	
		/// <summary>
		/// NumberEntryShape also shares its style set, fields and decorators across all of its
		/// instances through these statics.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;
		#endregion
		#region Properties
		/// <summary>
		/// Access to the StyleSet containing the resources this shape uses, particularly 
		/// pens and brushes.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// The style set is built on first use without a lock.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		/// <summary>
		/// Access to a list of all ShapeFields contained within this NodeShape. Note that this
		/// property will return a read-only list, and in order to add or remove ShapeFields
		/// from this list, you will need to create a new list containing the fields you want
		/// to add or remove and pass that in to the base class's InitializeShapeField method
		/// during initialization.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if(shapeFields == null)
				{
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}
		/// <summary>
		/// This is the private backing delegate for the public static event DecoratorsInitialized.
		/// </summary>
		private static event global::System.EventHandler decoratorsInitialized;
		/// <summary>
		/// Notify us when the Decorators property is initialized.
		/// This event is designed to be used in conjunction with the FindNumberEntryShapeDecorator method. You should subscribe to this event
		/// if you have a dependency on this Shape, but do not control the ShapeDesigner that loads it. Since decorators are initialized
		/// only the first time they are requested, you want to catch the initialization and adjust the decorator at that point.
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized
		{
			add
			{
				decoratorsInitialized += value;
			}
			remove
			{
				decoratorsInitialized -= value;
			}
		}
		/// <summary>
		/// Access to a list of all Decorators contained within this NodeShape. Note that this
		/// property will return a read-only list, and in order to add or remove Decorators
		/// from this list, you will need to create a new list containing the fields you want
		/// to add or remove and pass that in to the base class's InitializeDecorators method
		/// during initialization.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					decorators = base.CreateDecorators();
					// The event is raised only when the decorator list is created, so handlers
					// must be attached before the first shape uses it.
					if (decoratorsInitialized != null)
					{
						decoratorsInitialized(this, global::System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Find a decorator by name. This is generally used by external subscibers to <see cref="NumberEntryShape.DecoratorsInitialized"/>
		/// </summary>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindNumberEntryShapeDecorator(string decoratorName)
		{
			// Before any NumberEntryShape has built its decorators, every lookup returns null.
			if (decorators == null)
			{
				return null;
			}
			return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}
		#endregion
		#region Methods
	
		/// <summary>
		/// Called when the shape is initially added to a diagram. Configures any host
		/// shapes for any required decorators.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}

		/// <summary>
		/// Default size of instances of this shape: 1.5-by-1.0 inches.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD DefaultSize
		{
			get
			{
				return new global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD(1.5, 1.0);
			}
		}

		/// <summary>
		/// Add properties for the shape being defined.
		/// </summary>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings brushSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			brushSettings.Color = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.LightBlue);
			classStyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ShapeBackground, brushSettings);


		}
		/// <summary>
		/// Access the HasBackgroundGradient property for the shape
		/// </summary>
		public override global::System.Boolean HasBackgroundGradient
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Access the BackgroundGradientMode property for the shape
		/// </summary>
		public override global::System.Drawing.Drawing2D.LinearGradientMode BackgroundGradientMode
		{
			get
			{
				return global::System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			}
		}
		/// <summary>
		/// Set up any ShapeFields for this shape.
		/// </summary>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			// "Icon" here and in InitializeDecorators must match.
			global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField icon = new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("Icon");
			icon.DefaultImage = global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetObject("NumberEntryShapeIconDefaultImage"));
			shapeFields.Add(icon);
			// "NameDecorator" here and in InitializeDecorators must match.
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField nameDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("NameDecorator");
			nameDecorator.DefaultText = global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetString("NumberEntryShapeNameDecoratorDefaultText");
			nameDecorator.DefaultFocusable = true;
			nameDecorator.DefaultAutoSize = true;
			nameDecorator.AnchoringBehavior.MinimumHeightInLines = 1;
			nameDecorator.AnchoringBehavior.MinimumWidthInCharacters = 1;
			nameDecorator.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			shapeFields.Add(nameDecorator);
		}
		/// <summary>
		/// Set up any decorators for this shape.
		/// </summary>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField iconShapeField = global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "Icon");
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator iconDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(iconShapeField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.InnerTopLeft, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(iconDecorator);
			global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField nameDecoratorShapeField = global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "NameDecorator");
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator nameDecoratorDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(nameDecoratorShapeField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.InnerBottomCenter, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(nameDecoratorDecorator);
		}

		/// <summary>
		///  Recalculate shape positions when first layout.
		///  Set the sizes of text and compartment when shape's size is recalculated.
		///  Change shape layout as necessary.
		/// </summary>
		/// <param name="fixupState">
		///  On input, what aspects of bounds fixup are happening.
		///  On output, what the shape wants after bounds fixup.
		/// </param>
		/// <param name="iteration">
		///  Which attempt are we at at fixing bounds.
		/// </param>
		/// <param name="createdDuringViewFixup">
		///  Is this shape being created to fix the bounds of a view.
		/// </param>
		public override void OnBoundsFixup(global::Microsoft.VisualStudio.Modeling.Diagrams.BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
			// Hosted decorators are moved only on the first fixup pass.
			if (iteration == 0)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in Decorators)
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
#pragma warning restore 1591
