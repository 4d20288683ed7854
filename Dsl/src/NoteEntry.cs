#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// There are no comments for SelvoFen.UIProcessDesigner.NoteEntry.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("7aa20869-683a-4c6f-98bc-57195b6840c7")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.NoteEntry")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NoteEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NoteEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class NoteEntry : FormResource
	{
		#region Constructor

		/// <summary>
		/// NoteEntry domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x7aa20869, 0x683a, 0x4c6f, 0x98, 0xbc, 0x57, 0x19, 0x5b, 0x68, 0x40, 0xc7);
		/// <summary>
		/// NoteEntry Domain Class Constructor
		/// </summary>
		/// <param name="store">Store where new element is created</param>
		/// <param name="propertyAssignments">New element property assignments</param>
		public NoteEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}

		/// <summary>
		/// NoteEntry Domain Class Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is created</param>
		/// <param name="propertyAssignments">New element property assignments</param>
		public NoteEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Domain Properties

		/// <summary>
		/// NoteEntry.NoteText domain property id.
		/// </summary>
		public static readonly global::System.Guid NoteTextDomainPropertyId = new global::System.Guid(0xf6c26f6c, 0xc08d, 0x4cb2, 0xb4, 0xcb, 0xf8, 0x49, 0x58, 0xb4, 0xc2, 0x5c);
		/// Storage for NoteText
		private string noteTextPropertyStorage = string.Empty;
		#region NoteTextPropertyHandler
		/// <summary>
		/// NoteEntry.NoteText domain property handler.
		/// </summary>
		internal sealed class NoteTextPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<NoteEntry, string>
		{
			/// Private constructor for singleton pattern
			private NoteTextPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Property handler singleton
			/// </summary>
			public static readonly NoteTextPropertyHandler Instance = new NoteTextPropertyHandler();

			/// <summary>
			/// Returns the id of this property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get	
				{
					// The Guid returned here must match the DomainObjectId on the NoteText
					// property, since the store uses it to route reads, writes and undo records to
					// this handler.
					return NoteEntry.NoteTextDomainPropertyId;
				}
			}

			/// <summary>
			/// There are no comments for NoteText in the schema.
			/// </summary>
			public sealed override string GetValue(NoteEntry element)
			{
				// A null element is rejected before any event fires, so nothing is recorded for
				// it.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads the field directly and raises no events, so a get never enters a
				// transaction.
				return element.noteTextPropertyStorage;
			}

			/// <summary>
			/// There are no comments for NoteText in the schema.
			/// </summary>
			public sealed override void SetValue(NoteEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// A set to the same string is a no-op, so no change event fires and no undo entry
				// is recorded; the comparison is by string value, so two distinct instances
				// holding equal text count as unchanged.
				if (newValue != oldValue)
				{
					// ValueChanging must run before the field is written so listeners and the undo
					// record see the old value still in place.
					this.ValueChanging(element, oldValue, newValue);
					element.noteTextPropertyStorage = newValue;
					// ValueChanged runs only after the store holds the new value; swapping these
					// lines would leave undo unable to restore the text.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		/// <summary>
		/// There are no comments for SelvoFen.UIProcessDesigner.NoteEntry.NoteText.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("f6c26f6c-c08d-4cb2-b4cb-f84958b4c25c")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NoteEntry/NoteText.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NoteEntry/NoteText.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string NoteText
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Starts as an empty string, not null, for a new element.
				return this.noteTextPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes go through the handler singleton rather than the field so every change,
				// whether from the grid or from code, is tracked for undo in the same way.
				global::SelvoFen.UIProcessDesigner.NoteEntry.NoteTextPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
