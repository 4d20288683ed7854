using System;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;


namespace SelvoFen.UIProcessDesigner
{
	#region UIProcessDesignerDeleteClosureBase class

	/// <summary>
	/// Represents an implementation of IElementVisitorFilter for calculating the delete closure
	/// for the UIProcessDesigner domain model.
	/// </summary>
	public partial class UIProcessDesignerDeleteClosureBase : IElementVisitorFilter
	{
		#region Constructor
		/// <summary>
		/// UIProcessDesignerDeleteClosure Constructor
		/// </summary>
		public UIProcessDesignerDeleteClosureBase()
		{
			// Add the embedding relationships from this domain model to the list of role IDs to visit.
			DomainRoles.Add(UIProcessFormHasFormResources.ElementDomainRoleId, true);
			// Deleting follows both the form-resource and the form-action embeddings, so deleting
			// a form also reaches its resources and actions. The copy closure below registers the
			// same two roles, so a copied form brings its resources and actions along.
			// Registering the same role id twice throws ArgumentException from
			// HybridDictionary.Add, including from a derived partial class.
			DomainRoles.Add(UIProcessFormHasFormAction.FormActionDomainRoleId, true);
		}
		#endregion

		/// <summary>
		/// Visit a relationship between elements.
		/// </summary>
		public virtual VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
		{
			// By default, always walk relationships.
			return VisitorFilterResult.Yes;
		}

		/// <summary>
		/// Determine whether we should visit a role player during closure walking.
		/// </summary>
		public virtual VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
		{
			// A null role cannot be looked up, so it is rejected before the dictionary is
			// consulted.
			if (targetDomainRole == null)
			{
				throw new ArgumentNullException("targetDomainRole");
			}
			// Role players are matched on the role being reached, not the role the walk came from.
			// Any role not registered in the constructor gets DoNotCare, which leaves the choice
			// to other filters and the walker's defaults rather than refusing it.
			if (!DomainRoles.Contains(targetDomainRole.Id))
			{
				return VisitorFilterResult.DoNotCare;
			}
			// Yes puts this role player into the delete closure. With ShouldVisitRelationship
			// always answering Yes, the registered roles alone decide how far a delete reaches.
			return VisitorFilterResult.Yes;
		}

		#region DomainRoles property
		/// <summary>
		/// A collection of relationship DomainRoleIds to propagate the walker across.
		/// </summary>
		private System.Collections.Specialized.HybridDictionary domainRoles;

		/// <summary>
		/// A collection of relationship DomainRoleIds to propagate the walker across.
		/// </summary>
		private System.Collections.Specialized.HybridDictionary DomainRoles
		{
			// The dictionary is created on first use, so this property never returns null, even
			// when the constructor touches it before anything else. Keys are role Guids compared
			// by value, and only key presence is checked; the stored true is never read.
			get
			{
				if (domainRoles == null)
				{
					domainRoles = new System.Collections.Specialized.HybridDictionary();
				}
				return domainRoles;
			}
		}
		#endregion
	}
	#endregion

	#region UIProcessDesignerDeleteClosure class
    /// <summary>
	/// UIProcessDesignerDeleteClosure Class
	/// </summary>
	[CLSCompliant(true)]
	public partial class UIProcessDesignerDeleteClosure : UIProcessDesignerDeleteClosureBase, IElementVisitorFilter
	{
        /// <summary>
		/// UIProcessDesignerDeleteClosure Constructor
		/// </summary>
		public UIProcessDesignerDeleteClosure()
			:base()
		{
		}
	}
	#endregion

	#region UIProcessDesignerCopyClosureBase class
	/// <summary>
	/// Represents an implementation of IElementVisitorFilter for calculating the copy closure 
	/// for the UIProcessDesigner domain model.
	/// </summary>
	public partial class UIProcessDesignerCopyClosureBase : IElementVisitorFilter
	{
		#region Constructor
		/// <summary>
		/// UIProcessDesignerCopyClosure Constructor
		/// </summary>
		public UIProcessDesignerCopyClosureBase()
		{
			// Add the embedding relationships from this domain model to the list of role IDs to visit.
			DomainRoles.Add(UIProcessFormHasFormResources.ElementDomainRoleId, true);
			DomainRoles.Add(UIProcessFormHasFormAction.FormActionDomainRoleId, true);
		}
		#endregion

		/// <summary>
		/// Visit a relationship between elements.
		/// </summary>
		public virtual VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
		{
			// Unlike the delete closure, links are filtered here too. A link is followed only when
			// the role the walk leaves from is registered; otherwise the decision is left to other
			// filters.
			if (sourceRoleInfo == null)
			{
				throw new ArgumentNullException("sourceRoleInfo");
			}
			// This check keys on the source role, while ShouldVisitRolePlayer keys on the target
			// role, and both use the one role set built in the constructor.
			if (!DomainRoles.Contains(sourceRoleInfo.Id))
			{
				return VisitorFilterResult.DoNotCare;
			}
			return VisitorFilterResult.Yes;
		}

		/// <summary>
		/// Determine whether we should visit a role player during closure walking.
		/// </summary>
		public virtual VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
		{
			// A null role cannot be looked up, so it is rejected before the dictionary is
			// consulted.
			if (targetDomainRole == null)
			{
				throw new ArgumentNullException("targetDomainRole");
			}
			// Roles not registered for copying get DoNotCare rather than a refusal.
			if (!DomainRoles.Contains(targetDomainRole.Id))
			{
				return VisitorFilterResult.DoNotCare;
			}
			return VisitorFilterResult.Yes;
		}

		#region DomainRoles property
		/// <summary>
		/// A collection of relationship DomainRoleIds to propagate the walker across.
		/// </summary>
		private System.Collections.Specialized.HybridDictionary domainRoles;

		/// <summary>
		/// A collection of relationship DomainRoleIds to propagate the walker across.
		/// </summary>
		private System.Collections.Specialized.HybridDictionary DomainRoles
		{
			// This role set is separate from the delete closure's, so the copy and delete reach
			// can be changed independently. It is created lazily and never returns null.
			get
			{
				if (domainRoles == null)
				{
					domainRoles = new System.Collections.Specialized.HybridDictionary();
				}
				return domainRoles;
			}
		}
		#endregion
	}
	#endregion

	#region UIProcessDesignerCopyClosure class
	/// <summary>
	/// UIProcessDesignerCopyClosure Class
	/// </summary>
	[CLSCompliant(true)]
	public partial class UIProcessDesignerCopyClosure : UIProcessDesignerCopyClosureBase, IElementVisitorFilter
	{
		/// <summary>
		/// UIProcessDesignerCopyClosure Constructor
		/// </summary>
		public UIProcessDesignerCopyClosure()
			:base()
		{
		}
	}
	#endregion

	#region AddressEntry
	/// <summary>
	/// Address entry form resource
	/// </summary>
	[CLSCompliant(true)]
	[global::System.ComponentModel.Design.HelpKeyword(@"SelvoFen.UIProcessDesigner.AddressEntry")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"SelvoFen.UIProcessDesigner.AddressEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"SelvoFen.UIProcessDesigner.AddressEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("9dfc12be-22b4-4bee-9e66-c31d86fb0955")]
	public partial class AddressEntry : global::SelvoFen.UIProcessDesigner.FormResource
	{
		#region Constructor, Domain Properties 
		/// <summary>
		/// AddressEntry domain class id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x9dfc12be, 0x22b4, 0x4bee, 0x9e, 0x66, 0xc3, 0x1d, 0x86, 0xfb, 0x09, 0x55);
		
		/// <summary>
		/// Initializes a new instance of AddressEntry
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public AddressEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		
		/// <summary>
		/// These six fields start empty, not null, so a new entry reads "" for every address part
		/// until one is set. The setters store whatever they are given, null included.
		/// </summary>
		private string address1PropertyStorage = String.Empty;
		
		private string address2PropertyStorage = String.Empty;
		
		private string cityPropertyStorage = String.Empty;
		
		private string statePropertyStorage = String.Empty;
		
		private string countryCodePropertyStorage = String.Empty;
		
		private string postalCodePropertyStorage = String.Empty;
		
		/// <summary>
		/// Each id must equal the DomainObjectId string on its property. For example, 0xdeadef29,
		/// 0x57d1, 0x4ab0 followed by the bytes b4 e3 f3 5f b7 fa 61 6e reads
		/// "deadef29-57d1-4ab0-b4e3-f35fb7fa616e". The handler reports this id as the property's
		/// identity, so the field and the attribute must change together.
		/// </summary>
		public static readonly global::System.Guid Address1DomainPropertyId = new global::System.Guid(0xdeadef29, 0x57d1, 0x4ab0, 0xb4, 0xe3, 0xf3, 0x5f, 0xb7, 0xfa, 0x61, 0x6e);
		public static readonly global::System.Guid Address2DomainPropertyId = new global::System.Guid(0xbff6e7ce, 0x53e8, 0x4d69, 0x9f, 0x91, 0x83, 0x02, 0xbd, 0xa3, 0x88, 0xfa);
		public static readonly global::System.Guid CityDomainPropertyId = new global::System.Guid(0xe3220e05, 0x99c7, 0x482d, 0x92, 0xa5, 0xbb, 0x29, 0x6e, 0xc6, 0x9a, 0x94);
		public static readonly global::System.Guid StateDomainPropertyId = new global::System.Guid(0x6ce39c01, 0xf88c, 0x4124, 0x9a, 0xb1, 0x0d, 0x22, 0xae, 0x2f, 0x2e, 0xce);
		public static readonly global::System.Guid CountryCodeDomainPropertyId = new global::System.Guid(0x7d726c60, 0xdde4, 0x499b, 0x85, 0x23, 0xfa, 0x0d, 0x23, 0x64, 0x92, 0xd1);
		public static readonly global::System.Guid PostalCodeDomainPropertyId = new global::System.Guid(0xa44850aa, 0x94b1, 0x4118, 0x98, 0x68, 0x7b, 0xb0, 0x57, 0x58, 0x5c, 0x49);
		
		/// <summary>
		/// Initializes a new instance of AddressEntry
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public AddressEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		
		#region Address1 domain property code
		
		/// <summary>
		/// Gets or sets the value of the Address1 domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"SelvoFen.UIProcessDesigner.AddressEntry/Address1.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"SelvoFen.UIProcessDesigner.AddressEntry/Address1.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("deadef29-57d1-4ab0-b4e3-f35fb7fa616e")]
		public string Address1
		{
			// Accessors are marked so the debugger steps over them.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads go straight to the field and raise nothing.
				return this.address1PropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes go through the shared handler rather than the field, so every change is
				// reported to the store. Assigning the field directly would skip undo and change
				// notification.
				Address1PropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Handler for AddressEntry.Address1.
		/// </summary>
		internal sealed partial class Address1PropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<AddressEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private Address1PropertyHandler() { }
			
			/// <summary>
			/// AddressEntry.Address1 Domain Property Handler Singleton Instance.
			/// </summary>
			public static readonly Address1PropertyHandler Instance = new Address1PropertyHandler();
			
			/// <summary>
			/// The DomainProperty for AddressEntry.Address1
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// This must return the id declared for Address1, or the store would report changes
				// under another property.
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return Address1DomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of DomainProperty AddressEntry.Address1
			/// </summary>
			public sealed override string GetValue(AddressEntry element)
			{
				// A null element throws instead of yielding a default value.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.address1PropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of DomainProperty AddressEntry.Address1.
			/// </summary>
			public sealed override void SetValue(AddressEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The current value is read through GetValue, so the null guard and the storage
				// access stay in one place.
				string oldValue = this.GetValue(element);
				// String != compares by value and accepts null on either side. An equal value
				// changes nothing and raises no events, so repeated sets add no undo step. Going
				// from "" to null does count as a change.
				if (newValue != oldValue)
				{
					// ValueChanging is raised while the field still holds the old value and
					// ValueChanged after the write, so listeners see before and after in that
					// order. The write must stay between the two calls to be undoable.
					this.ValueChanging(element, oldValue, newValue);
					element.address1PropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion// Address1 domain property code
		
		#region Address2 domain property code
		
		/// <summary>
		/// Gets or sets the value of the Address2 domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"SelvoFen.UIProcessDesigner.AddressEntry/Address2.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"SelvoFen.UIProcessDesigner.AddressEntry/Address2.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("bff6e7ce-53e8-4d69-9f91-8302bda388fa")]
		public string Address2
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.address2PropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Same path as Address1: the handler raises the change, and the field is never
				// written directly.
				Address2PropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Handler for AddressEntry.Address2.
		/// </summary>
		internal sealed partial class Address2PropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<AddressEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private Address2PropertyHandler() { }
			
			/// <summary>
			/// AddressEntry.Address2 Domain Property Handler Singleton Instance.
			/// </summary>
			public static readonly Address2PropertyHandler Instance = new Address2PropertyHandler();
			
			/// <summary>
			/// The DomainProperty for AddressEntry.Address2
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must return Address2's own id; reusing another property's id would
					// misattribute changes.
					return Address2DomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of DomainProperty AddressEntry.Address2
			/// </summary>
			public sealed override string GetValue(AddressEntry element)
			{
				// A null element throws instead of yielding a default value.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.address2PropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of DomainProperty AddressEntry.Address2.
			/// </summary>
			public sealed override void SetValue(AddressEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// Same rule as Address1: an equal string is a no-op with no events or undo step,
				// while null versus "" is a change.
				if (newValue != oldValue)
				{
					// The write stays between Changing and Changed so it can be undone.
					this.ValueChanging(element, oldValue, newValue);
					element.address2PropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion// Address2 domain property code
		
		#region City domain property code
		
		/// <summary>
		/// Gets or sets the value of the City domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"SelvoFen.UIProcessDesigner.AddressEntry/City.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"SelvoFen.UIProcessDesigner.AddressEntry/City.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("e3220e05-99c7-482d-92a5-bb296ec69a94")]
		public string City
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.cityPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// City changes also go through the handler so they reach undo and notification.
				CityPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Handler for AddressEntry.City.
		/// </summary>
		internal sealed partial class CityPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<AddressEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private CityPropertyHandler() { }
			
			/// <summary>
			/// AddressEntry.City Domain Property Handler Singleton Instance.
			/// </summary>
			public static readonly CityPropertyHandler Instance = new CityPropertyHandler();
			
			/// <summary>
			/// The DomainProperty for AddressEntry.City
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match the City DomainObjectId attribute.
					return CityDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of DomainProperty AddressEntry.City
			/// </summary>
			public sealed override string GetValue(AddressEntry element)
			{
				// A null element throws instead of yielding a default value.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.cityPropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of DomainProperty AddressEntry.City.
			/// </summary>
			public sealed override void SetValue(AddressEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// An equal string raises nothing; any real difference, including "" to null,
				// raises both events.
				if (newValue != oldValue)
				{
					// The write stays bracketed by Changing and Changed so it can be undone.
					this.ValueChanging(element, oldValue, newValue);
					element.cityPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion// City domain property code
		
		#region State domain property code
		
		/// <summary>
		/// Gets or sets the value of the State domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"SelvoFen.UIProcessDesigner.AddressEntry/State.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"SelvoFen.UIProcessDesigner.AddressEntry/State.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("6ce39c01-f88c-4124-9ab1-0d22ae2f2ece")]
		public string State
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.statePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// State changes go through the handler so they reach undo and notification.
				StatePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Handler for AddressEntry.State.
		/// </summary>
		internal sealed partial class StatePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<AddressEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private StatePropertyHandler() { }
			
			/// <summary>
			/// AddressEntry.State Domain Property Handler Singleton Instance.
			/// </summary>
			public static readonly StatePropertyHandler Instance = new StatePropertyHandler();
			
			/// <summary>
			/// The DomainProperty for AddressEntry.State
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match the State DomainObjectId attribute.
					return StateDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of DomainProperty AddressEntry.State
			/// </summary>
			public sealed override string GetValue(AddressEntry element)
			{
				// A null element throws instead of yielding a default value.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.statePropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of DomainProperty AddressEntry.State.
			/// </summary>
			public sealed override void SetValue(AddressEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// An equal string raises nothing; any real difference raises both events.
				if (newValue != oldValue)
				{
					// The write stays bracketed by Changing and Changed so it can be undone.
					this.ValueChanging(element, oldValue, newValue);
					element.statePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion// State domain property code
		
		#region CountryCode domain property code
		
		/// <summary>
		/// Gets or sets the value of the CountryCode domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"SelvoFen.UIProcessDesigner.AddressEntry/CountryCode.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"SelvoFen.UIProcessDesigner.AddressEntry/CountryCode.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("7d726c60-dde4-499b-8523-fa0d236492d1")]
		public string CountryCode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The code is stored as entered, with no length or format check; the default is
				// "".
				return this.countryCodePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// CountryCode changes go through the handler so they reach undo and notification.
				CountryCodePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Handler for AddressEntry.CountryCode.
		/// </summary>
		internal sealed partial class CountryCodePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<AddressEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private CountryCodePropertyHandler() { }
			
			/// <summary>
			/// AddressEntry.CountryCode Domain Property Handler Singleton Instance.
			/// </summary>
			public static readonly CountryCodePropertyHandler Instance = new CountryCodePropertyHandler();
			
			/// <summary>
			/// The DomainProperty for AddressEntry.CountryCode
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match the CountryCode DomainObjectId attribute.
					return CountryCodeDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of DomainProperty AddressEntry.CountryCode
			/// </summary>
			public sealed override string GetValue(AddressEntry element)
			{
				// A null element throws instead of yielding a default value.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.countryCodePropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of DomainProperty AddressEntry.CountryCode.
			/// </summary>
			public sealed override void SetValue(AddressEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// An equal string raises nothing; any real difference raises both events.
				if (newValue != oldValue)
				{
					// The write stays bracketed by Changing and Changed so it can be undone.
					this.ValueChanging(element, oldValue, newValue);
					element.countryCodePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion// CountryCode domain property code
		
		#region PostalCode domain property code
		
		/// <summary>
		/// Gets or sets the value of the PostalCode domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"SelvoFen.UIProcessDesigner.AddressEntry/PostalCode.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"SelvoFen.UIProcessDesigner.AddressEntry/PostalCode.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("a44850aa-94b1-4118-9868-7bb057585c49")]
		public string PostalCode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The postal code is stored as text, with no format check; the default is "".
				return this.postalCodePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// PostalCode changes go through the handler so they reach undo and notification.
				PostalCodePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Handler for AddressEntry.PostalCode.
		/// </summary>
		internal sealed partial class PostalCodePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<AddressEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private PostalCodePropertyHandler() { }
			
			/// <summary>
			/// AddressEntry.PostalCode Domain Property Handler Singleton Instance.
			/// </summary>
			public static readonly PostalCodePropertyHandler Instance = new PostalCodePropertyHandler();
			
			/// <summary>
			/// The DomainProperty for AddressEntry.PostalCode
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match the PostalCode DomainObjectId attribute.
					return PostalCodeDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of DomainProperty AddressEntry.PostalCode
			/// </summary>
			public sealed override string GetValue(AddressEntry element)
			{
				// A null element throws instead of yielding a default value.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.postalCodePropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of DomainProperty AddressEntry.PostalCode.
			/// </summary>
			public sealed override void SetValue(AddressEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// An equal string raises nothing; any real difference raises both events.
				if (newValue != oldValue)
				{
					// The write stays bracketed by Changing and Changed so it can be undone.
					this.ValueChanging(element, oldValue, newValue);
					element.postalCodePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion// PostalCode domain property code
		
		#endregion// Constructor, Domain Properties 
	}
	#endregion// AddressEntry
	
	#region AddressEntryNA
	/// <summary>
	/// Address entry form resource
	/// </summary>
	[CLSCompliant(true)]
	[global::System.ComponentModel.Design.HelpKeyword(@"SelvoFen.UIProcessDesigner.AddressEntryNA")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"SelvoFen.UIProcessDesigner.AddressEntryNA.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"SelvoFen.UIProcessDesigner.AddressEntryNA.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("21230e09-f0c4-45f9-98d0-f84114bb24ee")]
	public partial class AddressEntryNA : global::SelvoFen.UIProcessDesigner.AddressEntry
	{
		#region Constructor, Domain Properties 
		/// <summary>
		/// AddressEntryNA domain class id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x21230e09, 0xf0c4, 0x45f9, 0x98, 0xd0, 0xf8, 0x41, 0x14, 0xbb, 0x24, 0xee);
		
		/// <summary>
		/// Initializes a new instance of AddressEntryNA
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public AddressEntryNA(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		
		/// <summary>
		/// The field defaults to false, so a new entry counts as applicable until set. The six
		/// address properties are inherited from AddressEntry and keep their own handlers.
		/// </summary>
		private bool notApplicablePropertyStorage;
		
		/// <summary>
		/// Must equal the NotApplicable DomainObjectId string on the property below.
		/// </summary>
		public static readonly global::System.Guid NotApplicableDomainPropertyId = new global::System.Guid(0x7b68cf65, 0x25ff, 0x4b72, 0x89, 0x69, 0x36, 0x1c, 0xf2, 0x49, 0x9f, 0xb8);
		
		/// <summary>
		/// Initializes a new instance of AddressEntryNA
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public AddressEntryNA(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		
		#region NotApplicable domain property code
		
		/// <summary>
		/// Gets or sets the value of the NotApplicable domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"SelvoFen.UIProcessDesigner.AddressEntryNA/NotApplicable.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"SelvoFen.UIProcessDesigner.AddressEntryNA/NotApplicable.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("7b68cf65-25ff-4b72-8969-361cf2499fb8")]
		public bool NotApplicable
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.notApplicablePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Toggling goes through the handler so it can be undone like the address fields.
				NotApplicablePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Handler for AddressEntryNA.NotApplicable.
		/// </summary>
		internal sealed partial class NotApplicablePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<AddressEntryNA, bool>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private NotApplicablePropertyHandler() { }
			
			/// <summary>
			/// AddressEntryNA.NotApplicable Domain Property Handler Singleton Instance.
			/// </summary>
			public static readonly NotApplicablePropertyHandler Instance = new NotApplicablePropertyHandler();
			
			/// <summary>
			/// The DomainProperty for AddressEntryNA.NotApplicable
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must return the NotApplicable id, not one of the inherited address ids.
					return NotApplicableDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of DomainProperty AddressEntryNA.NotApplicable
			/// </summary>
			public sealed override bool GetValue(AddressEntryNA element)
			{
				// A null element throws instead of yielding a default value.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.notApplicablePropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of DomainProperty AddressEntryNA.NotApplicable.
			/// </summary>
			public sealed override void SetValue(AddressEntryNA element, bool newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				bool oldValue = this.GetValue(element);
				// Setting the flag to its current value raises nothing. Only a real flip from
				// false to true or back raises both events.
				if (newValue != oldValue)
				{
					// The write stays bracketed by Changing and Changed so the flip can be undone.
					this.ValueChanging(element, oldValue, newValue);
					element.notApplicablePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion// NotApplicable domain property code
		
		#endregion// Constructor, Domain Properties 
	}
	#endregion// AddressEntryNA
	
	#region DateEntry
	/// <summary>
	/// Date entry form resource
	/// </summary>
	[CLSCompliant(true)]
	[global::System.ComponentModel.Design.HelpKeyword(@"SelvoFen.UIProcessDesigner.DateEntry")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"SelvoFen.UIProcessDesigner.DateEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"SelvoFen.UIProcessDesigner.DateEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("98dedf2d-0dc7-482f-85df-28cb64f6f878")]
	public partial class DateEntry : global::SelvoFen.UIProcessDesigner.FormResource
	{
		#region Constructor, Domain Properties 
		/// <summary>
		/// DateEntry domain class id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x98dedf2d, 0x0dc7, 0x482f, 0x85, 0xdf, 0x28, 0xcb, 0x64, 0xf6, 0xf8, 0x78);
		
		/// <summary>
		/// Initializes a new instance of DateEntry
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public DateEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		
		/// <summary>
		/// The date is kept as plain text: no parsing, format or range check is applied, and any
		/// string including null is accepted. The default is "".
		/// </summary>
		private string datePropertyStorage = String.Empty;
		
		/// <summary>
		/// Must equal the Date DomainObjectId string on the property below.
		/// </summary>
		public static readonly global::System.Guid DateDomainPropertyId = new global::System.Guid(0xb4ba3d7a, 0xe26d, 0x49a7, 0xbe, 0xac, 0xfe, 0xd8, 0x83, 0x88, 0x6f, 0x22);
		
		/// <summary>
		/// Initializes a new instance of DateEntry
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public DateEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		
		#region Date domain property code
		
		/// <summary>
		/// Gets or sets the value of the Date domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"SelvoFen.UIProcessDesigner.DateEntry/Date.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"SelvoFen.UIProcessDesigner.DateEntry/Date.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), @"SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("b4ba3d7a-e26d-49a7-beac-fed883886f22")]
		public string Date
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns the raw stored text; callers that need a date must parse it themselves.
				return this.datePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Date changes go through the handler so they reach undo and notification.
				DatePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Handler for DateEntry.Date.
		/// </summary>
		internal sealed partial class DatePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DateEntry, string>
		{
			/// <summary>
			/// Constructor
			/// </summary>
			private DatePropertyHandler() { }
			
			/// <summary>
			/// DateEntry.Date Domain Property Handler Singleton Instance.
			/// </summary>
			public static readonly DatePropertyHandler Instance = new DatePropertyHandler();
			
			/// <summary>
			/// The DomainProperty for DateEntry.Date
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must return the Date id registered in the attribute.
					return DateDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of DomainProperty DateEntry.Date
			/// </summary>
			public sealed override string GetValue(DateEntry element)
			{
				// A null element throws instead of yielding a default value.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.datePropertyStorage;
			}
			
			/// <summary>
			/// Sets the value of DomainProperty DateEntry.Date.
			/// </summary>
			public sealed override void SetValue(DateEntry element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// Texts are compared exactly. "1/2/2020" and "01/02/2020" are different values and
				// raise events even if they mean the same day.
				if (newValue != oldValue)
				{
					// The write stays bracketed by Changing and Changed so it can be undone.
					this.ValueChanging(element, oldValue, newValue);
					element.datePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion// Date domain property code
		
		#endregion// Constructor, Domain Properties 
	}
	#endregion// DateEntry
}
