using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using SelvoFen.UIProcessDesigner.UIEditors;
namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// A GraphicDisplay.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("8e01ba58-a076-4174-92fa-d11d4c6de288")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.GraphicDisplay.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.GraphicDisplay")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.GraphicDisplay.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	public class GraphicDisplay : FormResource
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of GraphicDisplay.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Called from strongly-typed Create() only, which checks arguments.")]
		public GraphicDisplay(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of GraphicDisplay.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public GraphicDisplay(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Properties
		/// <summary>
		/// Domain class Id for GraphicDisplay.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x8e01ba58, 0xa076, 0x4174, 0x92, 0xfa, 0xd1, 0x1d, 0x4c, 0x6d, 0xe2, 0x88);

		#region ImageBytes domain property code

		/// <summary>
		/// ImageBytes domain property Id.
		/// </summary>
		public static readonly global::System.Guid ImageBytesDomainPropertyId = new global::System.Guid(0xcaeaa1de, 0x36f7, 0x40c3, 0xb1, 0x10, 0xe0, 0x11, 0x98, 0x4b, 0xa7, 0x3d);

		/// <summary>
		/// The image is held as a string, empty by default, which means no image is set. Null is
		/// not rejected by SetValue and may be stored.
		/// </summary>
		private string imageBytesPropertyStorage = string.Empty;
		/// <summary>
		/// Storage for ImageBytes.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.GraphicDisplay/ImageBytes.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("caeaa1de-36f7-40c3-b110-e011984ba73d")]
		[global::System.ComponentModel.Editor(typeof(GraphicDisplayUITypeEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.GraphicDisplay/ImageBytes.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string ImageBytes
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return imageBytesPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The property grid's custom editor sets the value here too, so the edit goes
				// through the handler, fires change events, and can be undone.
				ImageBytesPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Links the ImageBytes field to ImageBytesDomainPropertyId so the store can reach the
		/// value by id.
		/// </summary>
		internal sealed class ImageBytesPropertyHandler : DomainPropertyValueHandler<GraphicDisplay, string>
		{
			/// <summary>
			/// Private constructor, so only the static Instance exists.
			/// </summary>
			private ImageBytesPropertyHandler()
			{
			}

			/// <summary>
			/// ImageBytes Domain Property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match the property's DomainObjectId, or the store binds the wrong
					// property.
					return ImageBytesDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of ImageBytesPropertyHandler.
			/// </summary>
			public static readonly ImageBytesPropertyHandler Instance = new ImageBytesPropertyHandler();

			/// <summary>
			/// Gets the storage associated with the given element.
			/// </summary>
			/// <param name="element">Element for the value is stored.</param>
			/// <returns>string ImageBytes value.</returns>
			public sealed override string GetValue(GraphicDisplay element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored string as is, raising no events.
				return element.imageBytesPropertyStorage;
			}

			/// <summary>
			/// Sets and raises event for the change in storage for the given element.
			/// </summary>
			/// <param name="element">Element for the value is to be stored.</param>
			/// <param name="newValue">New value for the property.</param>
			public sealed override void SetValue(GraphicDisplay element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is captured before the write because both values go to the
				// notifications.
				string oldValue = GetValue(element);
				// The strings are compared by value, so a large image string that is set again
				// unchanged is compared in full and then ignored: no events, no undo step.
				if (newValue != oldValue)
				{
					// Notification order: ValueChanging sees the old image in the field, then the
					// field is replaced, then ValueChanged runs.
					ValueChanging(element, oldValue, newValue);
					element.imageBytesPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion	// ImageBytes domain property code

		#region FullScreen domain property code

		/// <summary>
		/// FullScreen domain property Id.
		/// </summary>
		public static readonly global::System.Guid FullScreenDomainPropertyId = new global::System.Guid(0x91b9db17, 0xf816, 0x49a1, 0xbf, 0x23, 0x3, 0xbc, 0x9f, 0x58, 0xc1, 0x80);

		/// <summary>
		/// Defaults to false, so a display is not full screen unless set.
		/// </summary>
		private bool fullScreenPropertyStorage;
		/// <summary>
		/// Storage for FullScreen.
		/// </summary>
		[DomainObjectId("91b9db17-f816-49a1-bf23-03bc9f58c180")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.GraphicDisplay/FullScreen.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.GraphicDisplay/FullScreen.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public bool FullScreen
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fullScreenPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler so the change is tracked and can be undone.
				FullScreenPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Binds the FullScreen field to FullScreenDomainPropertyId.
		/// </summary>
		internal sealed class FullScreenPropertyHandler : DomainPropertyValueHandler<GraphicDisplay, bool>
		{
			/// <summary>
			/// Only the static Instance may exist.
			/// </summary>
			private FullScreenPropertyHandler()
			{
			}

			/// <summary>
			/// FullScreen Domain Property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match FullScreen's DomainObjectId.
					return FullScreenDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of FullScreenPropertyHandler.
			/// </summary>
			public static readonly FullScreenPropertyHandler Instance = new FullScreenPropertyHandler();

			/// <summary>
			/// Gets the storage associated with the given element.
			/// </summary>
			/// <param name="element">Element for the value is stored.</param>
			/// <returns>TNewValueType FullScreen value.</returns>
			public sealed override bool GetValue(GraphicDisplay element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Plain field read, no events raised.
				return element.fullScreenPropertyStorage;
			}

			/// <summary>
			/// Sets and raises event for the change in storage for the given element.
			/// </summary>
			/// <param name="element">Element for the value is to be stored.</param>
			/// <param name="newValue">New value for the property.</param>
			public sealed override void SetValue(GraphicDisplay element, bool newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Old value is kept for the notifications.
				bool oldValue = GetValue(element);
				// Setting the same value again is a no-op with no events.
				if (newValue != oldValue)
				{
					// ValueChanging before the write, ValueChanged after it.
					ValueChanging(element, oldValue, newValue);
					element.fullScreenPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion	// FullScreen domain property code

		#region DisplayMode domain property code

		/// <summary>
		/// DisplayMode domain property Id.
		/// </summary>
		public static readonly global::System.Guid DisplayModeDomainPropertyId = new global::System.Guid(0xb617d67c, 0x36f4, 0x44ba, 0x8b, 0xe7, 0x77, 0xa4, 0x91, 0x8, 0xb, 0x99);

		/// <summary>
		/// Free text chosen through DisplayModeTypeUITypeEditor, empty by default. Nothing here
		/// limits it to a set of values; a value typed straight into the setter is stored as given.
		/// </summary>
		private string displayModePropertyStorage = string.Empty;
		/// <summary>
		/// Storage for DisplayMode.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.GraphicDisplay/DisplayMode.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Editor(typeof(DisplayModeTypeUITypeEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.GraphicDisplay/DisplayMode.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("b617d67c-36f4-44ba-8be7-77a491080b99")]
		public string DisplayMode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return displayModePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Sent through the handler so the store tracks the change and can undo it.
				DisplayModePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Binds the DisplayMode field to DisplayModeDomainPropertyId.
		/// </summary>
		internal sealed class DisplayModePropertyHandler : DomainPropertyValueHandler<GraphicDisplay, string>
		{
			/// <summary>
			/// Only the static Instance may exist.
			/// </summary>
			private DisplayModePropertyHandler()
			{
			}

			/// <summary>
			/// DisplayMode Domain Property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match DisplayMode's DomainObjectId.
					return DisplayModeDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of DisplayModePropertyHandler.
			/// </summary>
			public static readonly DisplayModePropertyHandler Instance = new DisplayModePropertyHandler();

			/// <summary>
			/// Gets the storage associated with the given element.
			/// </summary>
			/// <param name="element">Element for the value is stored.</param>
			/// <returns>string DisplayMode value.</returns>
			public sealed override string GetValue(GraphicDisplay element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Direct read with no side effects.
				return element.displayModePropertyStorage;
			}

			/// <summary>
			/// Sets and raises event for the change in storage for the given element.
			/// </summary>
			/// <param name="element">Element for the value is to be stored.</param>
			/// <param name="newValue">New value for the property.</param>
			public sealed override void SetValue(GraphicDisplay element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Old value is captured before the write.
				string oldValue = GetValue(element);
				// Case-sensitive, by-value comparison: "Fit" and "fit" count as a change and fire
				// events.
				if (newValue != oldValue)
				{
					// ValueChanging runs first, then the field is written, then ValueChanged runs.
					ValueChanging(element, oldValue, newValue);
					element.displayModePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion	// DisplayMode domain property code
		#endregion	// Properties
	}
}
