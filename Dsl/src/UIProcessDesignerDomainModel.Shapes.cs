using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace SelvoFen.UIProcessDesigner
{
    #region FormResourceShape class
    /// <summary>
    /// ClassDoc for FormResourceShape
    /// </summary>
    /// <remarks>
    /// Element FormResourceShape
    /// Implemented by <see cref="FormResourceShape"/>
    /// </remarks>
    [CLSCompliant(true)]
    [DisplayNameResource("SelvoFen.UIProcessDesigner.FormResourceShape.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
    [DescriptionResource("SelvoFen.UIProcessDesigner.FormResourceShape.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
    [DomainObjectId("8f3933e2-1654-4861-99ec-2e9caeaaacba")]
    public class FormResourceShape : NodeShape
    {
        #region Constructor, domain class Id

        /// <summary>
        /// FormResourceShape domain class id.
        /// </summary>
        public static readonly System.Guid DomainClassId = new System.Guid(0x8f3933e2, 0x1654, 0x4861, 0x99, 0xec, 0x2e, 0x9c, 0xae, 0xaa, 0xac, 0xba);

        /// <summary>
        /// Constructor which accepts a Partition and an optional PropertyAssignment array.
        /// </summary>
        /// <param name="store">The Store in which the element is to be created.</param>
        /// <param name="propertyAssignments">An optional array of property assignments</param>
		
        public FormResourceShape(Store store, params PropertyAssignment[] propertyAssignments) : 
                this((store != null ? store.DefaultPartition : null), propertyAssignments)
		
        {
        }

        /// <summary>
        /// Constructor which accepts a Partition and an optional PropertyAssignment array.
        /// </summary>
        /// <param name="partition">Partition where the element is to be created.</param>
        /// <param name="propertyAssignments">An optional array of property assignments</param>
        public FormResourceShape(Partition partition, params PropertyAssignment[] propertyAssignments)
		 : 
            base(partition, propertyAssignments)
        {
        }

        #endregion

        #region Shape field and decorator accessors

        /// <summary>
        /// Shape class style set data.
        /// </summary>
        private static StyleSet classStyleSet;

		/// <summary>
        /// Shape class style set accessor.
        /// </summary>
        protected override StyleSet ClassStyleSet
        {
            // The style set is cached in a static field, so every FormResourceShape shares one
            // set; it is built on first read and InitializeResources runs only for that first
            // instance.
            get
            {
                // Lazy creation has no lock, so two threads reading at once could each build a
                // set; the last assignment wins and both sets are equivalent.
                if (classStyleSet == null)
                    classStyleSet = this.CreateClassStyleSet();
                return classStyleSet;
            }
        }

        /// <summary>
        /// Static collection of shude fields defined for this shape.
        /// </summary>
        private static IList<ShapeField> shapeFields;

        /// <summary>
        /// Accessor for the shape's list of shape fields.
        /// </summary>
        public override IList<ShapeField> ShapeFields
        {
            // Shape fields are static and shared by all instances of this class, so per-shape
            // state must not be stored on a field object; per-shape values belong in the shape's
            // own properties.
            get
            {
                // CreateShapeFields calls InitializeShapeFields, so the list is filled once, on
                // the first read from any instance.
                if (shapeFields == null)
                    shapeFields = this.CreateShapeFields();
                return shapeFields;
            }
        }

        /// <summary>
        /// Static collection of display of shape decorators.
        /// </summary>
        private static IList<Decorator> decorators;

		/// <summary>
        /// Event which is raised when the Decorators property is initialized.
        /// </summary>
		public static event EventHandler DecoratorsInitialized;

        /// <summary>
        /// Accessor for the shape's list of decorators.
        /// </summary>
        public override IList<Decorator> Decorators
        {
            // Decorators are built from the shape fields, so reading this property also forces
            // ShapeFields to exist first.
            get
            {
                // The static list means DecoratorsInitialized fires at most once per class, from
                // whichever instance reads the property first; handlers attached later never see
                // it.
                if (decorators == null)
                {
                    decorators = this.CreateDecorators();
                    // The event is raised after the list is stored, so a handler that reads
                    // Decorators again gets the same list instead of building another.
                    if (DecoratorsInitialized != null)
                        DecoratorsInitialized(this, EventArgs.Empty);
                }
                return decorators;
            }
        }
		
		/// <summary>
        /// Find a FormResourceShape decorator for a specific name.
        /// </summary>
        /// <param name="decoratorName">Returns a Decorator, or null if the name is incorrect.</param>
        public static Decorator FindFormResourceShapeDecorator(string decoratorName)
        {
            // Before any instance has read Decorators the static list does not exist yet, so a
            // lookup returns null rather than forcing creation without a shape instance.
            if (decorators == null)
            {
                return null;
            }
        
            // A name that matches no decorator also yields null, so callers cannot tell an unknown
            // name from a list not yet built.
            return ShapeElement.FindDecorator(decorators, decoratorName);
        }
		
        /// <summary>
        /// Override to initialize runtime-only host shapes.
        /// </summary>
        public override void OnInitialize()
        {
            // The base initialization runs first so the shape is fully set up before host shapes
            // are attached to it.
            base.OnInitialize();
            // Reading Decorators here also builds the shared list if this is the first instance.
            foreach (Decorator decorator in Decorators)
            {
                // Only decorators that need a separate host shape are configured; the two
                // decorators added by this class are plain ShapeDecorators.
                if (decorator.RequiresHost)
                    decorator.ConfigureHostShape(this);
            }
        }
        #endregion

        #region Default size override
        /// <summary>
        /// Gets the default size of the shape.
        /// </summary>
        public override SizeD DefaultSize
        {
            // Size in world units, 1.5 wide by 1.0 high; the same default is used by all three
            // shapes in this file.
            get { return new SizeD(1.5, 1.0); }
        }
        #endregion

        #region Resource initialization
		
        /// <summary>
        /// Override to initialize custom resources for the shape.
        /// </summary>
        /// <param name="classStyleSet">The statically-shared style set for the shape.</param>
        protected override void InitializeResources(StyleSet classStyleSet)
        {
            #region Initialize shape brushes
            // The base resources are set first so the override below replaces the default
            // background brush instead of being overwritten by it.
            base.InitializeResources(classStyleSet);
            BrushSettings brushSettings;

            // Geometries can have a fill style, an outline style, or both. The fill style determines the brush used to fill
            // the background of the shape. The outline style determines the brush and pen used to draw the outline.
            // The pen used to draw the outline is constructed from the outline style by adding the length of the shape
            // as a CustomCap property value.
            // The Brush and Pen properties of a StyleSet are dynamic, in that the appropriate values are retrieved from
            // the current diagram theme. For the brush and pen styles that depend on the element state, we override the
            // defaults to ensure correct drawing for elements that have not been attached to a diagram.

            // Solid background
            brushSettings = new BrushSettings();
            // LightBlue is the base colour; with HasBackgroundGradient true it is the colour the
            // gradient is built from rather than a flat fill.
            brushSettings.Color = Color.FromKnownColor(KnownColor.LightBlue);
            // The override is written into the shared class style set, so it applies to every
            // FormResourceShape at once.
            classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, brushSettings);
            #endregion
        }
        #endregion
		
		#region Brush properties
        /// <summary>
        /// Override FormResourceShape background brush accessor.
        /// </summary>
        public override bool HasBackgroundGradient
        {
            // Turning the gradient on makes the background drawn with BackgroundGradientMode
            // instead of the solid brush alone.
            get { return true; }
        }
        /// <summary>
        /// FormResourceShape style overrides.
        /// </summary>
        public override LinearGradientMode BackgroundGradientMode
        {
            // Horizontal means the gradient runs left to right across the shape's width.
            get { return LinearGradientMode.Horizontal; }
        }
        #endregion
        #region ShapeField initialization

        /// <summary>
        /// Initializes the collection of the shape's ShapeField instances.
        /// </summary>
        /// <param name="shapeFields">The collection of ShapeField instances to be initialized.</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			// Base fields are added first, so the fields below follow them in the list.
			base.InitializeShapeFields(shapeFields);
			#region NameDecorator
            {
                // The name "NameDecorator" is the key InitializeDecorators looks up; both strings
                // must stay identical or the lookup finds nothing.
                TextField nameDecorator = new TextField("NameDecorator");
                // Text shown until the element's name is set comes from the domain model's
                // resources, so it can be localized.
                nameDecorator.DefaultText = UIProcessDesignerDomainModel.SingletonResourceManager.GetString("FormResourceShapeNameDecoratorDefaultText");
                // Focusable lets the user select the text field, which in-place editing of the
                // name needs.
                nameDecorator.DefaultFocusable = true;
                // Auto-size lets the field grow with the text; the minimums below keep it at least
                // one line high and one character wide when the text is empty.
                nameDecorator.DefaultAutoSize = true;
                nameDecorator.AnchoringBehavior.MinimumHeightInLines = 1.0;
                nameDecorator.AnchoringBehavior.MinimumWidthInCharacters = 1.0;
                // Marked invisible to accessibility tools.
                nameDecorator.DefaultAccessibleState = AccessibleStates.Invisible;

                shapeFields.Add(nameDecorator);
            }
            #endregion
            #region Icon
            {
                // The name "Icon" is the key used by InitializeDecorators to find this field.
                ImageField icon = new ImageField("Icon");
                // The image is read from the resource manager by key; the field has no default
                // image if the key has no resource.
                icon.DefaultImage = ImageHelper.GetImage(UIProcessDesignerDomainModel.SingletonResourceManager.GetObject("FormResourceShapeIconDefaultImage"));

                // Here the name field comes before the icon; the two entry shapes add them in the
                // opposite order.
                shapeFields.Add(icon);
            }
            #endregion
		}
		#endregion
        #region Label stack initialization
        /// <summary>
        /// Initializes the collection of the shape's Decorator instances.
        /// </summary>
        /// <param name="shapeFields">The complete collection of ShapeField instances initialized with the shape.</param>
        /// <param name="decorators">The collection of Decorator instances to be initialized.</param>
        protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
        {
            // Base decorators are added before this shape's own.
            base.InitializeDecorators(shapeFields, decorators);

            #region NameDecorator
            {
                // Uses the complete field list passed in, which already holds the fields from
                // InitializeShapeFields.
                ShapeField nameDecoratorShapeField = ShapeElement.FindShapeField(shapeFields, "NameDecorator");
                    // Centered on the shape with no offset, so the name sits in the middle
                    // whatever the shape's size.
                    Decorator nameDecorator = new ShapeDecorator(nameDecoratorShapeField, ShapeDecoratorPosition.Center, PointD.Empty);
                decorators.Add(nameDecorator);
            }
            #endregion
            #region Icon
            {
                // Must match the "Icon" name given to the image field.
                ShapeField iconShapeField = ShapeElement.FindShapeField(shapeFields, "Icon");
                    // Pinned inside the top-left corner, so it does not overlap the centered name
                    // unless the shape is very small.
                    Decorator icon = new ShapeDecorator(iconShapeField, ShapeDecoratorPosition.InnerTopLeft, PointD.Empty);

                decorators.Add(icon);
            }
            #endregion
        }
        /// <summary>
        /// Invoked when the NodeShape, or any of its associated child shape fields have their bounds changed.
        /// </summary>
        /// <param name="fixupState">The bounds fixup state currently being applied</param>
        /// <param name="iteration">Number of fixups applied as the result of the fixup state.</param>
        /// <param name="createdDuringViewFixup">true if the NodeShape was created while ViewFixingRule was being processed.</param>
        public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
        {
            // The base fixup runs first so the shape's bounds are settled before host shapes are
            // moved to match.
            base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
            // Host shapes are moved only on the first pass of a fixup state, which keeps later
            // passes from repeating the work.
            if (iteration == 0)
            {
                // Ensure that decorators with host shapes stay in sync
                foreach (Decorator decorator in Decorators)
                {
                    if (decorator.RequiresHost)
                    {
                        // Each host shape is looked up for this instance and moved to follow the
                        // shape's new bounds.
                        decorator.RepositionHostShape(decorator.GetHostShape(this));
                    }
                }
            }
        }
        #endregion
    }
    #endregion

    #region TextEntryShape class
    /// <summary>
    /// ClassDoc for TextEntryShape
    /// </summary>
    /// <remarks>
    /// Element TextEntryShape
    /// Implemented by <see cref="TextEntryShape"/>
    /// </remarks>
    [CLSCompliant(true)]
    [DisplayNameResource("SelvoFen.UIProcessDesigner.TextEntryShape.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
    [DescriptionResource("SelvoFen.UIProcessDesigner.TextEntryShape.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
    [DomainObjectId("1579259a-7781-4a37-8610-fbbb53b3d319")]
    public class TextEntryShape : NodeShape
    {
        #region Constructor, domain class Id

        /// <summary>
        /// TextEntryShape domain class id.
        /// </summary>
        public static readonly System.Guid DomainClassId = new System.Guid(0x1579259a, 0x7781, 0x4a37, 0x86, 0x10, 0xfb, 0xbb, 0x53, 0xb3, 0xd3, 0x19);

        /// <summary>
        /// Constructor which accepts a Partition and an optional PropertyAssignment array.
        /// </summary>
        /// <param name="store">The Store in which the element is to be created.</param>
        /// <param name="propertyAssignments">An optional array of property assignments</param>
		
        public TextEntryShape(Store store, params PropertyAssignment[] propertyAssignments) : 
                this((store != null ? store.DefaultPartition : null), propertyAssignments)
		
        {
        }

        /// <summary>
        /// Constructor which accepts a Partition and an optional PropertyAssignment array.
        /// </summary>
        /// <param name="partition">Partition where the element is to be created.</param>
        /// <param name="propertyAssignments">An optional array of property assignments</param>
        public TextEntryShape(Partition partition, params PropertyAssignment[] propertyAssignments)
		 : 
            base(partition, propertyAssignments)
        {
        }

        #endregion

        #region Shape field and decorator accessors

        /// <summary>
        /// Shape class style set data.
        /// </summary>
        private static StyleSet classStyleSet;

		/// <summary>
        /// Shape class style set accessor.
        /// </summary>
        protected override StyleSet ClassStyleSet
        {
            // Cached per class, so every TextEntryShape shares one style set; InitializeResources
            // runs only for the first instance.
            get
            {
                if (classStyleSet == null)
                    classStyleSet = this.CreateClassStyleSet();
                return classStyleSet;
            }
        }

        /// <summary>
        /// Static collection of shude fields defined for this shape.
        /// </summary>
        private static IList<ShapeField> shapeFields;

        /// <summary>
        /// Accessor for the shape's list of shape fields.
        /// </summary>
        public override IList<ShapeField> ShapeFields
        {
            get
            {
                // The list is built once on first read and shared by all instances of this class.
                if (shapeFields == null)
                    shapeFields = this.CreateShapeFields();
                return shapeFields;
            }
        }

        /// <summary>
        /// Static collection of display of shape decorators.
        /// </summary>
        private static IList<Decorator> decorators;

		/// <summary>
        /// Event which is raised when the Decorators property is initialized.
        /// </summary>
		public static event EventHandler DecoratorsInitialized;

        /// <summary>
        /// Accessor for the shape's list of decorators.
        /// </summary>
        public override IList<Decorator> Decorators
        {
            get
            {
                // DecoratorsInitialized fires at most once, from the first instance that reads
                // this property.
                if (decorators == null)
                {
                    decorators = this.CreateDecorators();
                    if (DecoratorsInitialized != null)
                        DecoratorsInitialized(this, EventArgs.Empty);
                }
                return decorators;
            }
        }
		
		/// <summary>
        /// Find a TextEntryShape decorator for a specific name.
        /// </summary>
        /// <param name="decoratorName">Returns a Decorator, or null if the name is incorrect.</param>
        public static Decorator FindTextEntryShapeDecorator(string decoratorName)
        {
            // Returns null until some instance has read Decorators, and also for an unknown name.
            if (decorators == null)
            {
                return null;
            }
        
            return ShapeElement.FindDecorator(decorators, decoratorName);
        }
		
        /// <summary>
        /// Override to initialize runtime-only host shapes.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            // Reading Decorators here also builds the shared list on the first instance.
            foreach (Decorator decorator in Decorators)
            {
                if (decorator.RequiresHost)
                    decorator.ConfigureHostShape(this);
            }
        }
        #endregion

        #region Default size override
        /// <summary>
        /// Gets the default size of the shape.
        /// </summary>
        public override SizeD DefaultSize
        {
            // Same 1.5 by 1.0 default as the other shapes.
            get { return new SizeD(1.5, 1.0); }
        }
        #endregion

        #region Resource initialization
		
        /// <summary>
        /// Override to initialize custom resources for the shape.
        /// </summary>
        /// <param name="classStyleSet">The statically-shared style set for the shape.</param>
        protected override void InitializeResources(StyleSet classStyleSet)
        {
            #region Initialize shape brushes
            // Base resources first, so the LightBlue override below wins.
            base.InitializeResources(classStyleSet);
            BrushSettings brushSettings;

            // Geometries can have a fill style, an outline style, or both. The fill style determines the brush used to fill
            // the background of the shape. The outline style determines the brush and pen used to draw the outline.
            // The pen used to draw the outline is constructed from the outline style by adding the length of the shape
            // as a CustomCap property value.
            // The Brush and Pen properties of a StyleSet are dynamic, in that the appropriate values are retrieved from
            // the current diagram theme. For the brush and pen styles that depend on the element state, we override the
            // defaults to ensure correct drawing for elements that have not been attached to a diagram.

            // Solid background
            brushSettings = new BrushSettings();
            brushSettings.Color = Color.FromKnownColor(KnownColor.LightBlue);
            // Applies to every TextEntryShape, since the style set is shared.
            classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, brushSettings);
            #endregion
        }
        #endregion
		
		#region Brush properties
        /// <summary>
        /// Override TextEntryShape background brush accessor.
        /// </summary>
        public override bool HasBackgroundGradient
        {
            // With the gradient on, LightBlue is drawn as a left-to-right gradient rather than a
            // flat fill.
            get { return true; }
        }
        /// <summary>
        /// TextEntryShape style overrides.
        /// </summary>
        public override LinearGradientMode BackgroundGradientMode
        {
            get { return LinearGradientMode.Horizontal; }
        }
        #endregion
        #region ShapeField initialization

        /// <summary>
        /// Initializes the collection of the shape's ShapeField instances.
        /// </summary>
        /// <param name="shapeFields">The collection of ShapeField instances to be initialized.</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			#region Icon
            {
                // "Icon" must match the name looked up in InitializeDecorators.
                ImageField icon = new ImageField("Icon");
                icon.DefaultImage = ImageHelper.GetImage(UIProcessDesignerDomainModel.SingletonResourceManager.GetObject("TextEntryShapeIconDefaultImage"));

                // The icon is added before the name field in this shape, the reverse of
                // FormResourceShape.
                shapeFields.Add(icon);
            }
            #endregion
            #region NameDecorator
            {
                // "NameDecorator" must match the name looked up in InitializeDecorators.
                TextField nameDecorator = new TextField("NameDecorator");
                nameDecorator.DefaultText = UIProcessDesignerDomainModel.SingletonResourceManager.GetString("TextEntryShapeNameDecoratorDefaultText");
                nameDecorator.DefaultFocusable = true;
                nameDecorator.DefaultAutoSize = true;
                nameDecorator.AnchoringBehavior.MinimumHeightInLines = 1.0;
                // Keeps the auto-sized field at least one character wide when the name is empty.
                nameDecorator.AnchoringBehavior.MinimumWidthInCharacters = 1.0;
                nameDecorator.DefaultAccessibleState = AccessibleStates.Invisible;

                shapeFields.Add(nameDecorator);
            }
            #endregion
		}
		#endregion
        #region Label stack initialization
        /// <summary>
        /// Initializes the collection of the shape's Decorator instances.
        /// </summary>
        /// <param name="shapeFields">The complete collection of ShapeField instances initialized with the shape.</param>
        /// <param name="decorators">The collection of Decorator instances to be initialized.</param>
        protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
        {
            base.InitializeDecorators(shapeFields, decorators);

            #region Icon
            {
                // Finds the icon field added in InitializeShapeFields by its name.
                ShapeField iconShapeField = ShapeElement.FindShapeField(shapeFields, "Icon");
                    Decorator icon = new ShapeDecorator(iconShapeField, ShapeDecoratorPosition.InnerTopLeft, PointD.Empty);

                decorators.Add(icon);
            }
            #endregion
            #region NameDecorator
            {
                ShapeField nameDecoratorShapeField = ShapeElement.FindShapeField(shapeFields, "NameDecorator");
                    // Name centered, icon top-left, matching FormResourceShape's layout.
                    Decorator nameDecorator = new ShapeDecorator(nameDecoratorShapeField, ShapeDecoratorPosition.Center, PointD.Empty);
                decorators.Add(nameDecorator);
            }
            #endregion
        }
        /// <summary>
        /// Invoked when the NodeShape, or any of its associated child shape fields have their bounds changed.
        /// </summary>
        /// <param name="fixupState">The bounds fixup state currently being applied</param>
        /// <param name="iteration">Number of fixups applied as the result of the fixup state.</param>
        /// <param name="createdDuringViewFixup">true if the NodeShape was created while ViewFixingRule was being processed.</param>
        public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
        {
            base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
            // Host shapes are repositioned only on the first pass of each fixup state.
            if (iteration == 0)
            {
                // Ensure that decorators with host shapes stay in sync
                foreach (Decorator decorator in Decorators)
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
    #endregion

    #region DateTimeEntryShape class
    /// <summary>
    /// ClassDoc for DateTimeEntryShape
    /// </summary>
    /// <remarks>
    /// Element DateTimeEntryShape
    /// Implemented by <see cref="DateTimeEntryShape"/>
    /// </remarks>
    [CLSCompliant(true)]
    [DisplayNameResource("SelvoFen.UIProcessDesigner.DateTimeEntryShape.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
    [DescriptionResource("SelvoFen.UIProcessDesigner.DateTimeEntryShape.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
    [DomainObjectId("58e1774b-6831-427c-ba04-63d63d2670ba")]
    public class DateTimeEntryShape : NodeShape
    {
        #region Constructor, domain class Id

        /// <summary>
        /// DateTimeEntryShape domain class id.
        /// </summary>
        public static readonly System.Guid DomainClassId = new System.Guid(0x58e1774b, 0x6831, 0x427c, 0xba, 0x04, 0x63, 0xd6, 0x3d, 0x26, 0x70, 0xba);

        /// <summary>
        /// Constructor which accepts a Partition and an optional PropertyAssignment array.
        /// </summary>
        /// <param name="store">The Store in which the element is to be created.</param>
        /// <param name="propertyAssignments">An optional array of property assignments</param>
		
        public DateTimeEntryShape(Store store, params PropertyAssignment[] propertyAssignments) : 
                this((store != null ? store.DefaultPartition : null), propertyAssignments)
		
        {
        }

        /// <summary>
        /// Constructor which accepts a Partition and an optional PropertyAssignment array.
        /// </summary>
        /// <param name="partition">Partition where the element is to be created.</param>
        /// <param name="propertyAssignments">An optional array of property assignments</param>
        public DateTimeEntryShape(Partition partition, params PropertyAssignment[] propertyAssignments)
		 : 
            base(partition, propertyAssignments)
        {
        }

        #endregion

        #region Shape field and decorator accessors

        /// <summary>
        /// Shape class style set data.
        /// </summary>
        private static StyleSet classStyleSet;

		/// <summary>
        /// Shape class style set accessor.
        /// </summary>
        protected override StyleSet ClassStyleSet
        {
            get
            {
                // Cached per class; InitializeResources runs only for the first
                // DateTimeEntryShape.
                if (classStyleSet == null)
                    classStyleSet = this.CreateClassStyleSet();
                return classStyleSet;
            }
        }

        /// <summary>
        /// Static collection of shude fields defined for this shape.
        /// </summary>
        private static IList<ShapeField> shapeFields;

        /// <summary>
        /// Accessor for the shape's list of shape fields.
        /// </summary>
        public override IList<ShapeField> ShapeFields
        {
            get
            {
                if (shapeFields == null)
                    shapeFields = this.CreateShapeFields();
                return shapeFields;
            }
        }

        /// <summary>
        /// Static collection of display of shape decorators.
        /// </summary>
        private static IList<Decorator> decorators;

		/// <summary>
        /// Event which is raised when the Decorators property is initialized.
        /// </summary>
		public static event EventHandler DecoratorsInitialized;

        /// <summary>
        /// Accessor for the shape's list of decorators.
        /// </summary>
        public override IList<Decorator> Decorators
        {
            get
            {
                // DateTimeEntryShape has its own static list and event, separate from the other
                // two shapes.
                if (decorators == null)
                {
                    decorators = this.CreateDecorators();
                    if (DecoratorsInitialized != null)
                        DecoratorsInitialized(this, EventArgs.Empty);
                }
                return decorators;
            }
        }
		
		/// <summary>
        /// Find a DateTimeEntryShape decorator for a specific name.
        /// </summary>
        /// <param name="decoratorName">Returns a Decorator, or null if the name is incorrect.</param>
        public static Decorator FindDateTimeEntryShapeDecorator(string decoratorName)
        {
            // Returns null until some instance has read Decorators, and also for an unknown name.
            if (decorators == null)
            {
                return null;
            }
        
            return ShapeElement.FindDecorator(decorators, decoratorName);
        }
		
        /// <summary>
        /// Override to initialize runtime-only host shapes.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            foreach (Decorator decorator in Decorators)
            {
                if (decorator.RequiresHost)
                    decorator.ConfigureHostShape(this);
            }
        }
        #endregion

        #region Default size override
        /// <summary>
        /// Gets the default size of the shape.
        /// </summary>
        public override SizeD DefaultSize
        {
            // Same 1.5 by 1.0 default as the other shapes.
            get { return new SizeD(1.5, 1.0); }
        }
        #endregion

        #region Resource initialization
		
        /// <summary>
        /// Override to initialize custom resources for the shape.
        /// </summary>
        /// <param name="classStyleSet">The statically-shared style set for the shape.</param>
        protected override void InitializeResources(StyleSet classStyleSet)
        {
            #region Initialize shape brushes
            base.InitializeResources(classStyleSet);
            BrushSettings brushSettings;

            // Geometries can have a fill style, an outline style, or both. The fill style determines the brush used to fill
            // the background of the shape. The outline style determines the brush and pen used to draw the outline.
            // The pen used to draw the outline is constructed from the outline style by adding the length of the shape
            // as a CustomCap property value.
            // The Brush and Pen properties of a StyleSet are dynamic, in that the appropriate values are retrieved from
            // the current diagram theme. For the brush and pen styles that depend on the element state, we override the
            // defaults to ensure correct drawing for elements that have not been attached to a diagram.

            // Solid background
            brushSettings = new BrushSettings();
            brushSettings.Color = Color.FromKnownColor(KnownColor.LightBlue);
            // Applies to every DateTimeEntryShape, since the style set is shared.
            classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, brushSettings);
            #endregion
        }
        #endregion
		
		#region Brush properties
        /// <summary>
        /// Override DateTimeEntryShape background brush accessor.
        /// </summary>
        public override bool HasBackgroundGradient
        {
            get { return true; }
        }
        /// <summary>
        /// DateTimeEntryShape style overrides.
        /// </summary>
        public override LinearGradientMode BackgroundGradientMode
        {
            get { return LinearGradientMode.Horizontal; }
        }
        #endregion
        #region ShapeField initialization

        /// <summary>
        /// Initializes the collection of the shape's ShapeField instances.
        /// </summary>
        /// <param name="shapeFields">The collection of ShapeField instances to be initialized.</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			#region Icon
            {
                // "Icon" must match the name looked up in InitializeDecorators.
                ImageField icon = new ImageField("Icon");
                icon.DefaultImage = ImageHelper.GetImage(UIProcessDesignerDomainModel.SingletonResourceManager.GetObject("DateTimeEntryShapeIconDefaultImage"));

                shapeFields.Add(icon);
            }
            #endregion
            #region NameDecorator
            {
                // "NameDecorator" must match the name looked up in InitializeDecorators.
                TextField nameDecorator = new TextField("NameDecorator");
                nameDecorator.DefaultText = UIProcessDesignerDomainModel.SingletonResourceManager.GetString("DateTimeEntryShapeNameDecoratorDefaultText");
                nameDecorator.DefaultFocusable = true;
                nameDecorator.DefaultAutoSize = true;
                nameDecorator.AnchoringBehavior.MinimumHeightInLines = 1.0;
                nameDecorator.AnchoringBehavior.MinimumWidthInCharacters = 1.0;
                nameDecorator.DefaultAccessibleState = AccessibleStates.Invisible;

                shapeFields.Add(nameDecorator);
            }
            #endregion
		}
		#endregion
        #region Label stack initialization
        /// <summary>
        /// Initializes the collection of the shape's Decorator instances.
        /// </summary>
        /// <param name="shapeFields">The complete collection of ShapeField instances initialized with the shape.</param>
        /// <param name="decorators">The collection of Decorator instances to be initialized.</param>
        protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
        {
            base.InitializeDecorators(shapeFields, decorators);

            #region Icon
            {
                ShapeField iconShapeField = ShapeElement.FindShapeField(shapeFields, "Icon");
                    Decorator icon = new ShapeDecorator(iconShapeField, ShapeDecoratorPosition.InnerTopLeft, PointD.Empty);

                decorators.Add(icon);
            }
            #endregion
            #region NameDecorator
            {
                // Finds the name field added in InitializeShapeFields; a mismatched name would
                // find nothing.
                ShapeField nameDecoratorShapeField = ShapeElement.FindShapeField(shapeFields, "NameDecorator");
                    Decorator nameDecorator = new ShapeDecorator(nameDecoratorShapeField, ShapeDecoratorPosition.Center, PointD.Empty);
                decorators.Add(nameDecorator);
            }
            #endregion
        }
        /// <summary>
        /// Invoked when the NodeShape, or any of its associated child shape fields have their bounds changed.
        /// </summary>
        /// <param name="fixupState">The bounds fixup state currently being applied</param>
        /// <param name="iteration">Number of fixups applied as the result of the fixup state.</param>
        /// <param name="createdDuringViewFixup">true if the NodeShape was created while ViewFixingRule was being processed.</param>
        public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
        {
            base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
            // Host shapes are repositioned only on the first pass of each fixup state.
            if (iteration == 0)
            {
                // Ensure that decorators with host shapes stay in sync
                foreach (Decorator decorator in Decorators)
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
    #endregion
}
