namespace SelvoFen.UIProcessDesigner
{
	#region SingleSelectOtherEntry domain class

	/// <summary>
	/// DomainClass SingleSelectOtherEntry.
	/// Description for UIProcessDesigner.SingleSelectOtherEntry
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("35a3cbf7-041a-422b-b392-ee944f0fd076")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.SingleSelectOtherEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.SingleSelectOtherEntry")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.SingleSelectOtherEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	public class SingleSelectOtherEntry : global::SelvoFen.UIProcessDesigner.SingleSelectEntry
	{
		#region Constructor, domain class Id

		/// <summary>
		/// SingleSelectOtherEntry domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x35a3cbf7, 0x41a, 0x422b, 0xb3, 0x92, 0xee, 0x94, 0x4f, 0xf, 0xd0, 0x76);

		/// <summary>
		/// SingleSelectOtherEntry domain class default constructor.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">New instance property assignments</param>
		/// <remarks>
		/// Call this constructor to create an instance of SingleSelectOtherEntry in a specified store, providing propertyAssignments (if any) to be set after instance is created.
		/// Important: Should not be used to create instance, in partition that is other than store's default partition.
		/// </remarks>
		public SingleSelectOtherEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null :  store.DefaultPartition), propertyAssignments)
		{
		}

		/// <summary>
		/// SingleSelectOtherEntry domain class constructor for partitioning support.
		/// </summary>
		/// <param name="partition">New instance partition. </param>
		/// <param name="propertyAssignments">New instance property assignments</param>
		/// <remarks>
		/// Call this constructor to create an instance of SingleSelectOtherEntry, in a partition provided and sets propertyAssignments (if any) to be set after instance is created.
		/// </remarks>
		public SingleSelectOtherEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}


		#endregion

		#region OtherSelected domain property code


		/// <summary>
		/// OtherSelected domain property Id.
		/// </summary>
		public static readonly global::System.Guid OtherSelectedDomainPropertyId = new global::System.Guid(0x5a3a747c, 0x1517, 0x4fe2, 0x9e, 0xc2, 0xfc, 0x67, 0xd6, 0xf0, 0x3, 0x29);

		/// <summary>
		/// The Guid in this attribute must equal OtherSelectedDomainPropertyId above and the one
		/// the handler returns from DomainPropertyId. If they differ, the property is bound under
		/// two identities.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("5a3a747c-1517-4fe2-9ec2-fc67d6f00329")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.SingleSelectOtherEntry/OtherSelected.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.SingleSelectOtherEntry/OtherSelected.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public bool OtherSelected
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.otherSelectedPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The setter never writes the field itself; it hands off to the handler so the
				// change runs through the store's notifications. The getter reads the field
				// directly, because reading needs no notification.
				OtherSelectedPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// A new element starts with false, so "other" is unselected until something sets it.
		/// </summary>
		private bool otherSelectedPropertyStorage = default(bool);

		/// <summary>
		/// Every value change for OtherSelected goes through this handler, so the store sees it. A
		/// private constructor plus the static Instance means one shared handler per property,
		/// holding no per-element state.
		/// </summary>
		internal sealed class OtherSelectedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.SingleSelectOtherEntry, bool>
		{
			#region Constructor, domain property Id

			private OtherSelectedPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// OtherSelected domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return OtherSelectedDomainPropertyId;
				}
			}
			#endregion
			#region GetValue, SetValue overrides

			/// <summary>
			/// OtherSelected domain property value handler getter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <returns>OtherSelected value.</returns>
			/// <remarks>
			/// Call this method to retrieve value of OtherSelected property, in instance of element SingleSelectOtherEntry.
			/// You should never access OtherSelected property directly, but only through this method.
			/// </remarks>
			public sealed override bool GetValue(global::SelvoFen.UIProcessDesigner.SingleSelectOtherEntry element)
			{
				if (element == null)
				{
					// A null element is rejected before any field access, so callers get
					// ArgumentNullException and not NullReferenceException.
					throw new global::System.ArgumentNullException("element");
				}
				return element.otherSelectedPropertyStorage;
			}

			/// <summary>
			/// OtherSelected domain property value handler setter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <param name="newValue">new OtherSelected value.</param>
			/// <remarks>
			/// Call this method to modify value of OtherSelected property, in instance of element SingleSelectOtherEntry.
			/// You should never access OtherSelected property directly, but only through this method.
			/// </remarks>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.SingleSelectOtherEntry element, bool newValue)
			{
				if (element == null)
				{
					// The null check runs before GetValue, so a null element never reaches either
					// notification.
					throw new global::System.ArgumentNullException("element");
				}
				// The old value comes from GetValue and not straight from the field, so the null
				// check and the read follow one path. It must be captured before the field is
				// overwritten, because both notifications are passed the pair.
				bool oldValue = this.GetValue(element);
				// Setting the value it already holds returns at once and raises no ValueChanging
				// or ValueChanged, so repeated identical assignments leave no trace in the store.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// The field is written only between ValueChanging and ValueChanged. Handlers
					// of ValueChanging still read the old value from the element, and ValueChanged
					// sees the new one. Writing the field anywhere else skips both notifications.
					element.otherSelectedPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion
			#region Singleton

			/// <summary>
			/// Singleton instance of OtherSelectedPropertyHandler.
			/// </summary>
			public static readonly OtherSelectedPropertyHandler Instance = new OtherSelectedPropertyHandler();
			#endregion
		}
		#endregion

		#region OtherValue domain property code


		/// <summary>
		/// OtherValue domain property Id.
		/// </summary>
		public static readonly global::System.Guid OtherValueDomainPropertyId = new global::System.Guid(0x91197895, 0xd3e4, 0x4480, 0x98, 0xcf, 0x5e, 0xc4, 0xbd, 0x60, 0xac, 0xc3);

		/// <summary>
		/// The Guid in this attribute must match OtherValueDomainPropertyId and the handler's
		/// DomainPropertyId.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("91197895-d3e4-4480-98cf-5ec4bd60acc3")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.SingleSelectOtherEntry/OtherValue.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.SingleSelectOtherEntry/OtherValue.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string OtherValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.otherValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Every write goes through the handler, so the change is reported to the store.
				OtherValuePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// A new element starts with an empty string, not null, so readers of a fresh element never
		/// get null unless null is later assigned.
		/// </summary>
		private string otherValuePropertyStorage = string.Empty;

		/// <summary>
		/// Handler for OtherValue, built the same way as the OtherSelected handler: one shared
		/// instance, with no per-element state.
		/// </summary>
		internal sealed class OtherValuePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.SingleSelectOtherEntry, string>
		{
			#region Constructor, domain property Id

			private OtherValuePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// OtherValue domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return OtherValueDomainPropertyId;
				}
			}
			#endregion
			#region GetValue, SetValue overrides

			/// <summary>
			/// OtherValue domain property value handler getter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <returns>OtherValue value.</returns>
			/// <remarks>
			/// Call this method to retrieve value of OtherValue property, in instance of element SingleSelectOtherEntry.
			/// You should never access OtherValue property directly, but only through this method.
			/// </remarks>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.SingleSelectOtherEntry element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.otherValuePropertyStorage;
			}

			/// <summary>
			/// OtherValue domain property value handler setter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <param name="newValue">new OtherValue value.</param>
			/// <remarks>
			/// Call this method to modify value of OtherValue property, in instance of element SingleSelectOtherEntry.
			/// You should never access OtherValue property directly, but only through this method.
			/// </remarks>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.SingleSelectOtherEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// String != compares contents, not references, so assigning an equal string held
				// in another instance is treated as no change and raises nothing. A null value
				// differs from string.Empty, so going from the empty default to null still counts
				// as a change.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// Nothing in this setter rejects null. Once null is assigned, the getter
					// returns null, even though new elements start with string.Empty.
					element.otherValuePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion
			#region Singleton

			/// <summary>
			/// Singleton instance of OtherValuePropertyHandler.
			/// </summary>
			public static readonly OtherValuePropertyHandler Instance = new OtherValuePropertyHandler();
			#endregion
		}
		#endregion

	}
	#endregion


	#region MultiSelectEntry domain class

	/// <summary>
	/// DomainClass MultiSelectEntry.
	/// Description for UIProcessDesigner.MultiSelectEntry
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("b65f8dd9-b4fd-46c7-bc8b-dc832880ba53")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.MultiSelectEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.MultiSelectEntry")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.MultiSelectEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	public class MultiSelectEntry : global::SelvoFen.UIProcessDesigner.SelectEntry
	{
		#region Constructor, domain class Id

		/// <summary>
		/// MultiSelectEntry domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xb65f8dd9, 0xb4fd, 0x46c7, 0xbc, 0x8b, 0xdc, 0x83, 0x28, 0x80, 0xba, 0x53);

		/// <summary>
		/// MultiSelectEntry domain class default constructor.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">New instance property assignments</param>
		/// <remarks>
		/// Call this constructor to create an instance of MultiSelectEntry in a specified store, providing propertyAssignments (if any) to be set after instance is created.
		/// Important: Should not be used to create instance, in partition that is other than store's default partition.
		/// </remarks>
		public MultiSelectEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null :  store.DefaultPartition), propertyAssignments)
		{
		}

		/// <summary>
		/// MultiSelectEntry domain class constructor for partitioning support.
		/// </summary>
		/// <param name="partition">New instance partition. </param>
		/// <param name="propertyAssignments">New instance property assignments</param>
		/// <remarks>
		/// Call this constructor to create an instance of MultiSelectEntry, in a partition provided and sets propertyAssignments (if any) to be set after instance is created.
		/// </remarks>
		public MultiSelectEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}


		#endregion

	}
	#endregion


	#region MultiSelectOtherEntry domain class

	/// <summary>
	/// DomainClass MultiSelectOtherEntry.
	/// Description for UIProcessDesigner.MultiSelectOtherEntry
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("4f6b6be8-8765-4b39-89cb-c23929e0227e")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.MultiSelectOtherEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.MultiSelectOtherEntry")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.MultiSelectOtherEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	public class MultiSelectOtherEntry : global::SelvoFen.UIProcessDesigner.MultiSelectEntry
	{
		#region Constructor, domain class Id

		/// <summary>
		/// MultiSelectOtherEntry domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x4f6b6be8, 0x8765, 0x4b39, 0x89, 0xcb, 0xc2, 0x39, 0x29, 0xe0, 0x22, 0x7e);

		/// <summary>
		/// MultiSelectOtherEntry domain class default constructor.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">New instance property assignments</param>
		/// <remarks>
		/// Call this constructor to create an instance of MultiSelectOtherEntry in a specified store, providing propertyAssignments (if any) to be set after instance is created.
		/// Important: Should not be used to create instance, in partition that is other than store's default partition.
		/// </remarks>
		public MultiSelectOtherEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null :  store.DefaultPartition), propertyAssignments)
		{
		}

		/// <summary>
		/// MultiSelectOtherEntry domain class constructor for partitioning support.
		/// </summary>
		/// <param name="partition">New instance partition. </param>
		/// <param name="propertyAssignments">New instance property assignments</param>
		/// <remarks>
		/// Call this constructor to create an instance of MultiSelectOtherEntry, in a partition provided and sets propertyAssignments (if any) to be set after instance is created.
		/// </remarks>
		public MultiSelectOtherEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}


		#endregion

		#region OtherSelected domain property code


		/// <summary>
		/// OtherSelected domain property Id.
		/// </summary>
		public static readonly global::System.Guid OtherSelectedDomainPropertyId = new global::System.Guid(0xf29db679, 0x2c2d, 0x4f28, 0xa5, 0x36, 0x63, 0x14, 0xd9, 0xc3, 0x6d, 0x58);

		/// <summary>
		/// This Guid differs from SingleSelectOtherEntry's OtherSelected, so the two OtherSelected
		/// properties stay separate in the model. It must match OtherSelectedDomainPropertyId in
		/// this class.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("f29db679-2c2d-4f28-a536-6314d9c36d58")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.MultiSelectOtherEntry/OtherSelected.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.MultiSelectOtherEntry/OtherSelected.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public bool OtherSelected
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.otherSelectedPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler so that the store is notified.
				OtherSelectedPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// A new element starts with false, just as on the single-select class.
		/// </summary>
		private bool otherSelectedPropertyStorage = default(bool);

		/// <summary>
		/// Handler for MultiSelectOtherEntry's OtherSelected. It is a separate type from
		/// SingleSelectOtherEntry's handler, with its own property Id, because the two classes do
		/// not share this property through inheritance.
		/// </summary>
		internal sealed class OtherSelectedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.MultiSelectOtherEntry, bool>
		{
			#region Constructor, domain property Id

			private OtherSelectedPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// OtherSelected domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return OtherSelectedDomainPropertyId;
				}
			}
			#endregion
			#region GetValue, SetValue overrides

			/// <summary>
			/// OtherSelected domain property value handler getter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <returns>OtherSelected value.</returns>
			/// <remarks>
			/// Call this method to retrieve value of OtherSelected property, in instance of element MultiSelectOtherEntry.
			/// You should never access OtherSelected property directly, but only through this method.
			/// </remarks>
			public sealed override bool GetValue(global::SelvoFen.UIProcessDesigner.MultiSelectOtherEntry element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.otherSelectedPropertyStorage;
			}

			/// <summary>
			/// OtherSelected domain property value handler setter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <param name="newValue">new OtherSelected value.</param>
			/// <remarks>
			/// Call this method to modify value of OtherSelected property, in instance of element MultiSelectOtherEntry.
			/// You should never access OtherSelected property directly, but only through this method.
			/// </remarks>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.MultiSelectOtherEntry element, bool newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				bool oldValue = this.GetValue(element);
				// An assignment that changes nothing raises no notification.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// The field is written only between the changing and changed notifications.
					element.otherSelectedPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion
			#region Singleton

			/// <summary>
			/// Singleton instance of OtherSelectedPropertyHandler.
			/// </summary>
			public static readonly OtherSelectedPropertyHandler Instance = new OtherSelectedPropertyHandler();
			#endregion
		}
		#endregion

		#region OtherValue domain property code


		/// <summary>
		/// OtherValue domain property Id.
		/// </summary>
		public static readonly global::System.Guid OtherValueDomainPropertyId = new global::System.Guid(0x54f84ab2, 0x872f, 0x41a2, 0x8e, 0x6f, 0xd3, 0xc2, 0x38, 0xad, 0x30, 0x63);

		/// <summary>
		/// This Guid must match OtherValueDomainPropertyId in this class. It is separate from the
		/// single-select OtherValue Id.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("54f84ab2-872f-41a2-8e6f-d3c238ad3063")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.MultiSelectOtherEntry/OtherValue.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.MultiSelectOtherEntry/OtherValue.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string OtherValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.otherValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler so that the store is notified.
				OtherValuePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// A new element starts with an empty string, not null.
		/// </summary>
		private string otherValuePropertyStorage = string.Empty;

		internal sealed class OtherValuePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.MultiSelectOtherEntry, string>
		{
			#region Constructor, domain property Id

			private OtherValuePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// OtherValue domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return OtherValueDomainPropertyId;
				}
			}
			#endregion
			#region GetValue, SetValue overrides

			/// <summary>
			/// OtherValue domain property value handler getter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <returns>OtherValue value.</returns>
			/// <remarks>
			/// Call this method to retrieve value of OtherValue property, in instance of element MultiSelectOtherEntry.
			/// You should never access OtherValue property directly, but only through this method.
			/// </remarks>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.MultiSelectOtherEntry element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.otherValuePropertyStorage;
			}

			/// <summary>
			/// OtherValue domain property value handler setter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <param name="newValue">new OtherValue value.</param>
			/// <remarks>
			/// Call this method to modify value of OtherValue property, in instance of element MultiSelectOtherEntry.
			/// You should never access OtherValue property directly, but only through this method.
			/// </remarks>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.MultiSelectOtherEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// Strings are compared by content, and null counts as different from the empty
				// default.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// Null is stored as given; nothing here replaces it with an empty string.
					element.otherValuePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion
			#region Singleton

			/// <summary>
			/// Singleton instance of OtherValuePropertyHandler.
			/// </summary>
			public static readonly OtherValuePropertyHandler Instance = new OtherValuePropertyHandler();
			#endregion
		}
		#endregion

	}
	#endregion


	#region NameEntry domain class

	/// <summary>
	/// DomainClass NameEntry.
	/// Description for UIProcessDesigner.NameEntry
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("c3dc74ed-da8b-4d9b-b99f-65f1d0918a01")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NameEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.NameEntry")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NameEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	public class NameEntry : global::SelvoFen.UIProcessDesigner.FormResource
	{
		#region Constructor, domain class Id

		/// <summary>
		/// NameEntry domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xc3dc74ed, 0xda8b, 0x4d9b, 0xb9, 0x9f, 0x65, 0xf1, 0xd0, 0x91, 0x8a, 0x01);

		/// <summary>
		/// NameEntry domain class default constructor.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">New instance property assignments</param>
		/// <remarks>
		/// Call this constructor to create an instance of NameEntry in a specified store, providing propertyAssignments (if any) to be set after instance is created.
		/// Important: Should not be used to create instance, in partition that is other than store's default partition.
		/// </remarks>
		public NameEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null :  store.DefaultPartition), propertyAssignments)
		{
		}

		/// <summary>
		/// NameEntry domain class constructor for partitioning support.
		/// </summary>
		/// <param name="partition">New instance partition. </param>
		/// <param name="propertyAssignments">New instance property assignments</param>
		/// <remarks>
		/// Call this constructor to create an instance of NameEntry, in a partition provided and sets propertyAssignments (if any) to be set after instance is created.
		/// </remarks>
		public NameEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}


		#endregion

		#region NameTitle domain property code


		/// <summary>
		/// NameTitle domain property Id.
		/// </summary>
		public static readonly global::System.Guid NameTitleDomainPropertyId = new global::System.Guid(0x394619f0, 0xd112, 0x4eb9, 0x8f, 0x20, 0xbb, 0xf2, 0x9b, 0x3e, 0xde, 0xc1);

		/// <summary>
		/// This Guid must match NameTitleDomainPropertyId and the one the handler returns.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("394619f0-d112-4eb9-8f20-bbf29b3edec1")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NameEntry/NameTitle.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NameEntry/NameTitle.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string NameTitle
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.nameTitlePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler so that the store is notified.
				NameTitlePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// The five name parts each start as an empty string, so a fresh NameEntry has all parts
		/// empty and none null.
		/// </summary>
		private string nameTitlePropertyStorage = string.Empty;

		/// <summary>
		/// Handler for NameTitle. Given, Middle, Family and Suffix below use the same pattern: a
		/// private constructor, one static Instance, and a null check on the element in both
		/// GetValue and SetValue.
		/// </summary>
		internal sealed class NameTitlePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.NameEntry, string>
		{
			#region Constructor, domain property Id

			private NameTitlePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// NameTitle domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return NameTitleDomainPropertyId;
				}
			}
			#endregion
			#region GetValue, SetValue overrides

			/// <summary>
			/// NameTitle domain property value handler getter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <returns>NameTitle value.</returns>
			/// <remarks>
			/// Call this method to retrieve value of NameTitle property, in instance of element NameEntry.
			/// You should never access NameTitle property directly, but only through this method.
			/// </remarks>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.NameEntry element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.nameTitlePropertyStorage;
			}

			/// <summary>
			/// NameTitle domain property value handler setter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <param name="newValue">new NameTitle value.</param>
			/// <remarks>
			/// Call this method to modify value of NameTitle property, in instance of element NameEntry.
			/// You should never access NameTitle property directly, but only through this method.
			/// </remarks>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.NameEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// An unchanged title raises no notification. The comparison is ordinal and
				// case-sensitive, so changing only the letter case counts as a change.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// The field is written only between ValueChanging and ValueChanged.
					element.nameTitlePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion
			#region Singleton

			/// <summary>
			/// Singleton instance of NameTitlePropertyHandler.
			/// </summary>
			public static readonly NameTitlePropertyHandler Instance = new NameTitlePropertyHandler();
			#endregion
		}
		#endregion

		#region Given domain property code


		/// <summary>
		/// Given domain property Id.
		/// </summary>
		public static readonly global::System.Guid GivenDomainPropertyId = new global::System.Guid(0xc813f415, 0x38f5, 0x44f5, 0x83, 0xa0, 0xc4, 0x3c, 0x3c, 0x7, 0xfe, 0x31);

		/// <summary>
		/// This Guid must match GivenDomainPropertyId.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("c813f415-38f5-44f5-83a0-c43c3c07fe31")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NameEntry/Given.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NameEntry/Given.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string Given
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.givenPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				GivenPropertyHandler.Instance.SetValue(this, value);
			}
		}
		private string givenPropertyStorage = string.Empty;

		internal sealed class GivenPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.NameEntry, string>
		{
			#region Constructor, domain property Id

			private GivenPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Given domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return GivenDomainPropertyId;
				}
			}
			#endregion
			#region GetValue, SetValue overrides

			/// <summary>
			/// Given domain property value handler getter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <returns>Given value.</returns>
			/// <remarks>
			/// Call this method to retrieve value of Given property, in instance of element NameEntry.
			/// You should never access Given property directly, but only through this method.
			/// </remarks>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.NameEntry element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.givenPropertyStorage;
			}

			/// <summary>
			/// Given domain property value handler setter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <param name="newValue">new Given value.</param>
			/// <remarks>
			/// Call this method to modify value of Given property, in instance of element NameEntry.
			/// You should never access Given property directly, but only through this method.
			/// </remarks>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.NameEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// The same content comparison as NameTitle; null differs from the empty default.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// The field is written only between the two notifications.
					element.givenPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion
			#region Singleton

			/// <summary>
			/// Singleton instance of GivenPropertyHandler.
			/// </summary>
			public static readonly GivenPropertyHandler Instance = new GivenPropertyHandler();
			#endregion
		}
		#endregion

		#region Middle domain property code


		/// <summary>
		/// Middle domain property Id.
		/// </summary>
		public static readonly global::System.Guid MiddleDomainPropertyId = new global::System.Guid(0xe308068a, 0xe34c, 0x4ba9, 0xa6, 0x5c, 0xb, 0xc0, 0x14, 0x71, 0x71, 0xd3);

		/// <summary>
		/// This Guid must match MiddleDomainPropertyId.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("e308068a-e34c-4ba9-a65c-0bc0147171d3")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NameEntry/Middle.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NameEntry/Middle.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string Middle
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.middlePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				MiddlePropertyHandler.Instance.SetValue(this, value);
			}
		}
		private string middlePropertyStorage = string.Empty;

		internal sealed class MiddlePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.NameEntry, string>
		{
			#region Constructor, domain property Id

			private MiddlePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Middle domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return MiddleDomainPropertyId;
				}
			}
			#endregion
			#region GetValue, SetValue overrides

			/// <summary>
			/// Middle domain property value handler getter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <returns>Middle value.</returns>
			/// <remarks>
			/// Call this method to retrieve value of Middle property, in instance of element NameEntry.
			/// You should never access Middle property directly, but only through this method.
			/// </remarks>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.NameEntry element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.middlePropertyStorage;
			}

			/// <summary>
			/// Middle domain property value handler setter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <param name="newValue">new Middle value.</param>
			/// <remarks>
			/// Call this method to modify value of Middle property, in instance of element NameEntry.
			/// You should never access Middle property directly, but only through this method.
			/// </remarks>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.NameEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// An unchanged value is skipped without raising a notification.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// The field is written only between the two notifications.
					element.middlePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion
			#region Singleton

			/// <summary>
			/// Singleton instance of MiddlePropertyHandler.
			/// </summary>
			public static readonly MiddlePropertyHandler Instance = new MiddlePropertyHandler();
			#endregion
		}
		#endregion

		#region Family domain property code


		/// <summary>
		/// Family domain property Id.
		/// </summary>
		public static readonly global::System.Guid FamilyDomainPropertyId = new global::System.Guid(0x1c608c3d, 0xc0a6, 0x4188, 0xa3, 0x59, 0xdb, 0x1f, 0x25, 0xd6, 0x97, 0xa4);

		/// <summary>
		/// This Guid must match FamilyDomainPropertyId.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("1c608c3d-c0a6-4188-a359-db1f25d697a4")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NameEntry/Family.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NameEntry/Family.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string Family
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.familyPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				FamilyPropertyHandler.Instance.SetValue(this, value);
			}
		}
		private string familyPropertyStorage = string.Empty;

		internal sealed class FamilyPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.NameEntry, string>
		{
			#region Constructor, domain property Id

			private FamilyPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Family domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return FamilyDomainPropertyId;
				}
			}
			#endregion
			#region GetValue, SetValue overrides

			/// <summary>
			/// Family domain property value handler getter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <returns>Family value.</returns>
			/// <remarks>
			/// Call this method to retrieve value of Family property, in instance of element NameEntry.
			/// You should never access Family property directly, but only through this method.
			/// </remarks>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.NameEntry element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.familyPropertyStorage;
			}

			/// <summary>
			/// Family domain property value handler setter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <param name="newValue">new Family value.</param>
			/// <remarks>
			/// Call this method to modify value of Family property, in instance of element NameEntry.
			/// You should never access Family property directly, but only through this method.
			/// </remarks>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.NameEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// An unchanged value is skipped without raising a notification.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// The field is written only between the two notifications.
					element.familyPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion
			#region Singleton

			/// <summary>
			/// Singleton instance of FamilyPropertyHandler.
			/// </summary>
			public static readonly FamilyPropertyHandler Instance = new FamilyPropertyHandler();
			#endregion
		}
		#endregion

		#region Suffix domain property code


		/// <summary>
		/// Suffix domain property Id.
		/// </summary>
		public static readonly global::System.Guid SuffixDomainPropertyId = new global::System.Guid(0xcfa3aff0, 0x6946, 0x4d77, 0x90, 0xaf, 0x2, 0x76, 0x97, 0xd3, 0x27, 0x45);

		/// <summary>
		/// This Guid must match SuffixDomainPropertyId.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("cfa3aff0-6946-4d77-90af-027697d32745")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.NameEntry/Suffix.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.NameEntry/Suffix.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string Suffix
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.suffixPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				SuffixPropertyHandler.Instance.SetValue(this, value);
			}
		}
		private string suffixPropertyStorage = string.Empty;

		internal sealed class SuffixPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.NameEntry, string>
		{
			#region Constructor, domain property Id

			private SuffixPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Suffix domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return SuffixDomainPropertyId;
				}
			}
			#endregion
			#region GetValue, SetValue overrides

			/// <summary>
			/// Suffix domain property value handler getter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <returns>Suffix value.</returns>
			/// <remarks>
			/// Call this method to retrieve value of Suffix property, in instance of element NameEntry.
			/// You should never access Suffix property directly, but only through this method.
			/// </remarks>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.NameEntry element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.suffixPropertyStorage;
			}

			/// <summary>
			/// Suffix domain property value handler setter override.
			/// </summary>
			/// <param name="element">element instance.</param>
			/// <param name="newValue">new Suffix value.</param>
			/// <remarks>
			/// Call this method to modify value of Suffix property, in instance of element NameEntry.
			/// You should never access Suffix property directly, but only through this method.
			/// </remarks>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.NameEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// An unchanged value is skipped without raising a notification.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// The field is written only between the two notifications.
					element.suffixPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion
			#region Singleton

			/// <summary>
			/// Singleton instance of SuffixPropertyHandler.
			/// </summary>
			public static readonly SuffixPropertyHandler Instance = new SuffixPropertyHandler();
			#endregion
		}
		#endregion

	}
	#endregion

}
