using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// A DateTimeEntry.
	/// </summary>
	[DescriptionResource("SelvoFen.UIProcessDesigner.DateTimeEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("ffaca876-30d9-4842-97cb-1cd6d621d0d0")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.DateTimeEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.DateTimeEntry")]
	public class DateTimeEntry : DateEntry
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of DateTimeEntry.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Called from strongly-typed Create() only, which checks arguments.")]
		public DateTimeEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of DateTimeEntry.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public DateTimeEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Properties
		/// <summary>
		/// Domain class Id for DateTimeEntry.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xffaca876, 0x30d9, 0x4842, 0x97, 0xcb, 0x1c, 0xd6, 0xd6, 0x21, 0xd0, 0xd0);

		#region Time domain property code

		/// <summary>
		/// Time domain property Id.
		/// </summary>
		public static readonly global::System.Guid TimeDomainPropertyId = new global::System.Guid(0x76371b36, 0xebfd, 0x49d8, 0x9b, 0x2b, 0xdd, 0x7e, 0x80, 0xb0, 0xb1, 0x46);

		/// <summary>
		/// Starts as an empty string rather than null, so a new entry reads "" until set; SetValue
		/// does not check for null and will store it.
		/// </summary>
		private string timePropertyStorage = string.Empty;
		/// <summary>
		/// Storage for Time.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.DateTimeEntry/Time.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("76371b36-ebfd-49d8-9b2b-dd7e80b0b146")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.DateTimeEntry/Time.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string Time
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return timePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routing through the handler lets the store raise change events and record the
				// edit for undo; writing the field here would bypass both.
				TimePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Maps the Time field to TimeDomainPropertyId so the store can get and set it by id.
		/// </summary>
		internal sealed class TimePropertyHandler : DomainPropertyValueHandler<DateTimeEntry, string>
		{
			/// <summary>
			/// Private constructor: only the static Instance exists.
			/// </summary>
			private TimePropertyHandler()
			{
			}

			/// <summary>
			/// Time Domain Property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Has to equal the DomainObjectId on Time, or the property is tied to the
					// wrong id.
					return TimeDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of TimePropertyHandler.
			/// </summary>
			public static readonly TimePropertyHandler Instance = new TimePropertyHandler();

			/// <summary>
			/// Gets the storage associated with the given element.
			/// </summary>
			/// <param name="element">Element for the value is stored.</param>
			/// <returns>string Time value.</returns>
			public sealed override string GetValue(DateTimeEntry element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// A plain field read with no events, used by SetValue to get the old value.
				return element.timePropertyStorage;
			}

			/// <summary>
			/// Sets and raises event for the change in storage for the given element.
			/// </summary>
			/// <param name="element">Element for the value is to be stored.</param>
			/// <param name="newValue">New value for the property.</param>
			public sealed override void SetValue(DateTimeEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Captured before the write so both values can go to the change notifications.
				string oldValue = GetValue(element);
				// String != compares by value and is case-sensitive; "" and null count as
				// different, so changing one to the other fires events.
				if (newValue != oldValue)
				{
					// ValueChanging runs while the field still holds oldValue, then the field is
					// written, then ValueChanged runs.
					ValueChanging(element, oldValue, newValue);
					element.timePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion	// Time domain property code
		#endregion	// Properties
	}
}
