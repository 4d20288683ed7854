using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// A DateTimeEntryNA.
	/// </summary>
	[DescriptionResource("SelvoFen.UIProcessDesigner.DateTimeEntryNA.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("4ebdd478-89f4-43c7-ab7f-d133fbdce33d")]
	[CLSCompliant(true)]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.DateTimeEntryNA")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.DateTimeEntryNA.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	public class DateTimeEntryNA : DateTimeEntry
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of DateTimeEntryNA.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Called from strongly-typed Create() only, which checks arguments.")]
		public DateTimeEntryNA(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of DateTimeEntryNA.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public DateTimeEntryNA(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Properties
		/// <summary>
		/// Domain class Id for DateTimeEntryNA.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x4ebdd478, 0x89f4, 0x43c7, 0xab, 0x7f, 0xd1, 0x33, 0xfb, 0xdc, 0xe3, 0x3d);

		#region NotApplicable domain property code

		/// <summary>
		/// NotApplicable domain property Id.
		/// </summary>
		public static readonly global::System.Guid NotApplicableDomainPropertyId = new global::System.Guid(0x74a3452c, 0xb866, 0x4431, 0xbc, 0x40, 0x3b, 0x20, 0x9a, 0x3, 0xdd, 0x47);

		/// <summary>
		/// This field is kept apart from DateEntryNA's flag; DateTimeEntryNA derives from
		/// DateTimeEntry, so the flag is declared again with its own property id.
		/// </summary>
		private bool notApplicablePropertyStorage;
		/// <summary>
		/// Storage for NotApplicable.
		/// </summary>
		[DescriptionResource("SelvoFen.UIProcessDesigner.DateTimeEntryNA/NotApplicable.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("74a3452c-b866-4431-bc40-3b209a03dd47")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.DateTimeEntryNA/NotApplicable.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public bool NotApplicable
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return notApplicablePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes go through the handler so change events fire and the edit can be undone.
				NotApplicablePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Binds this class's NotApplicable field to its own id, not to the id DateEntryNA uses.
		/// </summary>
		internal sealed class NotApplicablePropertyHandler : DomainPropertyValueHandler<DateTimeEntryNA, bool>
		{
			/// <summary>
			/// Only the static Instance may exist.
			/// </summary>
			private NotApplicablePropertyHandler()
			{
			}

			/// <summary>
			/// NotApplicable Domain Property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match this property's DomainObjectId; sharing DateEntryNA's id would
					// mix up the two properties.
					return NotApplicableDomainPropertyId;
				}
			}

			/// <summary>
			/// Singleton instance of NotApplicablePropertyHandler.
			/// </summary>
			public static readonly NotApplicablePropertyHandler Instance = new NotApplicablePropertyHandler();

			/// <summary>
			/// Gets the storage associated with the given element.
			/// </summary>
			/// <param name="element">Element for the value is stored.</param>
			/// <returns>TNewValueType NotApplicable value.</returns>
			public sealed override bool GetValue(DateTimeEntryNA element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Direct field read without events.
				return element.notApplicablePropertyStorage;
			}

			/// <summary>
			/// Sets and raises event for the change in storage for the given element.
			/// </summary>
			/// <param name="element">Element for the value is to be stored.</param>
			/// <param name="newValue">New value for the property.</param>
			public sealed override void SetValue(DateTimeEntryNA element, bool newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Read before any change so the notifications get the prior value.
				bool oldValue = GetValue(element);
				// Assigning the same bool again is ignored, so nothing is raised or recorded.
				if (newValue != oldValue)
				{
					// ValueChanging, then the write, then ValueChanged; the store relies on this
					// order.
					ValueChanging(element, oldValue, newValue);
					element.notApplicablePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion	// NotApplicable domain property code
		#endregion	// Properties
	}
}
