/*
 * Defines the form element of the UI process model. It has seven domain properties, each kept in a
 * private field and read directly from it. Every write goes through a shared handler that raises
 * ValueChanging and ValueChanged around the store, and does nothing when the value is unchanged.
 * It links to many FormResource elements and at most one FormAction, and its merge methods decide
 * which dropped elements it accepts and how they are linked. Validation methods report ambiguous
 * monikers when a model is opened or loaded, and report an empty Name or Version on open, save and
 * menu validation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;

namespace SelvoFen.UIProcessDesigner
{
	#region UIProcessForm

	/// <summary>
	/// ValidationState.Enabled lets the framework run the private methods marked with
	/// ValidationMethod at the bottom of this class.
	/// </summary>
	[ValidationState(ValidationState.Enabled)]
	[DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessForm.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessForm.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[DomainObjectId("6fbb34fd-f20b-4841-8cd4-9b9b52a0fe33")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.UIProcessForm")]
	public class UIProcessForm : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of UIProcessForm
		/// </summary>
		/// <param name="store">Store in which element is created.</param>
		/// <param name="propertyAssignments">List of domain properties and values to be assigned to the element as part of element creation. This could be empty.</param>
		public UIProcessForm(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartition : null, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="UIProcessForm"/> for deserialization.
		/// </summary>
		/// <param name ="partition">Partition where the element is to be created.</param>
		/// <param name ="propertyAssignments">List of domain properties and values to be assigned to the element as part of element creation. This could be empty.</param>
		public UIProcessForm(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		
		/// <summary>
		/// UIProcessForm DomainClass id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x6fbb34fd, 0xf20b, 0x4841, 0x8c, 0xd4, 0x9b, 0x9b, 0x52, 0xa0, 0xfe, 0x33);
		
		#region Domain Properties
		
		#region Name
		/// <summary>
		/// DomainProperty Id for Name.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0x7de638d0, 0x489f, 0x4f4b, 0x80, 0x27, 0xc8, 0x2a, 0x2c, 0x29, 0x25, 0x28);
		
		/// <summary>
		/// Starts as an empty string rather than null, so Name never reads null on a new element.
		/// ValidateNameValue still reports this initial value, because IsNullOrEmpty treats it as
		/// missing.
		/// </summary>
		private string namePropertyStorage = string.Empty;
		
		[DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessForm/Name.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessForm/Name.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("7de638d0-489f-4f4b-8027-c82a2c292528")]
		public string Name
		{
			// DebuggerStepThrough makes the debugger step over this trivial accessor instead of
			// stopping inside it.
			[DebuggerStepThrough()]
			get
			{
				// The getter reads the field directly and bypasses the handler, so reads raise no
				// notifications.
				return this.namePropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// Writes go through the singleton handler instead of touching the field, so the
				// old-value check and the ValueChanging/ValueChanged calls run for every
				// assignment, including those made from code.
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Binds the Name property to its GUID and field. The private constructor and the static
		/// Instance field mean one shared handler serves every UIProcessForm.
		/// </summary>
		internal sealed class NamePropertyHandler : DomainPropertyValueHandler<UIProcessForm, string>
		{
			private NamePropertyHandler()
				: base()
			{
			}
			
			/// <summary>
			/// Ties this handler to NameDomainPropertyId, the same GUID given in the DomainObjectId
			/// attribute on Name.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get
				{
					return NameDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Throws ArgumentNullException for a null element; otherwise it returns the stored
			/// field unchanged.
			/// </summary>
			public sealed override string GetValue(UIProcessForm element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.namePropertyStorage;
			}
			
			/// <summary>
			/// Throws on a null element before anything is read or written.
			/// </summary>
			public sealed override void SetValue(UIProcessForm element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is read through GetValue, so the same null check and the same
				// field are used for the comparison.
				string oldValue = this.GetValue(element);
				// String != compares by value. Setting "Orders" when the field already holds
				// "Orders" raises nothing and writes nothing, but null and "" count as different,
				// so assigning null over the initial empty string does raise a change.
				if (newValue != oldValue)
				{
					// ValueChanging is called before the field is written and ValueChanged after
					// it. Keeping this order lets the base class see both the old and the new
					// value at each step.
					base.ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// The single instance used by the Name setter, and the only instance that can exist
			/// given the private constructor.
			/// </summary>
			public static readonly NamePropertyHandler Instance = new NamePropertyHandler();
		}
		#endregion
		
		#region Version
		/// <summary>
		/// DomainProperty Id for Version.
		/// </summary>
		public static readonly global::System.Guid VersionDomainPropertyId = new global::System.Guid(0x59b9d03f, 0xa5a8, 0x46ee, 0x84, 0xf8, 0x3c, 0x2c, 0xc4, 0xef, 0xce, 0x24);
		
		/// <summary>
		/// Like the Name field, Version starts as an empty string, so ValidateVersionValue reports
		/// a Version that was never set.
		/// </summary>
		private string versionPropertyStorage = string.Empty;
		
		[DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessForm/Version.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessForm/Version.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("59b9d03f-a5a8-46ee-84f8-3c2cc4efce24")]
		public string Version
		{
			[DebuggerStepThrough()]
			get
			{
				return this.versionPropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// Routed through VersionPropertyHandler so Version changes get the same
				// compare-then-notify handling as Name.
				VersionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Same pattern as NamePropertyHandler, bound to VersionDomainPropertyId and
		/// versionPropertyStorage.
		/// </summary>
		internal sealed class VersionPropertyHandler : DomainPropertyValueHandler<UIProcessForm, string>
		{
			private VersionPropertyHandler()
				: base()
			{
			}
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get
				{
					return VersionDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(UIProcessForm element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.versionPropertyStorage;
			}
			
			public sealed override void SetValue(UIProcessForm element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// Equal strings skip both notifications. Only a real difference changes the field.
				if (newValue != oldValue)
				{
					base.ValueChanging(element, oldValue, newValue);
					element.versionPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly VersionPropertyHandler Instance = new VersionPropertyHandler();
		}
		#endregion
		
		#region CreatedBy
		/// <summary>
		/// DomainProperty Id for CreatedBy.
		/// </summary>
		public static readonly global::System.Guid CreatedByDomainPropertyId = new global::System.Guid(0x74839656, 0x6096, 0x4f24, 0x82, 0x73, 0x60, 0xac, 0xaf, 0x62, 0xfa, 0xee);
		
		/// <summary>
		/// Starts as an empty string; no validation method in this class checks CreatedBy.
		/// </summary>
		private string createdByPropertyStorage = string.Empty;
		
		[DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessForm/CreatedBy.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("74839656-6096-4f24-8273-60acaf62faee")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessForm/CreatedBy.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string CreatedBy
		{
			[DebuggerStepThrough()]
			get
			{
				return this.createdByPropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// Uses CreatedByPropertyHandler, so assigning the current value again is ignored.
				CreatedByPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Handler for CreatedBy, following the same singleton and compare-before-write pattern as
		/// the other string properties.
		/// </summary>
		internal sealed class CreatedByPropertyHandler : DomainPropertyValueHandler<UIProcessForm, string>
		{
			private CreatedByPropertyHandler()
				: base()
			{
			}
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get
				{
					return CreatedByDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(UIProcessForm element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.createdByPropertyStorage;
			}
			
			public sealed override void SetValue(UIProcessForm element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// Compares by string value; a null or different string passes the check and is
				// written between the two notifications.
				if (newValue != oldValue)
				{
					base.ValueChanging(element, oldValue, newValue);
					element.createdByPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly CreatedByPropertyHandler Instance = new CreatedByPropertyHandler();
		}
		#endregion
		
		#region CreatedDate
		/// <summary>
		/// DomainProperty Id for CreatedDate.
		/// </summary>
		public static readonly global::System.Guid CreatedDateDomainPropertyId = new global::System.Guid(0xcd20fdfc, 0x5777, 0x42ad, 0x80, 0xba, 0x02, 0x4a, 0xa4, 0xd0, 0xb4, 0x66);
		
		/// <summary>
		/// Has no initializer, so a new form holds default(DateTime), which equals
		/// DateTime.MinValue, until a value is assigned.
		/// </summary>
		private global::System.DateTime createdDatePropertyStorage;
		
		[DomainObjectId("cd20fdfc-5777-42ad-80ba-024aa4d0b466")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessForm/CreatedDate.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessForm/CreatedDate.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public global::System.DateTime CreatedDate
		{
			[DebuggerStepThrough()]
			get
			{
				return this.createdDatePropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// Routed through CreatedDatePropertyHandler, so setting an equal DateTime raises
				// no change.
				CreatedDatePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// DateTime counterpart of the string handlers, bound to CreatedDateDomainPropertyId.
		/// </summary>
		internal sealed class CreatedDatePropertyHandler : DomainPropertyValueHandler<UIProcessForm, global::System.DateTime>
		{
			private CreatedDatePropertyHandler()
				: base()
			{
			}
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get
				{
					return CreatedDateDomainPropertyId;
				}
			}
			
			public sealed override global::System.DateTime GetValue(UIProcessForm element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.createdDatePropertyStorage;
			}
			
			public sealed override void SetValue(UIProcessForm element, global::System.DateTime newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				global::System.DateTime oldValue = this.GetValue(element);
				// DateTime != compares only the tick count and ignores Kind. A value with the same
				// ticks but a different Kind is treated as unchanged and is not stored.
				if (newValue != oldValue)
				{
					base.ValueChanging(element, oldValue, newValue);
					element.createdDatePropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly CreatedDatePropertyHandler Instance = new CreatedDatePropertyHandler();
		}
		#endregion
		
		#region GivenBy
		/// <summary>
		/// DomainProperty Id for GivenBy.
		/// </summary>
		public static readonly global::System.Guid GivenByDomainPropertyId = new global::System.Guid(0xf33b2f14, 0x0137, 0x4297, 0xb1, 0x83, 0x50, 0x3f, 0x6c, 0x6c, 0x1d, 0x97);
		
		/// <summary>
		/// Starts as an empty string; GivenBy is not validated here, so it may stay empty.
		/// </summary>
		private string givenByPropertyStorage = string.Empty;
		
		[DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessForm/GivenBy.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessForm/GivenBy.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("f33b2f14-0137-4297-b183-503f6c6c1d97")]
		public string GivenBy
		{
			[DebuggerStepThrough()]
			get
			{
				return this.givenByPropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// Uses GivenByPropertyHandler for the same change detection and notifications as
				// the other properties.
				GivenByPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Handler for GivenBy, identical in shape to the Name handler apart from its field and
		/// GUID.
		/// </summary>
		internal sealed class GivenByPropertyHandler : DomainPropertyValueHandler<UIProcessForm, string>
		{
			private GivenByPropertyHandler()
				: base()
			{
			}
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get
				{
					return GivenByDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(UIProcessForm element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.givenByPropertyStorage;
			}
			
			public sealed override void SetValue(UIProcessForm element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// Value comparison. For example, replacing "" with "Team" raises both
				// notifications, while assigning "Team" again raises none.
				if (newValue != oldValue)
				{
					base.ValueChanging(element, oldValue, newValue);
					element.givenByPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly GivenByPropertyHandler Instance = new GivenByPropertyHandler();
		}
		#endregion
		
		#region DateGiven
		/// <summary>
		/// DomainProperty Id for DateGiven.
		/// </summary>
		public static readonly global::System.Guid DateGivenDomainPropertyId = new global::System.Guid(0x2c131518, 0x6923, 0x47cd, 0xaa, 0x78, 0x45, 0x31, 0x2a, 0xbb, 0xa6, 0xdb);
		
		/// <summary>
		/// Like CreatedDate, this defaults to DateTime.MinValue until set.
		/// </summary>
		private global::System.DateTime dateGivenPropertyStorage;
		
		[DomainObjectId("2c131518-6923-47cd-aa78-45312abba6db")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessForm/DateGiven.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessForm/DateGiven.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public global::System.DateTime DateGiven
		{
			[DebuggerStepThrough()]
			get
			{
				return this.dateGivenPropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// Goes through DateGivenPropertyHandler so equal values are skipped.
				DateGivenPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// DateTime handler for DateGiven, bound to DateGivenDomainPropertyId and
		/// dateGivenPropertyStorage.
		/// </summary>
		internal sealed class DateGivenPropertyHandler : DomainPropertyValueHandler<UIProcessForm, global::System.DateTime>
		{
			private DateGivenPropertyHandler()
				: base()
			{
			}
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get
				{
					return DateGivenDomainPropertyId;
				}
			}
			
			public sealed override global::System.DateTime GetValue(UIProcessForm element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.dateGivenPropertyStorage;
			}
			
			public sealed override void SetValue(UIProcessForm element, global::System.DateTime newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				global::System.DateTime oldValue = this.GetValue(element);
				// Tick-based comparison as for CreatedDate, so a change only in Kind is ignored.
				if (newValue != oldValue)
				{
					base.ValueChanging(element, oldValue, newValue);
					element.dateGivenPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly DateGivenPropertyHandler Instance = new DateGivenPropertyHandler();
		}
		#endregion
		
		#region ReadOnly
		/// <summary>
		/// DomainProperty Id for ReadOnly.
		/// </summary>
		public static readonly global::System.Guid ReadOnlyDomainPropertyId = new global::System.Guid(0x043f14d9, 0xabe2, 0x4f04, 0x85, 0x58, 0xf3, 0xea, 0xca, 0xb0, 0xca, 0xce);
		
		/// <summary>
		/// A bool field defaults to false, so a new form is not ReadOnly until this is set.
		/// </summary>
		private bool readOnlyPropertyStorage;
		
		[DomainObjectId("043f14d9-abe2-4f04-8558-f3eacab0cace")]
		[DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessForm/ReadOnly.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessForm/ReadOnly.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public bool ReadOnly
		{
			[DebuggerStepThrough()]
			get
			{
				return this.readOnlyPropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// Uses ReadOnlyPropertyHandler, so toggling to the current value raises no
				// notifications.
				ReadOnlyPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Handler for the ReadOnly flag, following the same singleton pattern with bool values.
		/// </summary>
		internal sealed class ReadOnlyPropertyHandler : DomainPropertyValueHandler<UIProcessForm, bool>
		{
			private ReadOnlyPropertyHandler()
				: base()
			{
			}
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get
				{
					return ReadOnlyDomainPropertyId;
				}
			}
			
			public sealed override bool GetValue(UIProcessForm element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.readOnlyPropertyStorage;
			}
			
			public sealed override void SetValue(UIProcessForm element, bool newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				bool oldValue = this.GetValue(element);
				// Only an actual flip, false to true or true to false, reaches the notifications
				// and the field write.
				if (newValue != oldValue)
				{
					base.ValueChanging(element, oldValue, newValue);
					element.readOnlyPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly ReadOnlyPropertyHandler Instance = new ReadOnlyPropertyHandler();
		}
		#endregion
		#endregion
		
		#region Model Navigation Properties
		/// <summary>
		/// Resources linked to this form.
		/// <para>Relationship definition: UIProcessFormHasFormResources</para>
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::SelvoFen.UIProcessDesigner.FormResource> FormResources
		{
			[DebuggerStepThrough()]
			get
			{
				// Each read builds a new LinkedElementCollection for this element in the
				// UIProcessForm role of UIProcessFormHasFormResources. MergeRelate adds resources
				// through this same collection.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::SelvoFen.UIProcessDesigner.FormResource>(this, UIProcessFormHasFormResources.UIProcessFormDomainRoleId);
			}
		}
		/// <summary>
		/// Action linked to this form.
		/// <para>Relationship definition: UIProcessFormHasFormAction</para>
		/// </summary>
		public virtual global::SelvoFen.UIProcessDesigner.FormAction FormAction
		{
			[DebuggerStepThrough()]
			get
			{
				// Looks up the element linked in the UIProcessForm role of
				// UIProcessFormHasFormAction. The as cast gives null when the result is not a
				// FormAction, and CanMerge treats null as no action linked.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, UIProcessFormHasFormAction.UIProcessFormDomainRoleId) as global::SelvoFen.UIProcessDesigner.FormAction;
			}
			[DebuggerStepThrough()]
			set
			{
				// Writes through the same role id that the getter reads, so the getter and setter
				// always address one relationship. MergeRelate links a dropped action through this
				// setter.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, UIProcessFormHasFormAction.UIProcessFormDomainRoleId, value);
			}
		}
		
		#endregion
		
		#region Merge Methods
		/// <summary>
		/// Invoked when another element is merged with this element.
		/// </summary>
		/// <param name="rootElement">Root element in MergeElementGroup.</param>
		/// <param name="elementGroupPrototype">Element group prototype.</param>
		/// <returns>true, if this element can merge with others.</returns>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// A null prototype throws even when rootElement is null, so a prototype must always be
			// supplied.
			if (elementGroupPrototype == null)
			{
				throw new global::System.ArgumentNullException("elementGroupPrototype");
			}
			// With no root element, neither acceptor check applies and the decision falls through
			// to the base class.
			if (rootElement != null)
			{
				// Resolves the root's DomainClassInfo through this element's partition so that
				// class inheritance can be tested.
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo rootElementClass = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// IsDerivedFrom also accepts subclasses of FormAction, and this check runs before
				// the FormResource check.
				if (rootElementClass.IsDerivedFrom(global::SelvoFen.UIProcessDesigner.FormAction.DomainClassId)) // acceptor roles 'FormAction'
				{
					// A form accepts at most one action. If one is already linked, a second
					// dropped action is refused here and never reaches MergeRelate.
					if ((this.FormAction != null))
					{
						return false;
					}
					return true;
				}
				// Resources have no limit; any FormResource or subclass is accepted whatever is
				// already linked.
				if (rootElementClass.IsDerivedFrom(global::SelvoFen.UIProcessDesigner.FormResource.DomainClassId)) // acceptor roles 'FormResources'
				{
					return true;
				}
			}
			// Roots of any other class, or a null root, are left to the base implementation.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		
		/// <summary>
		/// Invoked when another element is merged with this element.
		/// </summary>
		/// <param name="sourceElement">Element to be merged with current element.</param>
		/// <param name="elementGroup">Element group corresponding to merged elements.</param>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			if (sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			// Tests for FormAction first, in the same order as CanMerge, so a source is linked in
			// the role CanMerge approved.
			global::SelvoFen.UIProcessDesigner.FormAction formAction = sourceElement as global::SelvoFen.UIProcessDesigner.FormAction;
			if (formAction != null)
			{
				// Assigning through the FormAction property links the action to this form.
				this.FormAction = formAction; // 'FormAction'
				return;
			}
			global::SelvoFen.UIProcessDesigner.FormResource formResource = sourceElement as global::SelvoFen.UIProcessDesigner.FormResource;
			if (formResource != null)
			{
				// Adds the resource to this form's FormResources links; earlier resources stay
				// linked.
				this.FormResources.Add(formResource); // 'FormResources'
				return;
			}
			// Sources of other types are passed on to the base class unchanged.
			base.MergeRelate(sourceElement, elementGroup);
		}
		
		/// <summary>
		/// Invoked for the target of each DomainRelationship in which
		/// the source of the DomainRelationship plays the specified role.
		/// </summary>
		/// <param name="sourceElement">Element to be merged with current element.</param>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			if (sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			global::SelvoFen.UIProcessDesigner.FormAction formAction = sourceElement as global::SelvoFen.UIProcessDesigner.FormAction;
			if (formAction != null)
			{
				// Finds every UIProcessFormHasFormAction link between this form and the given
				// action and deletes each one, passing both role ids of that relationship.
				foreach (global::Microsoft.VisualStudio.Modeling.ElementLink elementLink in global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction.GetLinks(this, formAction))
				{
					elementLink.Delete(global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction.UIProcessFormDomainRoleId, global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction.FormActionDomainRoleId);
				}
				return;
			}
			// Reached only when the source is not a FormAction, in the same type order as
			// MergeRelate.
			global::SelvoFen.UIProcessDesigner.FormResource formResource = sourceElement as global::SelvoFen.UIProcessDesigner.FormResource;
			if (formResource != null)
			{
				// Deletes each UIProcessFormHasFormResources link between this form and the
				// resource, passing that relationship's two role ids.
				foreach (global::Microsoft.VisualStudio.Modeling.ElementLink elementLink in global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources.GetLinks(this, formResource))
				{
					elementLink.Delete(global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources.UIProcessFormDomainRoleId, global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources.ElementDomainRoleId);
				}
				return;
			}
			// Other element types are disconnected by the base class.
			base.MergeDisconnect(sourceElement);
		}
		#endregion

		#region Validation Methods
		/// <summary>
		/// Reports elements in the store whose monikers are ambiguous.
		/// </summary>
		[ValidationMethod(ValidationCategories.Open | ValidationCategories.Load)]
		private void ValidateMonikerAmbiguity(ValidationContext context)
		{
			// Returns without checking while the top-level transaction is serializing, so no
			// moniker errors are reported during that phase.
			if (Store.TransactionActive && Store.TransactionManager.CurrentTransaction.TopLevelTransaction.IsSerializing)
			{
				return;
			}
			// Gets the moniker resolvers keyed by domain model id; the loop below picks one per
			// element from this dictionary.
			IDictionary<Guid, IMonikerResolver> resolvers = UIProcessDesignerSerializationHelper.Instance.GetMonikerResolvers(Store);
			// Visits every element in the store, not only this form and its links.
			foreach (ModelElement element in Store.ElementDirectory.AllElements)
			{
				// Resolvers are keyed by the element's domain model id, not its class id, so all
				// classes of one model share a resolver.
				Guid id = element.GetDomainClass().DomainModel.Id;
				IMonikerResolver resolver = null;
				// Skips elements whose model has no resolver or a null one; only
				// SimpleMonikerResolver instances are processed below.
				if (resolvers.TryGetValue(id, out resolver) && resolver != null)
				{
					SimpleMonikerResolver simpleResolver = resolver as SimpleMonikerResolver;
					if (simpleResolver != null)
					{
						try
						{
							// Each element is added to its model's resolver. A moniker that is
							// already taken makes the resolver throw AmbiguousMonikerException,
							// which is caught so the scan continues with the remaining elements.
							simpleResolver.ProcessAddedElement(element);
						}
						catch (AmbiguousMonikerException ex)
						{
							// The message is built from the AmbiguousMoniker resource string with
							// the moniker and both element names. The error is attached to this
							// form and to the conflicting element from the exception.
							context.LogError(
								String.Format(CultureInfo.CurrentCulture, global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.SingletonResourceManager.GetString("AmbiguousMoniker"), ex.Moniker, SerializationUtilities.GetElementName(element), SerializationUtilities.GetElementName(ex.Element)),
								"AmbiguousMoniker",
								new ModelElement[] { this, ex.Element });
						}
					}
				}
			}
			// After the scan, every simple resolver from the dictionary is disposed, including any
			// that no element reached.
			foreach (IMonikerResolver resolver in resolvers.Values)
			{
				SimpleMonikerResolver simpleResolver = resolver as SimpleMonikerResolver;
				if (simpleResolver != null)
				{
					simpleResolver.Dispose();
				}
			}
			// Empties the dictionary returned by GetMonikerResolvers once its resolvers are
			// disposed.
			resolvers.Clear();
		}
		/// <summary>
		/// Runs on open, save and menu validation. Both null and "" fail, but a Name made only of
		/// spaces passes, because IsNullOrEmpty does not trim.
		/// </summary>
		[ValidationMethod(ValidationCategories.Open | ValidationCategories.Save | ValidationCategories.Menu)]
		private void ValidateNameValue(ValidationContext context)
		{
			if (string.IsNullOrEmpty(this.Name))
			{
				// The error code FAW001SelvoFenFormError identifies this check, and only this form
				// is attached to the error.
				context.LogError("A value is required for the element Name", "FAW001SelvoFenFormError", new ModelElement[] { this});
			}
		}
		/// <summary>
		/// Same rule as the Name check, applied to Version with its own error code; whitespace-only
		/// versions also pass.
		/// </summary>
		[ValidationMethod(ValidationCategories.Open | ValidationCategories.Save | ValidationCategories.Menu)]
		private void ValidateVersionValue(ValidationContext context)
		{
			if (string.IsNullOrEmpty(this.Version))
			{
				context.LogError("A value is required for the element Version", "FAW002SelvoFenFormError", new ModelElement[] { this });
			}
		}
		#endregion
	}
	#endregion
}
