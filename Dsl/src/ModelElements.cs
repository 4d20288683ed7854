using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace SelvoFen.UIProcessDesigner
{
	#region Domain classes
	[CLSCompliant(true)]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.PhoneEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.PhoneEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("d8abed83-32ce-4906-b426-d658132fcf5a")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.PhoneEntry")]
	public partial class PhoneEntry : FormResource
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Initializes a new instance of <see cref="PhoneEntry"/> without broadcasting any events and attaches to partition.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created and attached to newPartition.The property id must identify a property on the domain class being constructed or on a base class.This must be accessible from the constructor's code.</param>
		public PhoneEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				this((store == null) ? null : store.DefaultPartition, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="PhoneEntry"/> without broadcasting any events and attaches to partition.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created and attached to newPartition.The property id must identify a property on the domain class being constructed or on a base class. This must be accessible from the constructor's code.</param>
		public PhoneEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainClass id for PhoneEntry, this id is the same as the one specified in the attribute DomainObjectId on the class
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xd8abed83, 0x32ce, 0x4906, 0xb4, 0x26, 0xd6, 0x58, 0x13, 0x2f, 0xcf, 0x5a);
		#endregion
		
		#region Domain properties
		#region CountryCode domain property code

		/// <summary>
		/// DomainProperty Id for CountryCode, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
		/// </summary>
		public static readonly global::System.Guid CountryCodeDomainPropertyId = new global::System.Guid(0x6babbae7, 0x96c7, 0x4ae4, 0xa1, 0x74, 0xcf, 0x45, 0x9b, 0xf7, 0x22, 0x1a);

		/// <summary>
		/// CountryCode domain property's storage field. It is used to get and set property's value.
		/// </summary>
		private string countryCodePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of CountryCode domain property.
		/// </summary>
		[DisplayNameResource("SelvoFen.UIProcessDesigner.PhoneEntry/CountryCode.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.PhoneEntry/CountryCode.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("6babbae7-96c7-4ae4-a174-cf459bf7221a")]
		public string CountryCode
		{
			// The debugger steps over this trivial accessor when stepping into code that reads the
			// property.
			[DebuggerStepThrough()]
			get
			{
				// Reads go straight to the field and raise no events; only writes pass through the
				// handler.
				return countryCodePropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// Every assignment goes through the shared handler instead of touching the field,
				// so the change is reported to the store. An equal value is ignored there.
				CountryCodePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Property helper class for domain property CountryCode, it is used to set and get value for the property
		/// </summary>
		internal sealed partial class CountryCodePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PhoneEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private CountryCodePropertyHandler() { }

			/// <summary>
			/// Instance for CountryCodePropertyHandler class
			/// </summary>
			public static readonly CountryCodePropertyHandler Instance = new CountryCodePropertyHandler();

			/// <summary>
			/// DomainProperty Id for CountryCode, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				// This Id must stay equal to CountryCodeDomainPropertyId and to the DomainObjectId
				// on the property, or the store will attribute the changes to the wrong property.
				[DebuggerStepThrough()]
				get { return CountryCodeDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets the value for CountryCode in the given element.
			/// </summary>
			/// <param name="element">Element for which the property is being retrieved.</param>
			/// <returns>Value of property on element.</returns>
			public override sealed string GetValue(PhoneEntry element)
			{
				// The cast to object forces a reference comparison, so no overloaded == on the
				// element type can affect this check.
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// This returns the raw field. It is an empty string until first set, and may be
				// null if null was assigned.
				return element.countryCodePropertyStorage;
			}

			/// <summary>
			/// Sets new value for CountryCode on the given element.
			/// </summary>
			/// <param name="element">Element on which property is being set.</param>
			/// <param name="newValue">New value of property.</param>
			public override sealed void SetValue(PhoneEntry element, string newValue)
			{
				// A null element is rejected before any notification fires, so a failed call
				// leaves no trace in the store.
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				
				// The old value is taken through GetValue rather than the field itself, so this
				// check uses the same read path as everything else that reads through the handler.
				string oldValue = GetValue( element);
				// The comparison uses string equality, so assigning the value already held does
				// nothing: no change notification and no undo step. Because the field starts as an
				// empty string, assigning null counts as a change, and the getter then returns
				// null.
				if (newValue != oldValue)
				{
					// ValueChanging must run while the field still holds the old value. Listeners
					// notified at this point can still read the current state.
					this.ValueChanging(element, oldValue, newValue);
					// The write sits between the two notifications. Moving it outside them, or
					// writing the field from elsewhere, would store a value the modeling store
					// never recorded, so undo could not restore it.
					element.countryCodePropertyStorage = newValue;
					// ValueChanged runs only after the field holds the new value, so anything
					// reacting to the change reads the updated state.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region NationalCode domain property code

		/// <summary>
		/// DomainProperty Id for NationalCode, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
		/// </summary>
		public static readonly global::System.Guid NationalCodeDomainPropertyId = new global::System.Guid(0x0502a217, 0xda1a, 0x49d9, 0x9a, 0xc3, 0xe, 0xac, 0xcb, 0x57, 0x53, 0xf1);

		/// <summary>
		/// NationalCode domain property's storage field. It is used to get and set property's value.
		/// </summary>
		private string nationalCodePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of NationalCode domain property.
		/// </summary>
		[DisplayNameResource("SelvoFen.UIProcessDesigner.PhoneEntry/NationalCode.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.PhoneEntry/NationalCode.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("0502a217-da1a-49d9-9ac3-0eaccb5753f1")]
		public string NationalCode
		{
			[DebuggerStepThrough()]
			get
			{
				// Reading bypasses the handler and raises nothing.
				return nationalCodePropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// The setter routes through the handler so the change is tracked, and equal values
				// are skipped there.
				NationalCodePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Property helper class for domain property NationalCode, it is used to set and get value for the property
		/// </summary>
		internal sealed partial class NationalCodePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PhoneEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private NationalCodePropertyHandler() { }

			/// <summary>
			/// Instance for NationalCodePropertyHandler class
			/// </summary>
			public static readonly NationalCodePropertyHandler Instance = new NationalCodePropertyHandler();

			/// <summary>
			/// DomainProperty Id for NationalCode, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get { return NationalCodeDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets the value for NationalCode in the given element.
			/// </summary>
			/// <param name="element">Element for which the property is being retrieved.</param>
			/// <returns>Value of property on element.</returns>
			public override sealed string GetValue(PhoneEntry element)
			{
				// The cast to object keeps this a plain reference check.
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.nationalCodePropertyStorage;
			}

			/// <summary>
			/// Sets new value for NationalCode on the given element.
			/// </summary>
			/// <param name="element">Element on which property is being set.</param>
			/// <param name="newValue">New value of property.</param>
			public override sealed void SetValue(PhoneEntry element, string newValue)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				
				// The old value is captured before the write so it can be passed to both
				// notifications.
				string oldValue = GetValue( element);
				// Assigning the current value is a no-op, so no notification fires and no undo
				// entry is made. Null counts as different from the initial empty string.
				if (newValue != oldValue)
				{
					// This notification fires while the field still holds the old value.
					this.ValueChanging(element, oldValue, newValue);
					// The write stays between ValueChanging and ValueChanged so the store can
					// record and undo it.
					element.nationalCodePropertyStorage = newValue;
					// Listeners see the stored new value by the time this fires.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region AreaCode domain property code

		/// <summary>
		/// DomainProperty Id for AreaCode, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
		/// </summary>
		public static readonly global::System.Guid AreaCodeDomainPropertyId = new global::System.Guid(0x64b74e93, 0xa1b0, 0x4452, 0xba, 0x99, 0x79, 0x9a, 0x56, 0x94, 0x3f, 0x32);

		/// <summary>
		/// AreaCode domain property's storage field. It is used to get and set property's value.
		/// </summary>
		private string areaCodePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of AreaCode domain property.
		/// </summary>
		[DisplayNameResource("SelvoFen.UIProcessDesigner.PhoneEntry/AreaCode.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.PhoneEntry/AreaCode.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("64b74e93-a1b0-4452-ba99-799a56943f32")]
		public string AreaCode
		{
			[DebuggerStepThrough()]
			get
			{
				// The getter reads the field directly with no notification.
				return areaCodePropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// The setter routes through the handler so the store sees the change.
				AreaCodePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Property helper class for domain property AreaCode, it is used to set and get value for the property
		/// </summary>
		internal sealed partial class AreaCodePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PhoneEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private AreaCodePropertyHandler() { }

			/// <summary>
			/// Instance for AreaCodePropertyHandler class
			/// </summary>
			public static readonly AreaCodePropertyHandler Instance = new AreaCodePropertyHandler();

			/// <summary>
			/// DomainProperty Id for AreaCode, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get { return AreaCodeDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets the value for AreaCode in the given element.
			/// </summary>
			/// <param name="element">Element for which the property is being retrieved.</param>
			/// <returns>Value of property on element.</returns>
			public override sealed string GetValue(PhoneEntry element)
			{
				// The cast to object makes this a reference check that ignores any operator
				// overloads.
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.areaCodePropertyStorage;
			}

			/// <summary>
			/// Sets new value for AreaCode on the given element.
			/// </summary>
			/// <param name="element">Element on which property is being set.</param>
			/// <param name="newValue">New value of property.</param>
			public override sealed void SetValue(PhoneEntry element, string newValue)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				
				string oldValue = GetValue( element);
				// Assigning an equal string does nothing. Null and the initial empty string
				// compare as different, so assigning null is recorded as a change.
				if (newValue != oldValue)
				{
					// The old value is still in the field when this notification fires.
					this.ValueChanging(element, oldValue, newValue);
					// The field must be written only between the two notifications, or the change
					// escapes tracking and undo.
					element.areaCodePropertyStorage = newValue;
					// This fires after the write, so observers read AreaCode's new value.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Number domain property code

		/// <summary>
		/// DomainProperty Id for Number, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
		/// </summary>
		public static readonly global::System.Guid NumberDomainPropertyId = new global::System.Guid(0x68535238, 0x360f, 0x44ac, 0x82, 0x67, 0x99, 0xf1, 0x19, 0xac, 0xa6, 0x0d);

		/// <summary>
		/// Number domain property's storage field. It is used to get and set property's value.
		/// </summary>
		private string numberPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of Number domain property.
		/// </summary>
		[DisplayNameResource("SelvoFen.UIProcessDesigner.PhoneEntry/Number.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.PhoneEntry/Number.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("68535238-360f-44ac-8267-99f119aca60d")]
		public string Number
		{
			[DebuggerStepThrough()]
			get
			{
				// The getter reads the raw field, which is an empty string by default.
				return numberPropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// The setter goes through the handler rather than the field, so the change is
				// reported.
				NumberPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Property helper class for domain property Number, it is used to set and get value for the property
		/// </summary>
		internal sealed partial class NumberPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PhoneEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private NumberPropertyHandler() { }

			/// <summary>
			/// Instance for NumberPropertyHandler class
			/// </summary>
			public static readonly NumberPropertyHandler Instance = new NumberPropertyHandler();

			/// <summary>
			/// DomainProperty Id for Number, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get { return NumberDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets the value for Number in the given element.
			/// </summary>
			/// <param name="element">Element for which the property is being retrieved.</param>
			/// <returns>Value of property on element.</returns>
			public override sealed string GetValue(PhoneEntry element)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.numberPropertyStorage;
			}

			/// <summary>
			/// Sets new value for Number on the given element.
			/// </summary>
			/// <param name="element">Element on which property is being set.</param>
			/// <param name="newValue">New value of property.</param>
			public override sealed void SetValue(PhoneEntry element, string newValue)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				
				string oldValue = GetValue( element);
				// Only a real difference in the string goes on to notify and store. Repeating the
				// same Number leaves no undo step.
				if (newValue != oldValue)
				{
					// This fires while numberPropertyStorage still holds the old value.
					this.ValueChanging(element, oldValue, newValue);
					// The write is placed between the notifications so it can be tracked and
					// reverted.
					element.numberPropertyStorage = newValue;
					// Observers run after the new Number is stored.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Extension domain property code

		/// <summary>
		/// DomainProperty Id for Extension, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
		/// </summary>
		public static readonly global::System.Guid ExtensionDomainPropertyId = new global::System.Guid(0x39b6051e, 0x4725, 0x4578, 0xae, 0x5c, 0x6f, 0xb8, 0xcf, 0xfe, 0xc4, 0xc6);

		/// <summary>
		/// Extension domain property's storage field. It is used to get and set property's value.
		/// </summary>
		private string extensionPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of Extension domain property.
		/// </summary>
		[DisplayNameResource("SelvoFen.UIProcessDesigner.PhoneEntry/Extension.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.PhoneEntry/Extension.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("39b6051e-4725-4578-ae5c-6fb8cffec4c6")]
		public string Extension
		{
			[DebuggerStepThrough()]
			get
			{
				return extensionPropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// The setter routes through the handler so the store tracks the change.
				ExtensionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Property helper class for domain property Extension, it is used to set and get value for the property
		/// </summary>
		internal sealed partial class ExtensionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PhoneEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private ExtensionPropertyHandler() { }

			/// <summary>
			/// Instance for ExtensionPropertyHandler class
			/// </summary>
			public static readonly ExtensionPropertyHandler Instance = new ExtensionPropertyHandler();

			/// <summary>
			/// DomainProperty Id for Extension, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get { return ExtensionDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets the value for Extension in the given element.
			/// </summary>
			/// <param name="element">Element for which the property is being retrieved.</param>
			/// <returns>Value of property on element.</returns>
			public override sealed string GetValue(PhoneEntry element)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.extensionPropertyStorage;
			}

			/// <summary>
			/// Sets new value for Extension on the given element.
			/// </summary>
			/// <param name="element">Element on which property is being set.</param>
			/// <param name="newValue">New value of property.</param>
			public override sealed void SetValue(PhoneEntry element, string newValue)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				
				string oldValue = GetValue( element);
				// An unchanged Extension produces no notification. Null is a distinct value from
				// the initial empty string.
				if (newValue != oldValue)
				{
					// This notification sees the old Extension still stored.
					this.ValueChanging(element, oldValue, newValue);
					// The field write sits inside the notification pair so it is recorded for
					// undo.
					element.extensionPropertyStorage = newValue;
					// By now the field holds the new Extension.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Pin domain property code

		/// <summary>
		/// DomainProperty Id for Pin, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
		/// </summary>
		public static readonly global::System.Guid PinDomainPropertyId = new global::System.Guid(0xc1296342, 0x4e2d, 0x4f5e, 0x92, 0x71, 0x07, 0x01, 0x40, 0x0a, 0x54, 0x25);

		/// <summary>
		/// Pin domain property's storage field. It is used to get and set property's value.
		/// </summary>
		private string pinPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of Pin domain property.
		/// </summary>
		[DisplayNameResource("SelvoFen.UIProcessDesigner.PhoneEntry/Pin.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.PhoneEntry/Pin.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("c1296342-4e2d-4f5e-9271-0701400a5425")]
		public string Pin
		{
			[DebuggerStepThrough()]
			get
			{
				return pinPropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// The setter routes through the handler so the change is tracked.
				PinPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Property helper class for domain property Pin, it is used to set and get value for the property
		/// </summary>
		internal sealed partial class PinPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PhoneEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private PinPropertyHandler() { }

			/// <summary>
			/// Instance for PinPropertyHandler class
			/// </summary>
			public static readonly PinPropertyHandler Instance = new PinPropertyHandler();

			/// <summary>
			/// DomainProperty Id for Pin, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get { return PinDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets the value for Pin in the given element.
			/// </summary>
			/// <param name="element">Element for which the property is being retrieved.</param>
			/// <returns>Value of property on element.</returns>
			public override sealed string GetValue(PhoneEntry element)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.pinPropertyStorage;
			}

			/// <summary>
			/// Sets new value for Pin on the given element.
			/// </summary>
			/// <param name="element">Element on which property is being set.</param>
			/// <param name="newValue">New value of property.</param>
			public override sealed void SetValue(PhoneEntry element, string newValue)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				
				string oldValue = GetValue( element);
				// Only a changed Pin is notified and stored. The value is kept as a plain string,
				// just like the other fields.
				if (newValue != oldValue)
				{
					// This fires while the old Pin is still in the field.
					this.ValueChanging(element, oldValue, newValue);
					// The field must be written only between the two notifications, or the change
					// is not recorded.
					element.pinPropertyStorage = newValue;
					// Observers see the new Pin at this point.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion
		#region Navigated domains
		#endregion
	}

	/// <summary>
	/// PhoneEntryNA domain class.
	/// </summary>
	[CLSCompliant(true)]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.PhoneEntryNA.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.PhoneEntryNA.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("5049a183-d790-4cfc-82ce-9a34db33ccf0")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.PhoneEntryNA")]
	public partial class PhoneEntryNA : PhoneEntry
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Initializes a new instance of <see cref="PhoneEntryNA"/> without broadcasting any events and attaches to partition.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created and attached to newPartition.The property id must identify a property on the domain class being constructed or on a base class.This must be accessible from the constructor's code.</param>
		public PhoneEntryNA(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				this((store == null) ? null : store.DefaultPartition, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="PhoneEntryNA"/> without broadcasting any events and attaches to partition.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created and attached to newPartition.The property id must identify a property on the domain class being constructed or on a base class. This must be accessible from the constructor's code.</param>
		public PhoneEntryNA(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainClass id for PhoneEntryNA, this id is the same as the one specified in the attribute DomainObjectId on the class
		/// </summary>
		public static new readonly global::System.Guid DomainClassId = new global::System.Guid(0x5049a183, 0xd790, 0x4cfc, 0x82, 0xce, 0x9a, 0x34, 0xdb, 0x33, 0xcc, 0xf0);
		#endregion
		
		#region Domain properties
		#region NotApplicable domain property code

		/// <summary>
		/// DomainProperty Id for NotApplicable, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
		/// </summary>
		public static readonly global::System.Guid NotApplicableDomainPropertyId = new global::System.Guid(0x9f57628e, 0x0a43, 0x4df1, 0xb8, 0xa0, 0x45, 0x3a, 0x4d, 0xbc, 0x70, 0x17);

		/// <summary>
		/// NotApplicable domain property's storage field. It is used to get and set property's value.
		/// </summary>
		private bool notApplicablePropertyStorage;

		/// <summary>
		/// Gets or sets the value of NotApplicable domain property.
		/// </summary>
		[DisplayNameResource("SelvoFen.UIProcessDesigner.PhoneEntryNA/NotApplicable.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.PhoneEntryNA/NotApplicable.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("9f57628e-0a43-4df1-b8a0-453a4dbc7017")]
		public bool NotApplicable
		{
			[DebuggerStepThrough()]
			get
			{
				// The getter returns false on a new element until the flag is set.
				return notApplicablePropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// The flag is written only through the handler, so the change is tracked like the
				// inherited phone fields.
				NotApplicablePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Property helper class for domain property NotApplicable, it is used to set and get value for the property
		/// </summary>
		internal sealed partial class NotApplicablePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PhoneEntryNA, bool>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private NotApplicablePropertyHandler() { }

			/// <summary>
			/// Instance for NotApplicablePropertyHandler class
			/// </summary>
			public static readonly NotApplicablePropertyHandler Instance = new NotApplicablePropertyHandler();

			/// <summary>
			/// DomainProperty Id for NotApplicable, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				// This is PhoneEntryNA's own NotApplicable Id. The handler with the same name on
				// PostalCodeEntryNA uses a different Id, so the two must not be swapped.
				[DebuggerStepThrough()]
				get { return NotApplicableDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets the value for NotApplicable in the given element.
			/// </summary>
			/// <param name="element">Element for which the property is being retrieved.</param>
			/// <returns>Value of property on element.</returns>
			public override sealed bool GetValue(PhoneEntryNA element)
			{
				// The cast to object keeps this a plain reference check.
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.notApplicablePropertyStorage;
			}

			/// <summary>
			/// Sets new value for NotApplicable on the given element.
			/// </summary>
			/// <param name="element">Element on which property is being set.</param>
			/// <param name="newValue">New value of property.</param>
			public override sealed void SetValue(PhoneEntryNA element, bool newValue)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				
				bool oldValue = GetValue( element);
				// Setting the flag to the value it already has is ignored, so toggling to the same
				// state adds no undo step.
				if (newValue != oldValue)
				{
					// This fires while notApplicablePropertyStorage still holds the previous flag.
					this.ValueChanging(element, oldValue, newValue);
					// The bool field defaults to false, so a new element starts as applicable
					// until this is set.
					element.notApplicablePropertyStorage = newValue;
					// This fires after the flag is stored.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion
		#region Navigated domains
		#endregion
	}
	[CLSCompliant(true)]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.PostalCodeEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.PostalCodeEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("00cfd6dc-49c8-4850-961c-045c6fdada91")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.PostalCodeEntry")]
	public partial class PostalCodeEntry : FormResource
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Initializes a new instance of <see cref="PostalCodeEntry"/> without broadcasting any events and attaches to partition.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created and attached to newPartition.The property id must identify a property on the domain class being constructed or on a base class.This must be accessible from the constructor's code.</param>
		public PostalCodeEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				this((store == null) ? null : store.DefaultPartition, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="PostalCodeEntry"/> without broadcasting any events and attaches to partition.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created and attached to newPartition.The property id must identify a property on the domain class being constructed or on a base class. This must be accessible from the constructor's code.</param>
		public PostalCodeEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainClass id for PostalCodeEntry, this id is the same as the one specified in the attribute DomainObjectId on the class
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x00cfd6dc, 0x49c8, 0x4850, 0x96, 0x1c, 0x04, 0x5c, 0x6f, 0xda, 0xda, 0x91);
		#endregion
		
		#region Domain properties
		#region PostalCode domain property code

		/// <summary>
		/// DomainProperty Id for PostalCode, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
		/// </summary>
		public static readonly global::System.Guid PostalCodeDomainPropertyId = new global::System.Guid(0xdc6080fc, 0x4c24, 0x46ee, 0x86, 0x46, 0x1e, 0x5c, 0x5c, 0x1e, 0x8b, 0xfd);

		/// <summary>
		/// PostalCode domain property's storage field. It is used to get and set property's value.
		/// </summary>
		private string postalCodePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of PostalCode domain property.
		/// </summary>
		[DisplayNameResource("SelvoFen.UIProcessDesigner.PostalCodeEntry/PostalCode.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.PostalCodeEntry/PostalCode.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("dc6080fc-4c24-46ee-8646-1e5c5c1e8bfd")]
		public string PostalCode
		{
			[DebuggerStepThrough()]
			get
			{
				// The getter reads the field directly, which holds an empty string by default.
				return postalCodePropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// The setter routes through the handler so the change is tracked and equal values
				// are skipped.
				PostalCodePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Property helper class for domain property PostalCode, it is used to set and get value for the property
		/// </summary>
		internal sealed partial class PostalCodePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PostalCodeEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private PostalCodePropertyHandler() { }

			/// <summary>
			/// Instance for PostalCodePropertyHandler class
			/// </summary>
			public static readonly PostalCodePropertyHandler Instance = new PostalCodePropertyHandler();

			/// <summary>
			/// DomainProperty Id for PostalCode, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get { return PostalCodeDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets the value for PostalCode in the given element.
			/// </summary>
			/// <param name="element">Element for which the property is being retrieved.</param>
			/// <returns>Value of property on element.</returns>
			public override sealed string GetValue(PostalCodeEntry element)
			{
				// The cast to object avoids any overloaded equality on the element type.
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.postalCodePropertyStorage;
			}

			/// <summary>
			/// Sets new value for PostalCode on the given element.
			/// </summary>
			/// <param name="element">Element on which property is being set.</param>
			/// <param name="newValue">New value of property.</param>
			public override sealed void SetValue(PostalCodeEntry element, string newValue)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				
				string oldValue = GetValue( element);
				// Assigning an equal postal code does nothing. Null differs from the initial empty
				// string and is stored as given.
				if (newValue != oldValue)
				{
					// The old postal code is still stored when this fires.
					this.ValueChanging(element, oldValue, newValue);
					// The write stays between the notifications so the store can revert it.
					element.postalCodePropertyStorage = newValue;
					// Observers read the new postal code here.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion
		#region Navigated domains
		#endregion
	}

	/// <summary>
	/// PostalCodeEntryNA domain class.
	/// </summary>
	[CLSCompliant(true)]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.PostalCodeEntryNA.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("SelvoFen.UIProcessDesigner.PostalCodeEntryNA.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("d4ad3dbc-dcc1-4755-a960-8fb3504c1b4f")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.PostalCodeEntryNA")]
	public partial class PostalCodeEntryNA : PostalCodeEntry
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Initializes a new instance of <see cref="PostalCodeEntryNA"/> without broadcasting any events and attaches to partition.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created and attached to newPartition.The property id must identify a property on the domain class being constructed or on a base class.This must be accessible from the constructor's code.</param>
		public PostalCodeEntryNA(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				this((store == null) ? null : store.DefaultPartition, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="PostalCodeEntryNA"/> without broadcasting any events and attaches to partition.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once instance is created and attached to newPartition.The property id must identify a property on the domain class being constructed or on a base class. This must be accessible from the constructor's code.</param>
		public PostalCodeEntryNA(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainClass id for PostalCodeEntryNA, this id is the same as the one specified in the attribute DomainObjectId on the class
		/// </summary>
		public static new readonly global::System.Guid DomainClassId = new global::System.Guid(0xd4ad3dbc, 0xdcc1, 0x4755, 0xa9, 0x60, 0x8f, 0xb3, 0x50, 0x4c, 0x1b, 0x4f);
		#endregion
		
		#region Domain properties
		#region NotApplicable domain property code

		/// <summary>
		/// DomainProperty Id for NotApplicable, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
		/// </summary>
		public static readonly global::System.Guid NotApplicableDomainPropertyId = new global::System.Guid(0x8f333e70, 0x527e, 0x4039, 0x98, 0xe6, 0x3d, 0xad, 0x56, 0xa8, 0x62, 0xbc);

		/// <summary>
		/// NotApplicable domain property's storage field. It is used to get and set property's value.
		/// </summary>
		private bool notApplicablePropertyStorage;

		/// <summary>
		/// Gets or sets the value of NotApplicable domain property.
		/// </summary>
		[DisplayNameResource("SelvoFen.UIProcessDesigner.PostalCodeEntryNA/NotApplicable.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.PostalCodeEntryNA/NotApplicable.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("8f333e70-527e-4039-98e6-3dad56a862bc")]
		public bool NotApplicable
		{
			[DebuggerStepThrough()]
			get
			{
				return notApplicablePropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// The setter routes through this class's own handler, not PhoneEntryNA's handler
				// of the same name.
				NotApplicablePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Property helper class for domain property NotApplicable, it is used to set and get value for the property
		/// </summary>
		internal sealed partial class NotApplicablePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PostalCodeEntryNA, bool>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private NotApplicablePropertyHandler() { }

			/// <summary>
			/// Instance for NotApplicablePropertyHandler class
			/// </summary>
			public static readonly NotApplicablePropertyHandler Instance = new NotApplicablePropertyHandler();

			/// <summary>
			/// DomainProperty Id for NotApplicable, this id must be unique and the same as the one specified in the attribute DomainObjectId on the property
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				// This Id is separate from PhoneEntryNA's NotApplicable Id, even though the
				// property and handler names are the same.
				[DebuggerStepThrough()]
				get { return NotApplicableDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets the value for NotApplicable in the given element.
			/// </summary>
			/// <param name="element">Element for which the property is being retrieved.</param>
			/// <returns>Value of property on element.</returns>
			public override sealed bool GetValue(PostalCodeEntryNA element)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.notApplicablePropertyStorage;
			}

			/// <summary>
			/// Sets new value for NotApplicable on the given element.
			/// </summary>
			/// <param name="element">Element on which property is being set.</param>
			/// <param name="newValue">New value of property.</param>
			public override sealed void SetValue(PostalCodeEntryNA element, bool newValue)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				
				bool oldValue = GetValue( element);
				// Setting the flag to its current value fires nothing and records nothing.
				if (newValue != oldValue)
				{
					// This fires before the flag changes, so the old state is still readable.
					this.ValueChanging(element, oldValue, newValue);
					// The flag defaults to false on a new PostalCodeEntryNA.
					element.notApplicablePropertyStorage = newValue;
					// This fires after the new flag is stored.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion
		#region Navigated domains
		#endregion
	}
	#endregion
}
