#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// There are no comments for SelvoFen.UIProcessDesigner.PasswordEntry.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("009dbe4d-a33a-4e7f-a2a0-43842c9b7a79")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.PasswordEntry")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.PasswordEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.PasswordEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class PasswordEntry : FormResource
	{
		#region Constructor

		/// <summary>
		/// PasswordEntry domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x009dbe4d, 0xa33a, 0x4e7f, 0xa2, 0xa0, 0x43, 0x84, 0x2c, 0x9b, 0x7a, 0x79);
		/// <summary>
		/// PasswordEntry Domain Class Constructor
		/// </summary>
		/// <param name="store">Store where new element is created</param>
		/// <param name="propertyAssignments">New element property assignments</param>
		public PasswordEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}

		/// <summary>
		/// PasswordEntry Domain Class Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is created</param>
		/// <param name="propertyAssignments">New element property assignments</param>
		public PasswordEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Domain Properties

		/// <summary>
		/// PasswordEntry.Password domain property id.
		/// </summary>
		public static readonly global::System.Guid PasswordDomainPropertyId = new global::System.Guid(0x6478ac76, 0x3610, 0x4fa0, 0x8e, 0x6c, 0x80, 0x53, 0x58, 0xa0, 0x91, 0x15);
		/// Storage for Password
		private string passwordPropertyStorage = string.Empty;
		#region PasswordPropertyHandler
		/// <summary>
		/// PasswordEntry.Password domain property handler.
		/// </summary>
		internal sealed class PasswordPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PasswordEntry, string>
		{
			/// Private constructor for singleton pattern
			private PasswordPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Property handler singleton
			/// </summary>
			public static readonly PasswordPropertyHandler Instance = new PasswordPropertyHandler();

			/// <summary>
			/// Returns the id of this property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get	
				{
					// The Guid here must equal the DomainObjectId on Password so the store can
					// locate this handler for reads, writes and undo.
					return PasswordEntry.PasswordDomainPropertyId;
				}
			}

			/// <summary>
			/// There are no comments for Password in the schema.
			/// </summary>
			public sealed override string GetValue(PasswordEntry element)
			{
				// Throws for a null element before anything is read.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored text directly, with no events and no transaction needed.
				return element.passwordPropertyStorage;
			}

			/// <summary>
			/// There are no comments for Password in the schema.
			/// </summary>
			public sealed override void SetValue(PasswordEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// An unchanged string raises no events and leaves no undo step; equality is by
				// string content, not by reference.
				if (newValue != oldValue)
				{
					// Raised before the field is overwritten so the undo record holds the previous
					// text.
					this.ValueChanging(element, oldValue, newValue);
					element.passwordPropertyStorage = newValue;
					// Raised only after the field holds the new text. Old and new values are both
					// passed along here, so whatever listens receives the previous password as
					// plain text.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		/// <summary>
		/// There are no comments for SelvoFen.UIProcessDesigner.PasswordEntry.Password.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("6478ac76-3610-4fa0-8e6c-805358a09115")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.PasswordEntry/Password.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.PasswordEntry/Password.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string Password
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns the stored text as is; a new element starts with an empty string, never
				// null.
				return this.passwordPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler singleton so each change passes through the same change
				// events and undo tracking as any other property.
				global::SelvoFen.UIProcessDesigner.PasswordEntry.PasswordPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
