#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// There are no comments for SelvoFen.UIProcessDesigner.NumberEntry.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("f9b9b604-8faa-44a5-b255-37ae6f7c2a2c")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.NumberEntry")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NumberEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NumberEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class NumberEntry : FormResource
	{
		#region Constructor

		/// <summary>
		/// NumberEntry domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xf9b9b604, 0x8faa, 0x44a5, 0xb2, 0x55, 0x37, 0xae, 0x6f, 0x7c, 0x2a, 0x2c);
		/// <summary>
		/// NumberEntry Domain Class Constructor
		/// </summary>
		/// <param name="store">Store where new element is created</param>
		/// <param name="propertyAssignments">New element property assignments</param>
		public NumberEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}

		/// <summary>
		/// NumberEntry Domain Class Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is created</param>
		/// <param name="propertyAssignments">New element property assignments</param>
		public NumberEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Domain Properties

		/// <summary>
		/// NumberEntry.NumberValue domain property id.
		/// </summary>
		public static readonly global::System.Guid NumberValueDomainPropertyId = new global::System.Guid(0x9313c5ae, 0x5dcd, 0x4344, 0xa8, 0xfe, 0x35, 0x95, 0x0a, 0x0a, 0x6d, 0xd0);
		/// Storage for NumberValue
		private string numberValuePropertyStorage = string.Empty;
		#region NumberValuePropertyHandler
		/// <summary>
		/// NumberEntry.NumberValue domain property handler.
		/// </summary>
		internal sealed class NumberValuePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<NumberEntry, string>
		{
			/// Private constructor for singleton pattern
			private NumberValuePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Property handler singleton
			/// </summary>
			public static readonly NumberValuePropertyHandler Instance = new NumberValuePropertyHandler();

			/// <summary>
			/// Returns the id of this property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get	
				{
					// This Guid must equal the DomainObjectId on NumberValue; the store finds this
					// handler by that id when it reads, writes or undoes the property.
					return NumberEntry.NumberValueDomainPropertyId;
				}
			}

			/// <summary>
			/// There are no comments for NumberValue in the schema.
			/// </summary>
			public sealed override string GetValue(NumberEntry element)
			{
				// Throws before reading, so callers never get a value for a null element.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// A plain field read that raises no events and needs no transaction.
				return element.numberValuePropertyStorage;
			}

			/// <summary>
			/// There are no comments for NumberValue in the schema.
			/// </summary>
			public sealed override void SetValue(NumberEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// Equal strings skip the events entirely, so setting the same value twice adds no
				// undo step. The value is kept as text, so "5" and "05" count as different and
				// each raises a change.
				if (newValue != oldValue)
				{
					// Fired while the field still holds the old value, so the undo record captures
					// what to restore.
					this.ValueChanging(element, oldValue, newValue);
					element.numberValuePropertyStorage = newValue;
					// Fired only after the field has been updated; listeners reading the property
					// here see the new text.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		/// <summary>
		/// There are no comments for SelvoFen.UIProcessDesigner.NumberEntry.NumberValue.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("9313c5ae-5dcd-4344-a8fe-35950a0a6dd0")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NumberEntry/NumberValue.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NumberEntry/NumberValue.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string NumberValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Defaults to an empty string, never null, for a new element.
				return this.numberValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the handler singleton so the change events and undo record happen
				// on every write, not just edits made in the property grid.
				global::SelvoFen.UIProcessDesigner.NumberEntry.NumberValuePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
