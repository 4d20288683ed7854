#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// There are no comments for SelvoFen.UIProcessDesigner.NumberEntryNA.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("6f46c972-59eb-4c1e-9ff4-6a0819ff31bd")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.NumberEntryNA")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NumberEntryNA.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NumberEntryNA.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class NumberEntryNA : NumberEntry
	{
		#region Constructor

		/// <summary>
		/// NumberEntryNA domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x6f46c972, 0x59eb, 0x4c1e, 0x9f, 0xf4, 0x6a, 0x08, 0x19, 0xff, 0x31, 0xbd);
		/// <summary>
		/// NumberEntryNA Domain Class Constructor
		/// </summary>
		/// <param name="store">Store where new element is created</param>
		/// <param name="propertyAssignments">New element property assignments</param>
		public NumberEntryNA(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}

		/// <summary>
		/// NumberEntryNA Domain Class Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is created</param>
		/// <param name="propertyAssignments">New element property assignments</param>
		public NumberEntryNA(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Domain Properties

		/// <summary>
		/// NumberEntryNA.NotApplicable domain property id.
		/// </summary>
		public static readonly global::System.Guid NotApplicableDomainPropertyId = new global::System.Guid(0x4a0b5350, 0x1b7d, 0x41ca, 0x9b, 0xaf, 0xbe, 0x28, 0xd8, 0x85, 0x69, 0x1e);
		/// Storage for NotApplicable
		private bool notApplicablePropertyStorage;
		#region NotApplicablePropertyHandler
		/// <summary>
		/// NumberEntryNA.NotApplicable domain property handler.
		/// </summary>
		internal sealed class NotApplicablePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<NumberEntryNA, bool>
		{
			/// Private constructor for singleton pattern
			private NotApplicablePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Property handler singleton
			/// </summary>
			public static readonly NotApplicablePropertyHandler Instance = new NotApplicablePropertyHandler();

			/// <summary>
			/// Returns the id of this property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get	
				{
					// This Guid has to match the DomainObjectId on NotApplicable so the store
					// sends reads, writes and undo for this property to this handler.
					return NumberEntryNA.NotApplicableDomainPropertyId;
				}
			}

			/// <summary>
			/// There are no comments for NotApplicable in the schema.
			/// </summary>
			public sealed override bool GetValue(NumberEntryNA element)
			{
				// A null element is rejected before the flag is read or changed.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored flag without raising events, so reading it needs no
				// transaction.
				return element.notApplicablePropertyStorage;
			}

			/// <summary>
			/// There are no comments for NotApplicable in the schema.
			/// </summary>
			public sealed override void SetValue(NumberEntryNA element, bool newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				bool oldValue = this.GetValue(element);
				// Only a real flip of the flag raises events; setting it to its current value
				// records nothing and leaves undo history unchanged.
				if (newValue != oldValue)
				{
					// Raised while the field still holds the old flag, so undo can put it back.
					this.ValueChanging(element, oldValue, newValue);
					element.notApplicablePropertyStorage = newValue;
					// Raised after the write, so listeners see the updated flag when they read it.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		/// <summary>
		/// There are no comments for SelvoFen.UIProcessDesigner.NumberEntryNA.NotApplicable.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("4a0b5350-1b7d-41ca-9baf-be28d885691e")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NumberEntryNA/NotApplicable.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NumberEntryNA/NotApplicable.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public bool NotApplicable
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The backing bool has no initializer, so a new element starts with the flag
				// false.
				return this.notApplicablePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The setter defers to the handler so a toggle in the grid or in code is tracked
				// for undo the same way. This flag is separate from the inherited NumberValue;
				// setting one never changes the other.
				global::SelvoFen.UIProcessDesigner.NumberEntryNA.NotApplicablePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
