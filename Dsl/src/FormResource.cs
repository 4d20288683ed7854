/*
 * Defines the form node domain classes of a designer model built on the Visual Studio Modeling
 * SDK. FormResource holds three text properties and two flags, plus its links to a containing
 * UIProcessForm and to neighbouring forms, and SelectEntry extends it with two more text
 * properties. Getters read private backing fields directly, while each setter hands off to a
 * singleton nested handler that compares old and new values and, only on a real change, brackets
 * the field write with the base handler's ValueChanging and ValueChanged calls. Relationship
 * properties keep no fields and go through DomainRoleInfo with role identifiers. Validation
 * methods run on save, menu and open, and log errors for empty Name, Title or Prompt, and for a
 * non-empty Options or Selections value without a colon.
 */
#pragma warning disable 1591

#pragma warning restore 1591

#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner {
	
	
	/// <summary>
	/// Represents a UI form resource.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("SelvoFen.UIProcessDesigner.FormResource.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Validation.ValidationStateAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationState.Enabled)]
	[global::System.Diagnostics.DebuggerDisplayAttribute("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("5b4aed2f-4169-4f5d-95bb-e5e19318dc38")]
	[global::System.CLSCompliantAttribute(true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("SelvoFen.UIProcessDesigner.FormResource.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeywordAttribute("SelvoFen.UIProcessDesigner.FormResource")]
	public class FormResource : global::Microsoft.VisualStudio.Modeling.ModelElement {
		
		/// <summary>
		/// FormResource's DomainClass identifier.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x5b4aed2f, 0x4169, 0x4f5d, 0x95, 0xbb, 0xe5, 0xe1, 0x93, 0x18, 0xdc, 0x38);
		
		/// <summary>
		/// Backing field for Completed; a new element starts at false, and only
		/// CompletedPropertyHandler.SetValue writes it after construction through the public
		/// property.
		/// </summary>
		private bool completedPropertyStorage;
		
		/// <summary>
		/// Backing field for Required; it starts at false like Completed and changes only through
		/// RequiredPropertyHandler.SetValue.
		/// </summary>
		private bool requiredPropertyStorage;
/// <summary>
/// Initializes a new instance of <see cref="FormResource"/>.
/// </summary>
public FormResource(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
this(((global::System.Object)(store) == null) ? null : store.DefaultPartition, propertyAssignments) {
}
		
		/// <summary>
		/// Starts as the empty string, matching the DefaultValue("") on Name, so ValidateNameValue
		/// can read Length on a fresh element and reports it as missing.
		/// </summary>
		private string namePropertyStorage = string.Empty;
		
		/// <summary>
		/// Also starts empty, so a new element fails ValidateTitleValue until a title is entered.
		/// </summary>
		private string titlePropertyStorage = string.Empty;
		
		/// <summary>
		/// Starts empty, so ValidatePromptValue flags a new element until a prompt is set.
		/// </summary>
		private string promptPropertyStorage = string.Empty;
/// <summary>
/// Initializes a new instance of <see cref="FormResource"/>.
/// </summary>
public FormResource(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
base(partition, propertyAssignments) {
}
		#region Domain Properties
		/// <summary>
		/// FormResource's "Name" domain property identifier.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0xd8bd251a, 0x8a7d, 0x4ecd, 0x91, 0x11, 0x77, 0xbd, 0x2d, 0x94, 0xeb, 0x5c);
		/// <summary>
		/// FormResource's "Name" domain property.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute("")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("SelvoFen.UIProcessDesigner.FormResource/Name.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("d8bd251a-8a7d-4ecd-9111-77bd2d94eb5c")]
		[global::Microsoft.VisualStudio.Modeling.ElementNameAttribute]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("SelvoFen.UIProcessDesigner.FormResource/Name.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string Name {
			// The debugger steps over this accessor instead of into it; the same attribute appears
			// on every accessor in the file.
			[global::System.Diagnostics.DebuggerStepThrough()]
			get {
				// Reads the field directly, so reading Name raises no change events and does not
				// go through NamePropertyHandler.
				return this.namePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set {
				// Writes are routed through the shared handler rather than the field, so the
				// change checks and notifications in SetValue run on every assignment.
				global::SelvoFen.UIProcessDesigner.FormResource.NamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// FormResource's "Title" domain property identifier.
		/// </summary>
		public static readonly global::System.Guid TitleDomainPropertyId = new global::System.Guid(0x36d1ff09, 0x08a0, 0x46ff, 0xb0, 0xf2, 0x21, 0xed, 0xd4, 0x11, 0x99, 0xe8);
		/// <summary>
		/// FormResource's "Title" domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("36d1ff09-08a0-46ff-b0f2-21edd41199e8")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("SelvoFen.UIProcessDesigner.FormResource/Title.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("SelvoFen.UIProcessDesigner.FormResource/Title.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string Title {
			[global::System.Diagnostics.DebuggerStepThrough()]
			get {
				// Direct field read, with no handler involved, the same as for Name.
				return this.titlePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set {
				// Delegates to TitlePropertyHandler so an assignment of an unchanged title is
				// ignored and a real change raises notifications.
				global::SelvoFen.UIProcessDesigner.FormResource.TitlePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// FormResource's "Prompt" domain property identifier.
		/// </summary>
		public static readonly global::System.Guid PromptDomainPropertyId = new global::System.Guid(0x19620f8f, 0xfbac, 0x45fc, 0x91, 0xfc, 0x32, 0x63, 0x9a, 0xe2, 0x4b, 0xf9);
		/// <summary>
		/// FormResource's "Prompt" domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("SelvoFen.UIProcessDesigner.FormResource/Prompt.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Editor(typeof(global::SelvoFen.UIProcessDesigner.UIEditors.FormPromptUITypeEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("19620f8f-fbac-45fc-91fc-32639ae24bf9")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("SelvoFen.UIProcessDesigner.FormResource/Prompt.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string Prompt {
			[global::System.Diagnostics.DebuggerStepThrough()]
			get {
				// Returns the stored prompt text as is.
				return this.promptPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set {
				// Goes through PromptPropertyHandler; the property grid editor named on Prompt
				// ends up here when it commits a value.
				global::SelvoFen.UIProcessDesigner.FormResource.PromptPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// FormResource's "Completed" domain property identifier.
		/// </summary>
		public static readonly global::System.Guid CompletedDomainPropertyId = new global::System.Guid(0x8eadde19, 0xa41c, 0x48dc, 0x8a, 0xfa, 0x16, 0xa9, 0x86, 0x38, 0x6c, 0x94);
		/// <summary>
		/// FormResource's "Completed" domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("8eadde19-a41c-48dc-8afa-16a986386c94")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("SelvoFen.UIProcessDesigner.FormResource/Completed.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("SelvoFen.UIProcessDesigner.FormResource/Completed.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public bool Completed {
			[global::System.Diagnostics.DebuggerStepThrough()]
			get {
				// Returns the stored flag without any handler call.
				return this.completedPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set {
				// Routed through CompletedPropertyHandler, so setting the flag to the value it
				// already has does nothing.
				global::SelvoFen.UIProcessDesigner.FormResource.CompletedPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// FormResource's "Required" domain property identifier.
		/// </summary>
		public static readonly global::System.Guid RequiredDomainPropertyId = new global::System.Guid(0x879262a4, 0x8562, 0x4de1, 0x9b, 0x13, 0xd6, 0x59, 0xe8, 0x6f, 0x71, 0xf2);
		/// <summary>
		/// FormResource's "Required" domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("SelvoFen.UIProcessDesigner.FormResource/Required.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("879262a4-8562-4de1-9b13-d659e86f71f2")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("SelvoFen.UIProcessDesigner.FormResource/Required.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public bool Required {
			[global::System.Diagnostics.DebuggerStepThrough()]
			get {
				// Returns the stored flag directly.
				return this.requiredPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set {
				// Routed through RequiredPropertyHandler, which raises notifications only when the
				// flag actually flips.
				global::SelvoFen.UIProcessDesigner.FormResource.RequiredPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		#region Property Storage Config nested classes
		/// <summary>
		/// Handles DomainProperty ValueHandling for NamePropertyStorage.
		/// </summary>
		internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.FormResource, string> {
			
			/// <summary>
			/// The constructor is private, so Instance is the only NamePropertyHandler. It keeps no
			/// per-element state, because every call receives the element as an argument, which
			/// lets one object serve all FormResource elements.
			/// </summary>
			private NamePropertyHandler() {
			}
			/// <summary>
			/// Gets the Id of the domain property associated with this DomainPropertyValueHandler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId {
				[global::System.Diagnostics.DebuggerStepThrough()]
				get {
					// Links this handler to the Name property's identifier, so the notifications
					// it raises are attributed to Name and not to another property.
					return global::SelvoFen.UIProcessDesigner.FormResource.NameDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value for <see cref="global::SelvoFen.UIProcessDesigner.FormResource.Name"/> from the backing field.
			/// </summary>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.FormResource element) {
				// Guards the field access below; a null element would otherwise fail with a
				// NullReferenceException instead of a named argument error.
				if ((element == null)) {
					// The message names the parameter "element" so the caller can see which
					// argument was missing.
					throw new global::System.ArgumentNullException("element");
				}
				// Reads straight from the element's private field, which the nested class may
				// access because it is declared inside FormResource.
				return element.namePropertyStorage;
			}
			/// <summary>
			/// Sets the <see cref="global::SelvoFen.UIProcessDesigner.FormResource.Name"/> to a new value and updates the backing field.
			/// </summary>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.FormResource element, string newValue) {
				// The same null guard as GetValue, checked before anything is read or changed.
				if ((element == null)) {
					// Throwing here leaves the element and the store untouched.
					throw new global::System.ArgumentNullException("element");
				}
				// Reads the current value through GetValue, so the comparison below uses exactly
				// what the Name getter would return.
				string oldValue = this.GetValue(element);
				// String inequality compares text, not references: assigning "Home" when Name is
				// already "Home" skips both notifications and the write entirely.
				if ((newValue != oldValue)) {
					// Raised before the field changes, with both the old and the new value, so
					// anything hooked into the base handler sees the pending change while the old
					// value is still stored.
					this.ValueChanging(element, oldValue, newValue);
					// The single point where Name's storage changes after construction, placed
					// between the two notifications.
					element.namePropertyStorage = newValue;
					// Raised only after the write, so code reacting to the change reads the new
					// value back from the element.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Gets the static singleton instance of the NamePropertyHandler.
			/// </summary>
			public static readonly global::SelvoFen.UIProcessDesigner.FormResource.NamePropertyHandler Instance = new global::SelvoFen.UIProcessDesigner.FormResource.NamePropertyHandler();
		}
		/// <summary>
		/// Handles DomainProperty ValueHandling for TitlePropertyStorage.
		/// </summary>
		internal sealed class TitlePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.FormResource, string> {
			
			/// <summary>
			/// Private, so the static Instance field holds the only TitlePropertyHandler.
			/// </summary>
			private TitlePropertyHandler() {
			}
			/// <summary>
			/// Gets the Id of the domain property associated with this DomainPropertyValueHandler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId {
				[global::System.Diagnostics.DebuggerStepThrough()]
				get {
					// Identifies the Title property for this handler's notifications.
					return global::SelvoFen.UIProcessDesigner.FormResource.TitleDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value for <see cref="global::SelvoFen.UIProcessDesigner.FormResource.Title"/> from the backing field.
			/// </summary>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.FormResource element) {
				// Rejects a null element before the field read.
				if ((element == null)) {
					// Raises an ArgumentNullException naming "element".
					throw new global::System.ArgumentNullException("element");
				}
				// Direct read of the title field, with no notifications.
				return element.titlePropertyStorage;
			}
			/// <summary>
			/// Sets the <see cref="global::SelvoFen.UIProcessDesigner.FormResource.Title"/> to a new value and updates the backing field.
			/// </summary>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.FormResource element, string newValue) {
				// Null guard, checked before any read or write.
				if ((element == null)) {
					// Fails before touching any state.
					throw new global::System.ArgumentNullException("element");
				}
				// Captures the current title so it can be compared and passed to both
				// notifications.
				string oldValue = this.GetValue(element);
				// Equal text, for example "Welcome" replaced by "Welcome", leaves the element
				// unchanged and silent.
				if ((newValue != oldValue)) {
					// Announces the change before the write, while the old title is still stored.
					this.ValueChanging(element, oldValue, newValue);
					// Stores the new title between the two notifications.
					element.titlePropertyStorage = newValue;
					// Announces the completed change after the field holds the new title.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Gets the static singleton instance of the TitlePropertyHandler.
			/// </summary>
			public static readonly global::SelvoFen.UIProcessDesigner.FormResource.TitlePropertyHandler Instance = new global::SelvoFen.UIProcessDesigner.FormResource.TitlePropertyHandler();
		}
		/// <summary>
		/// Handles DomainProperty ValueHandling for PromptPropertyStorage.
		/// </summary>
		internal sealed class PromptPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.FormResource, string> {
			
			/// <summary>
			/// Private constructor, so PromptPropertyHandler.Instance is the only instance.
			/// </summary>
			private PromptPropertyHandler() {
			}
			/// <summary>
			/// Gets the Id of the domain property associated with this DomainPropertyValueHandler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId {
				[global::System.Diagnostics.DebuggerStepThrough()]
				get {
					// Ties this handler to the Prompt property's identifier.
					return global::SelvoFen.UIProcessDesigner.FormResource.PromptDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value for <see cref="global::SelvoFen.UIProcessDesigner.FormResource.Prompt"/> from the backing field.
			/// </summary>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.FormResource element) {
				// Null guard for the read below.
				if ((element == null)) {
					// Names the failing parameter.
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored prompt directly.
				return element.promptPropertyStorage;
			}
			/// <summary>
			/// Sets the <see cref="global::SelvoFen.UIProcessDesigner.FormResource.Prompt"/> to a new value and updates the backing field.
			/// </summary>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.FormResource element, string newValue) {
				// Null guard, checked before comparing or writing.
				if ((element == null)) {
					// Throws before any notification is raised.
					throw new global::System.ArgumentNullException("element");
				}
				// Old value, used both for the equality test and as an argument to the
				// notifications.
				string oldValue = this.GetValue(element);
				// An unchanged prompt string ends the call here with no events.
				if ((newValue != oldValue)) {
					// Pre-change notification, raised while the field still holds oldValue.
					this.ValueChanging(element, oldValue, newValue);
					// The write itself, done only after ValueChanging has been called.
					element.promptPropertyStorage = newValue;
					// Post-change notification, raised after the new prompt is stored.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Gets the static singleton instance of the PromptPropertyHandler.
			/// </summary>
			public static readonly global::SelvoFen.UIProcessDesigner.FormResource.PromptPropertyHandler Instance = new global::SelvoFen.UIProcessDesigner.FormResource.PromptPropertyHandler();
		}
		/// <summary>
		/// Handles DomainProperty ValueHandling for CompletedPropertyStorage.
		/// </summary>
		internal sealed class CompletedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.FormResource, bool> {
			
			/// <summary>
			/// Private, so only the static Instance exists and it is shared by every element.
			/// </summary>
			private CompletedPropertyHandler() {
			}
			/// <summary>
			/// Gets the Id of the domain property associated with this DomainPropertyValueHandler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId {
				[global::System.Diagnostics.DebuggerStepThrough()]
				get {
					// Identifies the Completed property in the notifications this handler raises.
					return global::SelvoFen.UIProcessDesigner.FormResource.CompletedDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value for <see cref="global::SelvoFen.UIProcessDesigner.FormResource.Completed"/> from the backing field.
			/// </summary>
			public sealed override bool GetValue(global::SelvoFen.UIProcessDesigner.FormResource element) {
				// Null guard; a bool result cannot signal a missing element any other way.
				if ((element == null)) {
					// Throws with the parameter name "element".
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored flag.
				return element.completedPropertyStorage;
			}
			/// <summary>
			/// Sets the <see cref="global::SelvoFen.UIProcessDesigner.FormResource.Completed"/> to a new value and updates the backing field.
			/// </summary>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.FormResource element, bool newValue) {
				// Null guard, checked before the comparison.
				if ((element == null)) {
					// Stops before any state changes.
					throw new global::System.ArgumentNullException("element");
				}
				// Current flag value, read through GetValue.
				bool oldValue = this.GetValue(element);
				// For a bool only a real flip passes this test: false to true or true to false.
				// Assigning false to a false flag raises nothing.
				if ((newValue != oldValue)) {
					// Pre-change notification, raised with the old and the new flag.
					this.ValueChanging(element, oldValue, newValue);
					// Flips the stored flag.
					element.completedPropertyStorage = newValue;
					// Post-change notification, raised once the new flag is stored.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Gets the static singleton instance of the CompletedPropertyHandler.
			/// </summary>
			public static readonly global::SelvoFen.UIProcessDesigner.FormResource.CompletedPropertyHandler Instance = new global::SelvoFen.UIProcessDesigner.FormResource.CompletedPropertyHandler();
		}
		/// <summary>
		/// Handles DomainProperty ValueHandling for RequiredPropertyStorage.
		/// </summary>
		internal sealed class RequiredPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.FormResource, bool> {
			
			/// <summary>
			/// Private, so all elements share the single Instance.
			/// </summary>
			private RequiredPropertyHandler() {
			}
			/// <summary>
			/// Gets the Id of the domain property associated with this DomainPropertyValueHandler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId {
				[global::System.Diagnostics.DebuggerStepThrough()]
				get {
					// Identifies the Required property for this handler.
					return global::SelvoFen.UIProcessDesigner.FormResource.RequiredDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value for <see cref="global::SelvoFen.UIProcessDesigner.FormResource.Required"/> from the backing field.
			/// </summary>
			public sealed override bool GetValue(global::SelvoFen.UIProcessDesigner.FormResource element) {
				// Null guard for the field read.
				if ((element == null)) {
					// Raises the named-argument exception.
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored Required flag.
				return element.requiredPropertyStorage;
			}
			/// <summary>
			/// Sets the <see cref="global::SelvoFen.UIProcessDesigner.FormResource.Required"/> to a new value and updates the backing field.
			/// </summary>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.FormResource element, bool newValue) {
				// Null guard, checked before the comparison.
				if ((element == null)) {
					// Throws before anything is modified.
					throw new global::System.ArgumentNullException("element");
				}
				// Current flag, used for the equality test and for both notifications.
				bool oldValue = this.GetValue(element);
				// Setting Required to the value it already has is a no-op.
				if ((newValue != oldValue)) {
					// Raised before the flag changes.
					this.ValueChanging(element, oldValue, newValue);
					// Updates the stored flag.
					element.requiredPropertyStorage = newValue;
					// Raised after the flag changes.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Gets the static singleton instance of the RequiredPropertyHandler.
			/// </summary>
			public static readonly global::SelvoFen.UIProcessDesigner.FormResource.RequiredPropertyHandler Instance = new global::SelvoFen.UIProcessDesigner.FormResource.RequiredPropertyHandler();
		}
		#endregion
		#endregion

		#region Domain Relationships
		/// <summary>
		/// FormResource's role on its "UIProcessFormHasFormResources" relationship.
		/// </summary>
		public virtual global::SelvoFen.UIProcessDesigner.UIProcessForm UIProcessForm {
			[global::System.Diagnostics.DebuggerStepThrough()]
			get {
				// No field backs this property. GetLinkedElement is given the role this element
				// plays in UIProcessFormHasFormResources and returns the element at the other end;
				// the "as" cast yields null when there is no link or the linked element is not a
				// UIProcessForm.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources.ElementDomainRoleId) as global::SelvoFen.UIProcessDesigner.UIProcessForm;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set {
				// Assignment is stored as a link through the relationship's role, so the
				// containing form is changed in the model's link structure rather than in this
				// object.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources.ElementDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// FormResource's role on its "EntryTransitionNext" relationship.
		/// </summary>
		public virtual global::SelvoFen.UIProcessDesigner.FormResource Next {
			[global::System.Diagnostics.DebuggerStepThrough()]
			get {
				// This element plays the Previous role of an EntryTransition, so asking for the
				// element linked through PreviousDomainRoleId returns the one at the Next end. For
				// a transition from A to B, A.Next is B.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::SelvoFen.UIProcessDesigner.EntryTransition.PreviousDomainRoleId) as global::SelvoFen.UIProcessDesigner.FormResource;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set {
				// Setting Next writes the link through the same Previous role this element plays,
				// keeping the getter and setter on one link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::SelvoFen.UIProcessDesigner.EntryTransition.PreviousDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// FormResource's role on its "EntryTransitionPrevious" relationship.
		/// </summary>
		public virtual global::SelvoFen.UIProcessDesigner.FormResource Previous {
			[global::System.Diagnostics.DebuggerStepThrough()]
			get {
				// The mirror image of Next: this element plays the Next role, and the element at
				// the other end is its Previous. For a transition from A to B, B.Previous is A.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::SelvoFen.UIProcessDesigner.EntryTransition.NextDomainRoleId) as global::SelvoFen.UIProcessDesigner.FormResource;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set {
				// Writes the link through the Next role this element plays, matching the getter
				// above.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::SelvoFen.UIProcessDesigner.EntryTransition.NextDomainRoleId, value);
			}
		}
		#endregion

		#region IsCurrent Validation
		/// <summary>
		/// The validation framework runs this method on save, when validation is started from the
		/// menu, and when the model is opened; the class-level ValidationState.Enabled attribute
		/// switches validation on for this class.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Validation.ValidationMethodAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Save | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Menu | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Open)]
		private void ValidateNameValue(global::Microsoft.VisualStudio.Modeling.Validation.ValidationContext context) {
			#region Required server constraints that need validation
			// A string length is never negative, so this is the empty test: a new element with
			// Name "" fails, while a single space passes because its length is 1.
			if ((this.Name.Length <= 0)) {
				// The arguments are the message, the error code and the offending element; passing
				// the element lets the error be tied to this form in the error list.
				context.LogError("A value is required for the element Name", "FAW001FormResourceError", this);
			}
			#endregion
		}
		/// <summary>
		/// Runs in the same three validation categories as ValidateNameValue.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Validation.ValidationMethodAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Save | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Menu | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Open)]
		private void ValidateTitleValue(global::Microsoft.VisualStudio.Modeling.Validation.ValidationContext context) {
			#region Required server constraints that need validation
			// Only an empty Title fails; any non-empty text, including whitespace, passes.
			if ((this.Title.Length <= 0)) {
				// Logs against this element, with a code distinct from the one used for Name.
				context.LogError("A value is required for the element Title", "FAW002FormResourceError", this);
			}
			#endregion
		}
		/// <summary>
		/// Same trigger categories as the other two checks.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Validation.ValidationMethodAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Save | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Menu | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Open)]
		private void ValidatePromptValue(global::Microsoft.VisualStudio.Modeling.Validation.ValidationContext context) {
			#region Required server constraints that need validation
			// Fails only when Prompt is empty.
			if ((this.Prompt.Length <= 0)) {
				// Logs the missing-prompt error against this element with its own code.
				context.LogError("A value is required for the element Prompt", "FAW003FormResourceError", this);
			}
			#endregion
		}
		#endregion
	}
	
	/// <summary>
	/// A form node that supplies user input through a selection.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("SelvoFen.UIProcessDesigner.SelectEntry.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliantAttribute(true)]
	[global::Microsoft.VisualStudio.Modeling.Validation.ValidationStateAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationState.Enabled)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("ca0cb7a0-9dba-4cdc-a130-b080a5f530e0")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("SelvoFen.UIProcessDesigner.SelectEntry.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeywordAttribute("SelvoFen.UIProcessDesigner.SelectEntry")]
	public class SelectEntry : global::SelvoFen.UIProcessDesigner.FormResource {
		
		/// <summary>
		/// SelectEntry's DomainClass identifier.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xca0cb7a0, 0x9dba, 0x4cdc, 0xa1, 0x30, 0xb0, 0x80, 0xa5, 0xf5, 0x30, 0xe0);
		
		/// <summary>
		/// Starts empty, which the colon rule in ValidateOptionsValue accepts, so a new SelectEntry
		/// raises no Options error.
		/// </summary>
		private string optionsPropertyStorage = string.Empty;
		
		/// <summary>
		/// Also starts empty and passes ValidateSelectionValue until text without a colon is
		/// entered.
		/// </summary>
		private string selectionsPropertyStorage = string.Empty;
/// <summary>
/// Initializes a new instance of <see cref="SelectEntry"/>.
/// </summary>
public SelectEntry(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
this(((global::System.Object)(store) == null) ? null : store.DefaultPartition, propertyAssignments) {
}
/// <summary>
/// Initializes a new instance of <see cref="SelectEntry"/>.
/// </summary>
public SelectEntry(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
base(partition, propertyAssignments) {
}
		#region Domain Properties
		/// <summary>
		/// SelectEntry's "Options" domain property identifier.
		/// </summary>
		public static readonly global::System.Guid OptionsDomainPropertyId = new global::System.Guid(0x7b1b4c50, 0x44e4, 0x44f9, 0x87, 0xd2, 0x7b, 0xfc, 0x71, 0xe8, 0x11, 0x8c);
		/// <summary>
		/// SelectEntry's "Options" domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("7b1b4c50-44e4-44f9-87d2-7bfc71e8118c")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("SelvoFen.UIProcessDesigner.SelectEntry/Options.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Editor(typeof(global::SelvoFen.UIProcessDesigner.UIEditors.SelectEntryUITypeEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("SelvoFen.UIProcessDesigner.SelectEntry/Options.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public string Options {
			[global::System.Diagnostics.DebuggerStepThrough()]
			get {
				// Reads the stored options text directly.
				return this.optionsPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set {
				// Routed through OptionsPropertyHandler, so values coming back from
				// SelectEntryUITypeEditor raise notifications only if they differ.
				global::SelvoFen.UIProcessDesigner.SelectEntry.OptionsPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// SelectEntry's "Selections" domain property identifier.
		/// </summary>
		public static readonly global::System.Guid SelectionsDomainPropertyId = new global::System.Guid(0x6d504888, 0x2936, 0x415b, 0x85, 0x11, 0x69, 0xc6, 0xfd, 0x38, 0x92, 0xab);
		/// <summary>
		/// SelectEntry's "Selections" domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("6d504888-2936-415b-8511-69c6fd3892ab")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("SelvoFen.UIProcessDesigner.SelectEntry/Selections.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("SelvoFen.UIProcessDesigner.SelectEntry/Selections.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Editor(typeof(global::SelvoFen.UIProcessDesigner.UIEditors.SelectEntryUITypeEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		public string Selections {
			[global::System.Diagnostics.DebuggerStepThrough()]
			get {
				// Reads the stored selections text directly.
				return this.selectionsPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set {
				// Routed through SelectionsPropertyHandler, the same write path Options uses.
				global::SelvoFen.UIProcessDesigner.SelectEntry.SelectionsPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		#region Property Storage Config nested classes
		/// <summary>
		/// Handles DomainProperty ValueHandling for OptionsPropertyStorage.
		/// </summary>
		internal sealed class OptionsPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.SelectEntry, string> {
			
			/// <summary>
			/// Private constructor, so Instance is the only OptionsPropertyHandler.
			/// </summary>
			private OptionsPropertyHandler() {
			}
			/// <summary>
			/// Gets the Id of the domain property associated with this DomainPropertyValueHandler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId {
				[global::System.Diagnostics.DebuggerStepThrough()]
				get {
					// Links this handler to the Options property's identifier.
					return global::SelvoFen.UIProcessDesigner.SelectEntry.OptionsDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value for <see cref="global::SelvoFen.UIProcessDesigner.SelectEntry.Options"/> from the backing field.
			/// </summary>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.SelectEntry element) {
				// Null guard for the read below.
				if ((element == null)) {
					// Throws with the parameter name "element".
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored options string.
				return element.optionsPropertyStorage;
			}
			/// <summary>
			/// Sets the <see cref="global::SelvoFen.UIProcessDesigner.SelectEntry.Options"/> to a new value and updates the backing field.
			/// </summary>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.SelectEntry element, string newValue) {
				// Null guard, checked before comparing.
				if ((element == null)) {
					// Stops before any change.
					throw new global::System.ArgumentNullException("element");
				}
				// Current options text, used for the comparison and for both notifications.
				string oldValue = this.GetValue(element);
				// Text equality: the same options string assigned again raises nothing.
				if ((newValue != oldValue)) {
					// Raised before the write, while the old options text is still stored.
					this.ValueChanging(element, oldValue, newValue);
					// Stores the new options text.
					element.optionsPropertyStorage = newValue;
					// Raised after the new text is stored.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Gets the static singleton instance of the OptionsPropertyHandler.
			/// </summary>
			public static readonly global::SelvoFen.UIProcessDesigner.SelectEntry.OptionsPropertyHandler Instance = new global::SelvoFen.UIProcessDesigner.SelectEntry.OptionsPropertyHandler();
		}
		/// <summary>
		/// Handles DomainProperty ValueHandling for SelectionsPropertyStorage.
		/// </summary>
		internal sealed class SelectionsPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::SelvoFen.UIProcessDesigner.SelectEntry, string> {
			
			/// <summary>
			/// Private, so only the static Instance exists.
			/// </summary>
			private SelectionsPropertyHandler() {
			}
			/// <summary>
			/// Gets the Id of the domain property associated with this DomainPropertyValueHandler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId {
				[global::System.Diagnostics.DebuggerStepThrough()]
				get {
					// Identifies the Selections property for this handler.
					return global::SelvoFen.UIProcessDesigner.SelectEntry.SelectionsDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value for <see cref="global::SelvoFen.UIProcessDesigner.SelectEntry.Selections"/> from the backing field.
			/// </summary>
			public sealed override string GetValue(global::SelvoFen.UIProcessDesigner.SelectEntry element) {
				// Null guard for the read below.
				if ((element == null)) {
					// Names the missing argument.
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored selections string.
				return element.selectionsPropertyStorage;
			}
			/// <summary>
			/// Sets the <see cref="global::SelvoFen.UIProcessDesigner.SelectEntry.Selections"/> to a new value and updates the backing field.
			/// </summary>
			public sealed override void SetValue(global::SelvoFen.UIProcessDesigner.SelectEntry element, string newValue) {
				// Null guard, checked before the comparison.
				if ((element == null)) {
					// Throws before anything is written.
					throw new global::System.ArgumentNullException("element");
				}
				// Old selections value, read back through GetValue.
				string oldValue = this.GetValue(element);
				// An unchanged selections string leaves the element silent and untouched.
				if ((newValue != oldValue)) {
					// Pre-change notification with the old and the new text.
					this.ValueChanging(element, oldValue, newValue);
					// Writes the new selections text.
					element.selectionsPropertyStorage = newValue;
					// Post-change notification after the write.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Gets the static singleton instance of the SelectionsPropertyHandler.
			/// </summary>
			public static readonly global::SelvoFen.UIProcessDesigner.SelectEntry.SelectionsPropertyHandler Instance = new global::SelvoFen.UIProcessDesigner.SelectEntry.SelectionsPropertyHandler();
		}
		#endregion
		#endregion

		#region IsCurrent Validation
		/// <summary>
		/// Runs in the same save, menu and open categories as the FormResource checks.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Validation.ValidationMethodAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Save | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Menu | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Open)]
		private void ValidateOptionsValue(global::Microsoft.VisualStudio.Modeling.Validation.ValidationContext context) {
			// Empty Options passes. Non-empty text must contain at least one colon anywhere:
			// "Red:Blue" passes, "Red" fails, and "Red:" also passes because only the presence of
			// a colon is tested, not the shape of each entry.
			if (((this.Options.Length > 0) 
						&& !this.Options.Contains(":"))) {
                // Reports the missing separator against this SelectEntry.
                context.LogError("Option entries are required to be separated by a colon (:)", "FAW001SelectEntryError", this);
			}
		}
		/// <summary>
		/// The same trigger categories, applied to the Selections property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Validation.ValidationMethodAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Save | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Menu | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Open)]
		private void ValidateSelectionValue(global::Microsoft.VisualStudio.Modeling.Validation.ValidationContext context) {
			// Same rule as for Options: empty is allowed, and otherwise at least one colon is
			// required, so "A" fails and "A:B" passes.
			if (((this.Selections.Length > 0) 
						&& !this.Selections.Contains(":"))) {
                // Uses a separate code from the Options error, so the two problems can be told
                // apart in the error list.
                context.LogError("Selection entries are required to be separated by a colon (:)", "FAW002SelectEntryError", this);
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
