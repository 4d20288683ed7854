using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Modeling;

namespace SelvoFen.UIProcessDesigner
{
	#region SelvoFen.UIProcessDesigner.DataField
	/// <summary>
	/// GetHelpKeyword looks this type up by its full name, SelvoFen.UIProcessDesigner.DataField.
	/// Renaming or moving the class means changing the matching entry in the help keyword helper as
	/// well. The DomainObjectId string and DomainClassId hold the same identifier and must stay
	/// equal.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.DataField.DisplayName", typeof(UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.DataField.Description", typeof(UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("eccf0f1e-7da7-41b6-bb55-46d8a80a43d8")]
	[HelpKeyword("SelvoFen.UIProcessDesigner.DataField")]
	[CLSCompliant(true)]
	public class DataField : FormResource
	{
		/// <summary>
		/// DataField domain class constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public DataField(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null) ? null : store.DefaultPartition, propertyAssignments)
		{
		}
		/// <summary>
		/// DataField domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public DataField(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DataField domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new System.Guid(0xeccf0f1e, 0x7da7, 0x41b6, 0xbb, 0x55, 0x46, 0xd8, 0xa8, 0x0a, 0x43, 0xd8);

		/// <summary>
		/// FieldValue domain property Id.
		/// </summary>
		public static readonly global::System.Guid FieldValueDomainPropertyId = new System.Guid(0xdc87718e, 0x4098, 0x463c, 0x89, 0x48, 0x87, 0x62, 0x40, 0xb4, 0x61, 0x5b);

		/// <summary>
		/// Storage for FieldValue
		/// </summary>
		private string fieldValuePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of FieldValue domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.DataField/FieldValue.DisplayName", typeof(UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.DataField/FieldValue.Description", typeof(UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("dc87718e-4098-463c-8948-876240b4615b")]
		public string FieldValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads storage directly, so no change events are raised. The value is an empty
				// string until it is first set.
				return fieldValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes go through the handler so that listeners are notified before and after
				// the change. Assigning the storage field directly would skip those notifications.
				FieldValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the DataField.FieldValue domain property.
		/// </summary>
		internal sealed class FieldValuePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DataField, string>
		{
			/// <summary>
			/// The constructor is private, so Instance is the only handler for this property.
			/// </summary>
			private FieldValuePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DataField.FieldValue domain property value handler.
			/// </summary>
			public static readonly FieldValuePropertyHandler Instance = new FieldValuePropertyHandler();

			/// <summary>
			/// Gets the Id of the DataField.FieldValue domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return FieldValueDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <returns>Property value.</returns>
			public override sealed string GetValue(DataField element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.fieldValuePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <param name="newValue">New property value.</param>
			public override sealed void SetValue(DataField element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				string oldValue = GetValue(element);
				// Setting an equal value does nothing: no events fire and storage is untouched.
				// String != compares by content, so null against an empty string still counts as a
				// change.
				if (newValue != oldValue)
				{
					// ValueChanging runs while storage still holds oldValue, and ValueChanged runs
					// after newValue is stored. Keep this order.
					ValueChanging(element, oldValue, newValue);
					element.fieldValuePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
	}
	#endregion // SelvoFen.UIProcessDesigner.DataField
}
