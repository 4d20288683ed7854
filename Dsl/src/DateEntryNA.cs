using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// A DateEntryNA.
	/// </summary>
	[DomainObjectId("6ca3b21a-8651-4a5c-9be3-20bfb92ad9b2")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.DateEntryNA.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.DateEntryNA.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.DateEntryNA")]
	[CLSCompliant(true)]
	public class DateEntryNA : DateEntry
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of DateEntryNA.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Called from strongly-typed Create() only, which checks arguments.")]
		public DateEntryNA(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of DateEntryNA.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public DateEntryNA(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Properties
		/// <summary>
		/// Domain class Id for DateEntryNA.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x6ca3b21a, 0x8651, 0x4a5c, 0x9b, 0xe3, 0x20, 0xbf, 0xb9, 0x2a, 0xd9, 0xb2);

		#region NotApplicable domain property code

		/// <summary>
		/// NotApplicable domain property Id.
		/// </summary>
		public static readonly global::System.Guid NotApplicableDomainPropertyId = new global::System.Guid(0x00c628b7, 0x9082, 0x46c5, 0xa9, 0x1c, 0xa4, 0x73, 0x85, 0x20, 0x73, 0xf8);

		/// <summary>
		/// Default false, so a new DateEntryNA starts out applicable until the flag is set through
		/// the setter.
		/// </summary>
		private bool notApplicablePropertyStorage;
		/// <summary>
		/// Storage for NotApplicable.
		/// </summary>
		[DisplayNameResource("SelvoFen.UIProcessDesigner.DateEntryNA/NotApplicable.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.DateEntryNA/NotApplicable.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("00c628b7-9082-46c5-a91c-a473852073f8")]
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
				// All writes go through the handler so the store sees ValueChanging and
				// ValueChanged; writing the field here would skip change tracking and undo.
				NotApplicablePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Ties the NotApplicable field to its domain property id so the store can read and write
		/// it by id, not by member name.
		/// </summary>
		internal sealed class NotApplicablePropertyHandler : DomainPropertyValueHandler<DateEntryNA, bool>
		{
			/// <summary>
			/// Private so Instance is the only handler; every write for this property goes through
			/// that one object.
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
					// Must match the DomainObjectId on the property, or the store binds the
					// property to the wrong id.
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
			public sealed override bool GetValue(DateEntryNA element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads the field directly, raising no events, so SetValue can take the old value
				// without side effects.
				return element.notApplicablePropertyStorage;
			}

			/// <summary>
			/// Sets and raises event for the change in storage for the given element.
			/// </summary>
			/// <param name="element">Element for the value is to be stored.</param>
			/// <param name="newValue">New value for the property.</param>
			public sealed override void SetValue(DateEntryNA element, bool newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is read first, because the change notifications need both old and
				// new values.
				bool oldValue = GetValue(element);
				// Setting the same value again does nothing: no events fire and no undo step is
				// recorded.
				if (newValue != oldValue)
				{
					// Order matters: ValueChanging sees the field still holding oldValue, the
					// store is written, then ValueChanged runs with the new value in place.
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
