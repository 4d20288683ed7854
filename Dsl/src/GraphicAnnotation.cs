using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// A GraphicAnnotation.
	/// </summary>
	[DomainObjectId("9e72215d-b56a-4866-b7b0-006f5a2f258e")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.GraphicAnnotation.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.GraphicAnnotation")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.GraphicAnnotation.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class GraphicAnnotation : GraphicDisplay
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of GraphicAnnotation.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Called from strongly-typed Create() only, which checks arguments.")]
		public GraphicAnnotation(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of GraphicAnnotation.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public GraphicAnnotation(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Properties
		/// <summary>
		/// Domain class Id for GraphicAnnotation.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x9e72215d, 0xb56a, 0x4866, 0xb7, 0xb0, 0x0, 0x6f, 0x5a, 0x2f, 0x25, 0x8e);

		#region AnnotationBytes domain property code

		/// <summary>
		/// AnnotationBytes domain property Id.
		/// </summary>
		public static readonly global::System.Guid AnnotationBytesDomainPropertyId = new global::System.Guid(0x194ef3a3, 0x0988, 0x407b, 0xb4, 0x20, 0xfa, 0xc3, 0x4e, 0x1e, 0xb8, 0xad);

		/// <summary>
		/// Empty string by default means no annotation. The annotation is stored apart from the
		/// ImageBytes inherited from GraphicDisplay, and nothing here keeps the two in step.
		/// </summary>
		private string annotationBytesPropertyStorage = string.Empty;
		/// <summary>
		/// Storage for AnnotationBytes.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.GraphicAnnotation/AnnotationBytes.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("194ef3a3-0988-407b-b420-fac34e1eb8ad")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.GraphicAnnotation/AnnotationBytes.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string AnnotationBytes
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return annotationBytesPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The handler raises change events so editing an annotation can be undone.
				AnnotationBytesPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Binds the AnnotationBytes field to AnnotationBytesDomainPropertyId. The inherited
		/// GraphicDisplay properties keep their own handlers.
		/// </summary>
		internal sealed class AnnotationBytesPropertyHandler : DomainPropertyValueHandler<GraphicAnnotation, string>
		{
			/// <summary>
			/// Only the static Instance may exist.
			/// </summary>
			private AnnotationBytesPropertyHandler()
			{
			}

			/// <summary>
			/// AnnotationBytes Domain Property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match AnnotationBytes' DomainObjectId.
					return AnnotationBytesDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of AnnotationBytesPropertyHandler.
			/// </summary>
			public static readonly AnnotationBytesPropertyHandler Instance = new AnnotationBytesPropertyHandler();

			/// <summary>
			/// Gets the storage associated with the given element.
			/// </summary>
			/// <param name="element">Element for the value is stored.</param>
			/// <returns>string AnnotationBytes value.</returns>
			public sealed override string GetValue(GraphicAnnotation element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the field with no events raised.
				return element.annotationBytesPropertyStorage;
			}

			/// <summary>
			/// Sets and raises event for the change in storage for the given element.
			/// </summary>
			/// <param name="element">Element for the value is to be stored.</param>
			/// <param name="newValue">New value for the property.</param>
			public sealed override void SetValue(GraphicAnnotation element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Old value is read before changing.
				string oldValue = GetValue(element);
				// The strings are compared by value, so setting an identical annotation does
				// nothing and records no undo step.
				if (newValue != oldValue)
				{
					// ValueChanging sees the old annotation, the field is written, then
					// ValueChanged runs.
					ValueChanging(element, oldValue, newValue);
					element.annotationBytesPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion	// AnnotationBytes domain property code
		#endregion	// Properties
	}
}
