using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Modeling;

namespace SelvoFen.UIProcessDesigner
{
	#region SelvoFen.UIProcessDesigner.Conditional
	/// <summary>
	/// GetHelpKeyword looks this type up by its full name, SelvoFen.UIProcessDesigner.Conditional,
	/// so a rename needs the helper entry changed too. Both properties start as empty strings.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.Conditional.DisplayName", typeof(UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.Conditional.Description", typeof(UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("3c27e9f1-3dfd-44ed-b475-aa1d90766ea1")]
	[HelpKeyword("SelvoFen.UIProcessDesigner.Conditional")]
	[CLSCompliant(true)]
	public class Conditional : FormResource
	{
		/// <summary>
		/// Conditional domain class constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public Conditional(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null) ? null : store.DefaultPartition, propertyAssignments)
		{
		}
		/// <summary>
		/// Conditional domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public Conditional(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// Conditional domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new System.Guid(0x3c27e9f1, 0x3dfd, 0x44ed, 0xb4, 0x75, 0xaa, 0x1d, 0x90, 0x76, 0x6e, 0xa1);

		/// <summary>
		/// Expression domain property Id.
		/// </summary>
		public static readonly global::System.Guid ExpressionDomainPropertyId = new System.Guid(0x41d61fb9, 0x384a, 0x4d68, 0xb8, 0x70, 0x51, 0xe3, 0xbe, 0x68, 0x88, 0x92);

		/// <summary>
		/// JumpToFormResource domain property Id.
		/// </summary>
		public static readonly global::System.Guid JumpToFormResourceDomainPropertyId = new System.Guid(0x85ab5df2, 0x34a0, 0x4cc2, 0xb7, 0x49, 0x87, 0xe4, 0xe2, 0xe9, 0xc7, 0x06);

		/// <summary>
		/// Storage for Expression
		/// </summary>
		private string expressionPropertyStorage = string.Empty;

		/// <summary>
		/// Storage for JumpToFormResource
		/// </summary>
		private string jumpToFormResourcePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of Expression domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.Conditional/Expression.DisplayName", typeof(UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.Conditional/Expression.Description", typeof(UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("41d61fb9-384a-4d68-b870-51e3be688892")]
		public string Expression
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return expressionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes go through the handler so that the change notifications fire. Assigning
				// the storage field directly would bypass them.
				ExpressionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Gets or sets the value of JumpToFormResource domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.Conditional/JumpToFormResource.DisplayName", typeof(UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.Conditional/JumpToFormResource.Description", typeof(UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("85ab5df2-34a0-4cc2-b749-87e4e2e9c706")]
		public string JumpToFormResource
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return jumpToFormResourcePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Stored as free text. This class does not check that the value names an existing
				// form resource.
				JumpToFormResourcePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the Conditional.Expression domain property.
		/// </summary>
		internal sealed class ExpressionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Conditional, string>
		{
			/// <summary>
			/// The constructor is private, so Instance is the only handler for Expression.
			/// </summary>
			private ExpressionPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the Conditional.Expression domain property value handler.
			/// </summary>
			public static readonly ExpressionPropertyHandler Instance = new ExpressionPropertyHandler();

			/// <summary>
			/// Gets the Id of the Conditional.Expression domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on the Expression property.
					return ExpressionDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <returns>Property value.</returns>
			public override sealed string GetValue(Conditional element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.expressionPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <param name="newValue">New property value.</param>
			public override sealed void SetValue(Conditional element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				string oldValue = GetValue(element);
				// Setting an equal value does nothing and fires no events. Null against an empty
				// string counts as a change.
				if (newValue != oldValue)
				{
					// ValueChanging sees the old value still stored, and ValueChanged sees the new
					// one. Keep this order.
					ValueChanging(element, oldValue, newValue);
					element.expressionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		/// <summary>
		/// Value handler for the Conditional.JumpToFormResource domain property.
		/// </summary>
		internal sealed class JumpToFormResourcePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Conditional, string>
		{
			/// <summary>
			/// The constructor is private, so Instance is the only handler for JumpToFormResource.
			/// </summary>
			private JumpToFormResourcePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the Conditional.JumpToFormResource domain property value handler.
			/// </summary>
			public static readonly JumpToFormResourcePropertyHandler Instance = new JumpToFormResourcePropertyHandler();

			/// <summary>
			/// Gets the Id of the Conditional.JumpToFormResource domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on the JumpToFormResource
					// property.
					return JumpToFormResourceDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <returns>Property value.</returns>
			public override sealed string GetValue(Conditional element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.jumpToFormResourcePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <param name="newValue">New property value.</param>
			public override sealed void SetValue(Conditional element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				string oldValue = GetValue(element);
				// Setting an equal value does nothing and fires no events. Null against an empty
				// string counts as a change.
				if (newValue != oldValue)
				{
					// Same order as for Expression: notify, store, then notify again with the new
					// value in place.
					ValueChanging(element, oldValue, newValue);
					element.jumpToFormResourcePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
	}
	#endregion // SelvoFen.UIProcessDesigner.Conditional
}
