using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Design;

namespace SelvoFen.UIProcessDesigner
{
	#region SignatureCaptureShape
	/// <summary>
	/// A shape for representing the new signature capture I/O object
	/// </summary>
	[DomainObjectId("47ca4f19-4646-492b-aeca-a3516d2d4daf")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.SignatureCaptureShape.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.SignatureCaptureShape.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	public partial class SignatureCaptureShape : NodeShape
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// SignatureCaptureShape domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x47ca4f19, 0x4646, 0x492b, 0xae, 0xca, 0xa3, 0x51, 0x6d, 0x2d, 0x4d, 0xaf);
		
		/// <summary>
		/// SignatureCaptureShape constructor.
		/// </summary>
		/// <param name="store">The Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public SignatureCaptureShape(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}
		
		/// <summary>
		/// SignatureCaptureShape constructor.
		/// </summary>
		/// <param name="partition">The Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public SignatureCaptureShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Shape sub-methods
		
		/// <summary>
		/// These caches are static, so every instance of this shape shares one style set, one field
		/// list and one decorator list; changing one of them at run time changes every instance of
		/// this class.
		/// </summary>
		private static StyleSet classStyleSet;
		private static IList<ShapeField> shapeFields;
		private static IList<Decorator> decorators;
		
		/// <summary>
		/// Gets the ClassStyleSet for this shape instance.  You can override this or
		/// set it to null if you want your shape instances to be affected by
		/// style changes.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// The style set is created lazily on first use, which calls InitializeResources
				// once for the whole class.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		
		/// <summary>
		/// Initialize any shape-specific resources. Typically these
		/// will be font style and brush style overrides.
		/// </summary>
		/// <param name="classStyleSet">The StyleSet that overrides are
		/// to be applied to.</param>
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			BrushSettings brushSettings = new BrushSettings();
			// Sets the fill that the horizontal gradient starts from; because the style set is
			// cached statically, this runs once per class.
			brushSettings.Color = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.LightBlue);
			classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, brushSettings);
		}
		
		/// <summary>
		/// Overide of the HasBackgroundGradient property
		/// </summary>
		public override bool HasBackgroundGradient { get { return true; } }
		
		/// <summary>
		/// Overide of the BackgroundGradientMode property
		/// </summary>
		public override LinearGradientMode BackgroundGradientMode { get { return (LinearGradientMode.Horizontal); } }
		
		/// <summary>
		/// The <see cref="ShapeField"/> element collection. Includes all editable elements
		/// of the shape.
		/// </summary>
		public override IList<ShapeField> ShapeFields
		{
			get 
			{
				if (shapeFields == null)
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		
		/// <summary>
		/// Creates the <see cref="ShapeField"/> instances specific to this shape.
		/// </summary>
		/// <param name="shapeFields">The populated list of <see cref="ShapeField"/> elements setup by the custom shape class.</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			// Icon
			ImageField imageField1 = new ImageField("Icon");
			// The icon image is read from the domain model's shared resources under a key built
			// from the shape name; the key must exist in the resource file.
			imageField1.DefaultImage = ImageHelper.GetImage(UIProcessDesignerDomainModel.SingletonResourceManager.GetObject("SignatureCaptureShapeIconDefaultImage"));
			shapeFields.Add(imageField1);

			// NameDecorator
			TextField textField1 = new TextField("NameDecorator");
			textField1.DefaultText = UIProcessDesignerDomainModel.SingletonResourceManager.GetString("SignatureCaptureShapeNameDecoratorDefaultText");
			textField1.DefaultFocusable = true;
			textField1.DefaultAutoSize = true;
			// The label's minimum size is one line high and one character wide, so an empty name
			// keeps a clickable area.
			textField1.AnchoringBehavior.MinimumHeightInLines = 1.000000d;
			textField1.AnchoringBehavior.MinimumWidthInCharacters = 1.000000d;
			// The label is invisible to accessibility clients by default, although it remains
			// focusable and editable.
			textField1.DefaultAccessibleState = AccessibleStates.Invisible;
			shapeFields.Add(textField1);
		}
		
		/// <summary>
		/// The <see cref="Decorator"/> element collection. Includes all shape components
		/// that fall outside shape borders.
		/// </summary>
		public override IList<Decorator> Decorators
		{
			get
			{
				// Built once per class, on first access from any instance; the
				// DecoratorsInitialized event fires only on that first build, with the instance
				// that triggered it as sender, so handlers attached later never see it.
				if (SignatureCaptureShape.decorators == null)
				{
					SignatureCaptureShape.decorators = CreateDecorators();
					EventHandler handler = DecoratorsInitialized;
					if (handler != null)
					{
						handler(this, EventArgs.Empty);
					}
				}
				return SignatureCaptureShape.decorators;
			}
		}
		/// <summary>
		/// DecoratorsInitialized event.  Invoked after the Decorators
		/// collection is created.
		/// </summary>
		public static event EventHandler DecoratorsInitialized;
		
		/// <summary>
		/// If any <see cref="Decorator"/> instances are RequiresHost == true, 
		/// configure the host shape here. The standard configuration is to anchor
		/// the decorator's host shape instance to the parent shape such that the
		/// host shape will be autosized when the parent shape's size changes.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Reading Decorators here can build the shared decorator list and raise
			// DecoratorsInitialized during the first initialization of this shape class.
			foreach (Decorator decorator in Decorators)
			{
				if (!decorator.RequiresHost)
				{
					continue;
				}
				decorator.ConfigureHostShape(this);
			}
		}
		
		/// <summary>
		/// Creates the <see cref="ShapeField"/> instances specific to this shape
		/// </summary>
		/// <param name="shapeFields">The populated list of <see cref="Decorator"/> elements
		/// setup by the custom shape class.</param>
		/// <param name="decorators">
		/// The empty list of decorators that are specific to the custom shape class.</param>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			ShapeField shapeFieldIcon = FindShapeField(shapeFields, "Icon");
			Debug.Assert(shapeFieldIcon != null, "Cannot find ShapeField with Name 'Icon'");
			Decorator decoratorIcon = new ShapeDecorator(
				shapeFieldIcon,
				ShapeDecoratorPosition.Center,
				PointD.Empty);
			decorators.Add(decoratorIcon);

			// The field names looked up here must match the names given in InitializeShapeFields
			// exactly; a mismatch gives null, which only the debug assertion reports, and a
			// release build would pass null into the decorator.
			ShapeField shapeFieldNameDecorator = FindShapeField(shapeFields, "NameDecorator");
			Debug.Assert(shapeFieldNameDecorator != null, "Cannot find ShapeField with Name 'NameDecorator'");
			Decorator decoratorNameDecorator = new ShapeDecorator(
				shapeFieldNameDecorator,
				ShapeDecoratorPosition.InnerMiddleLeft,
				PointD.Empty);
			decorators.Add(decoratorNameDecorator);
		}
		/// <summary>
		/// Finds the decorator for this shape by the decorator name.  Useful
		/// for accessing shape fields that are normally invisible.  See the
		/// generated NameDecorator for an example of accessing a shape field
		/// and making it visible by changing the default font color to
		/// black.
		/// </summary>
		/// <param name="decoratorName">The name of the decorator to find.</param>
		/// <returns>The decorator if found, null if not.</returns>
		public static Decorator FindSignatureCaptureShapeDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, because this static lookup
			// does not build the list itself.
			return (decorators == null) ? null : FindDecorator(decorators, decoratorName);
		}

		
		/// <summary>
		/// The size to use when creating instances of this shape. Override the parent property to customize.
		/// </summary>
		public override SizeD DefaultSize
		{
			get
			{
				// The default size is 1.5 by 1.0 diagram units, which is wider than it is tall to
				// leave room for a left-aligned name beside the centred icon.
				return new SizeD(1.5, 1.0);
			}
		}
		
		/// <summary>
		/// Overrides <see cref="ShapeElement.OnBoundsFixup"/>.
		/// </summary>
		public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
		
			// Host shapes are moved only on the first fixup pass, so later passes do not move them
			// again.
			if(iteration == 0)
			{
				// Set the repositioning offset here for all decorators who are hosts
				foreach(Decorator decorator in Decorators)
				{
					if(!decorator.RequiresHost)
						continue;
					ShapeElement hostShape = decorator.GetHostShape(this);
					decorator.RepositionHostShape(hostShape);
				}
			}
		}
		#endregion
	}
	#endregion
	#region PasswordEntryShape
	/// <summary>
	/// A shape for representing the new password entry I/O object
	/// </summary>
	[DomainObjectId("bed69162-b03f-4c70-9671-3f02b987ff47")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.PasswordEntryShape.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.PasswordEntryShape.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	public partial class PasswordEntryShape : NodeShape
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// PasswordEntryShape domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0xbed69162, 0xb03f, 0x4c70, 0x96, 0x71, 0x3f, 0x02, 0xb9, 0x87, 0xff, 0x47);
		
		/// <summary>
		/// PasswordEntryShape constructor.
		/// </summary>
		/// <param name="store">The Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public PasswordEntryShape(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}
		
		/// <summary>
		/// PasswordEntryShape constructor.
		/// </summary>
		/// <param name="partition">The Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public PasswordEntryShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Shape sub-methods
		
		/// <summary>
		/// These caches are static, so every instance of this shape shares one style set, one field
		/// list and one decorator list; changing one of them at run time changes every instance of
		/// this class.
		/// </summary>
		private static StyleSet classStyleSet;
		private static IList<ShapeField> shapeFields;
		private static IList<Decorator> decorators;
		
		/// <summary>
		/// Gets the ClassStyleSet for this shape instance.  You can override this or
		/// set it to null if you want your shape instances to be affected by
		/// style changes.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		
		/// <summary>
		/// Initialize any shape-specific resources. Typically these
		/// will be font style and brush style overrides.
		/// </summary>
		/// <param name="classStyleSet">The StyleSet that overrides are
		/// to be applied to.</param>
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			BrushSettings brushSettings = new BrushSettings();
			brushSettings.Color = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.LightBlue);
			classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, brushSettings);
		}
		
		/// <summary>
		/// Overide of the HasBackgroundGradient property
		/// </summary>
		public override bool HasBackgroundGradient { get { return true; } }
		
		/// <summary>
		/// Overide of the BackgroundGradientMode property
		/// </summary>
		public override LinearGradientMode BackgroundGradientMode { get { return (LinearGradientMode.Horizontal); } }
		
		/// <summary>
		/// The <see cref="ShapeField"/> element collection. Includes all editable elements
		/// of the shape.
		/// </summary>
		public override IList<ShapeField> ShapeFields
		{
			get 
			{
				if (shapeFields == null)
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		
		/// <summary>
		/// Creates the <see cref="ShapeField"/> instances specific to this shape.
		/// </summary>
		/// <param name="shapeFields">The populated list of <see cref="ShapeField"/> elements setup by the custom shape class.</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			// Icon
			ImageField imageField1 = new ImageField("Icon");
			imageField1.DefaultImage = ImageHelper.GetImage(UIProcessDesignerDomainModel.SingletonResourceManager.GetObject("PasswordEntryShapeIconDefaultImage"));
			shapeFields.Add(imageField1);

			// NameDecorator
			TextField textField1 = new TextField("NameDecorator");
			textField1.DefaultText = UIProcessDesignerDomainModel.SingletonResourceManager.GetString("PasswordEntryShapeNameDecoratorDefaultText");
			textField1.DefaultFocusable = true;
			textField1.DefaultAutoSize = true;
			textField1.AnchoringBehavior.MinimumHeightInLines = 1.000000d;
			textField1.AnchoringBehavior.MinimumWidthInCharacters = 1.000000d;
			textField1.DefaultAccessibleState = AccessibleStates.Invisible;
			shapeFields.Add(textField1);
		}
		
		/// <summary>
		/// The <see cref="Decorator"/> element collection. Includes all shape components
		/// that fall outside shape borders.
		/// </summary>
		public override IList<Decorator> Decorators
		{
			get
			{
				// Built once per class, on first access from any instance; the
				// DecoratorsInitialized event fires only on that first build, with the instance
				// that triggered it as sender, so handlers attached later never see it.
				if (PasswordEntryShape.decorators == null)
				{
					PasswordEntryShape.decorators = CreateDecorators();
					EventHandler handler = DecoratorsInitialized;
					if (handler != null)
					{
						handler(this, EventArgs.Empty);
					}
				}
				return PasswordEntryShape.decorators;
			}
		}
		/// <summary>
		/// DecoratorsInitialized event.  Invoked after the Decorators
		/// collection is created.
		/// </summary>
		public static event EventHandler DecoratorsInitialized;
		
		/// <summary>
		/// If any <see cref="Decorator"/> instances are RequiresHost == true, 
		/// configure the host shape here. The standard configuration is to anchor
		/// the decorator's host shape instance to the parent shape such that the
		/// host shape will be autosized when the parent shape's size changes.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			foreach (Decorator decorator in Decorators)
			{
				if (!decorator.RequiresHost)
				{
					continue;
				}
				decorator.ConfigureHostShape(this);
			}
		}
		
		/// <summary>
		/// Creates the <see cref="ShapeField"/> instances specific to this shape
		/// </summary>
		/// <param name="shapeFields">The populated list of <see cref="Decorator"/> elements
		/// setup by the custom shape class.</param>
		/// <param name="decorators">
		/// The empty list of decorators that are specific to the custom shape class.</param>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			ShapeField shapeFieldIcon = FindShapeField(shapeFields, "Icon");
			Debug.Assert(shapeFieldIcon != null, "Cannot find ShapeField with Name 'Icon'");
			Decorator decoratorIcon = new ShapeDecorator(
				shapeFieldIcon,
				ShapeDecoratorPosition.Center,
				PointD.Empty);
			decorators.Add(decoratorIcon);

			// The field names looked up here must match the names given in InitializeShapeFields
			// exactly; a mismatch gives null, which only the debug assertion reports.
			ShapeField shapeFieldNameDecorator = FindShapeField(shapeFields, "NameDecorator");
			Debug.Assert(shapeFieldNameDecorator != null, "Cannot find ShapeField with Name 'NameDecorator'");
			Decorator decoratorNameDecorator = new ShapeDecorator(
				shapeFieldNameDecorator,
				ShapeDecoratorPosition.InnerMiddleLeft,
				PointD.Empty);
			decorators.Add(decoratorNameDecorator);
		}
		/// <summary>
		/// Finds the decorator for this shape by the decorator name.  Useful
		/// for accessing shape fields that are normally invisible.  See the
		/// generated NameDecorator for an example of accessing a shape field
		/// and making it visible by changing the default font color to
		/// black.
		/// </summary>
		/// <param name="decoratorName">The name of the decorator to find.</param>
		/// <returns>The decorator if found, null if not.</returns>
		public static Decorator FindPasswordEntryShapeDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, because this static lookup
			// does not build the list itself.
			return (decorators == null) ? null : FindDecorator(decorators, decoratorName);
		}

		
		/// <summary>
		/// The size to use when creating instances of this shape. Override the parent property to customize.
		/// </summary>
		public override SizeD DefaultSize
		{
			get
			{
				return new SizeD(1.5, 1.0);
			}
		}
		
		/// <summary>
		/// Overrides <see cref="ShapeElement.OnBoundsFixup"/>.
		/// </summary>
		public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
		
			// Host shapes are moved only on the first fixup pass, so later passes do not move them
			// again.
			if(iteration == 0)
			{
				// Set the repositioning offset here for all decorators who are hosts
				foreach(Decorator decorator in Decorators)
				{
					if(!decorator.RequiresHost)
						continue;
					ShapeElement hostShape = decorator.GetHostShape(this);
					decorator.RepositionHostShape(hostShape);
				}
			}
		}
		#endregion
	}
	#endregion
	#region FormActionShape
	/// <summary>
	/// A shape for representing a form action
	/// </summary>
	[DomainObjectId("b50ed86b-2a01-4c59-9009-f830479fc3d7")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.FormActionShape.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.FormActionShape.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	public partial class FormActionShape : NodeShape
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// FormActionShape domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0xb50ed86b, 0x2a01, 0x4c59, 0x90, 0x09, 0xf8, 0x30, 0x47, 0x9f, 0xc3, 0xd7);
		
		/// <summary>
		/// FormActionShape constructor.
		/// </summary>
		/// <param name="store">The Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public FormActionShape(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}
		
		/// <summary>
		/// FormActionShape constructor.
		/// </summary>
		/// <param name="partition">The Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public FormActionShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Shape sub-methods
		
		/// <summary>
		/// These caches are static, so every instance of this shape shares one style set, one field
		/// list and one decorator list; changing one of them at run time changes every instance of
		/// this class.
		/// </summary>
		private static StyleSet classStyleSet;
		private static IList<ShapeField> shapeFields;
		private static IList<Decorator> decorators;
		
		/// <summary>
		/// Gets the ClassStyleSet for this shape instance.  You can override this or
		/// set it to null if you want your shape instances to be affected by
		/// style changes.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		
		/// <summary>
		/// Initialize any shape-specific resources. Typically these
		/// will be font style and brush style overrides.
		/// </summary>
		/// <param name="classStyleSet">The StyleSet that overrides are
		/// to be applied to.</param>
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			BrushSettings brushSettings = new BrushSettings();
			// This colour differs from the other two shapes, so form actions stand out from the
			// input shapes.
			brushSettings.Color = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.MediumSpringGreen);
			classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, brushSettings);
		}
		
		/// <summary>
		/// Overide of the HasBackgroundGradient property
		/// </summary>
		public override bool HasBackgroundGradient { get { return true; } }
		
		/// <summary>
		/// Overide of the BackgroundGradientMode property
		/// </summary>
		public override LinearGradientMode BackgroundGradientMode { get { return (LinearGradientMode.Horizontal); } }
		
		/// <summary>
		/// The <see cref="ShapeField"/> element collection. Includes all editable elements
		/// of the shape.
		/// </summary>
		public override IList<ShapeField> ShapeFields
		{
			get 
			{
				if (shapeFields == null)
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		
		/// <summary>
		/// Creates the <see cref="ShapeField"/> instances specific to this shape.
		/// </summary>
		/// <param name="shapeFields">The populated list of <see cref="ShapeField"/> elements setup by the custom shape class.</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			// Icon
			ImageField imageField1 = new ImageField("Icon");
			imageField1.DefaultImage = ImageHelper.GetImage(UIProcessDesignerDomainModel.SingletonResourceManager.GetObject("FormActionShapeIconDefaultImage"));
			shapeFields.Add(imageField1);

			// NameDecorator
			TextField textField1 = new TextField("NameDecorator");
			textField1.DefaultText = UIProcessDesignerDomainModel.SingletonResourceManager.GetString("FormActionShapeNameDecoratorDefaultText");
			textField1.DefaultFocusable = true;
			textField1.DefaultAutoSize = true;
			textField1.AnchoringBehavior.MinimumHeightInLines = 1.000000d;
			textField1.AnchoringBehavior.MinimumWidthInCharacters = 1.000000d;
			textField1.DefaultAccessibleState = AccessibleStates.Invisible;
			shapeFields.Add(textField1);
		}
		
		/// <summary>
		/// The <see cref="Decorator"/> element collection. Includes all shape components
		/// that fall outside shape borders.
		/// </summary>
		public override IList<Decorator> Decorators
		{
			get
			{
				// Built once per class, on first access from any instance; the
				// DecoratorsInitialized event fires only on that first build, with the instance
				// that triggered it as sender.
				if (FormActionShape.decorators == null)
				{
					FormActionShape.decorators = CreateDecorators();
					EventHandler handler = DecoratorsInitialized;
					if (handler != null)
					{
						handler(this, EventArgs.Empty);
					}
				}
				return FormActionShape.decorators;
			}
		}
		/// <summary>
		/// DecoratorsInitialized event.  Invoked after the Decorators
		/// collection is created.
		/// </summary>
		public static event EventHandler DecoratorsInitialized;
		
		/// <summary>
		/// If any <see cref="Decorator"/> instances are RequiresHost == true, 
		/// configure the host shape here. The standard configuration is to anchor
		/// the decorator's host shape instance to the parent shape such that the
		/// host shape will be autosized when the parent shape's size changes.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			foreach (Decorator decorator in Decorators)
			{
				if (!decorator.RequiresHost)
				{
					continue;
				}
				decorator.ConfigureHostShape(this);
			}
		}
		
		/// <summary>
		/// Creates the <see cref="ShapeField"/> instances specific to this shape
		/// </summary>
		/// <param name="shapeFields">The populated list of <see cref="Decorator"/> elements
		/// setup by the custom shape class.</param>
		/// <param name="decorators">
		/// The empty list of decorators that are specific to the custom shape class.</param>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			ShapeField shapeFieldIcon = FindShapeField(shapeFields, "Icon");
			Debug.Assert(shapeFieldIcon != null, "Cannot find ShapeField with Name 'Icon'");
			Decorator decoratorIcon = new ShapeDecorator(
				shapeFieldIcon,
				ShapeDecoratorPosition.Center,
				PointD.Empty);
			decorators.Add(decoratorIcon);

			// The field names looked up here must match the names given in InitializeShapeFields
			// exactly; a mismatch gives null, which only the debug assertion reports.
			ShapeField shapeFieldNameDecorator = FindShapeField(shapeFields, "NameDecorator");
			Debug.Assert(shapeFieldNameDecorator != null, "Cannot find ShapeField with Name 'NameDecorator'");
			Decorator decoratorNameDecorator = new ShapeDecorator(
				shapeFieldNameDecorator,
				ShapeDecoratorPosition.InnerMiddleLeft,
				PointD.Empty);
			decorators.Add(decoratorNameDecorator);
		}
		/// <summary>
		/// Finds the decorator for this shape by the decorator name.  Useful
		/// for accessing shape fields that are normally invisible.  See the
		/// generated NameDecorator for an example of accessing a shape field
		/// and making it visible by changing the default font color to
		/// black.
		/// </summary>
		/// <param name="decoratorName">The name of the decorator to find.</param>
		/// <returns>The decorator if found, null if not.</returns>
		public static Decorator FindFormActionShapeDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, because this static lookup
			// does not build the list itself.
			return (decorators == null) ? null : FindDecorator(decorators, decoratorName);
		}

		
		/// <summary>
		/// The size to use when creating instances of this shape. Override the parent property to customize.
		/// </summary>
		public override SizeD DefaultSize
		{
			get
			{
				return new SizeD(1.5, 1.0);
			}
		}
		
		/// <summary>
		/// Overrides <see cref="ShapeElement.OnBoundsFixup"/>.
		/// </summary>
		public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
		
			// Host shapes are moved only on the first fixup pass, so later passes do not move them
			// again.
			if(iteration == 0)
			{
				// Set the repositioning offset here for all decorators who are hosts
				foreach(Decorator decorator in Decorators)
				{
					if(!decorator.RequiresHost)
						continue;
					ShapeElement hostShape = decorator.GetHostShape(this);
					decorator.RepositionHostShape(hostShape);
				}
			}
		}
		#endregion
	}
	#endregion
}
