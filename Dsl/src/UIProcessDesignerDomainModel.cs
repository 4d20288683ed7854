using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace SelvoFen.UIProcessDesigner
{
	/// <summary>
	/// DomainModel UIProcessDesigner
	/// </summary>
	[DomainObjectId("c75503ed-a46c-4983-831e-e336dce9c08c")]
	[DescriptionResource(DescriptionKey="SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.Description", Type=typeof(UIProcessDesignerDomainModel), ResourceName=UIProcessDesignerDomainModel.ResourceBaseName)]
	[DisplayNameResource(DisplayNameKey="SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel.DisplayName", Type=typeof(UIProcessDesignerDomainModel), ResourceName=UIProcessDesignerDomainModel.ResourceBaseName)]
	[CLSCompliant(true)]
	public class UIProcessDesignerDomainModel : DomainModel
	{
		#region Constructor, domain model Id

		/// <summary>
		/// UIProcessDesignerDomainModel domain model Id.
		/// </summary>
		public static readonly Guid DomainModelId = new Guid(0xc75503ed, 0xa46c, 0x4983, 0x83, 0x1e, 0xe3, 0x36, 0xdc, 0xe9, 0xc0, 0x8c);
	
		/// <summary>
		/// Constructor
		/// </summary>
		public UIProcessDesignerDomainModel(Store store)
			: base(store, DomainModelId)
		{
		}
		#endregion // Constructor, domain model Id
		#region Domain model reflection
	
	
		/// <summary>
		/// Returns an array of all generated class types in this domain.
		/// </summary>
		protected sealed override Type[] GetGeneratedDomainModelTypes()
		{
			// Every type the store registers for this domain must appear here, including the two
			// rules and the link and diagram types. A new element or link class also needs an
			// entry in createElementMap or createElementLinkMap and a matching switch case.
			return new Type[] {
				typeof(UIProcessForm),
				typeof(FormResource),
				typeof(AddressEntry),
				typeof(AddressEntryNA),
				typeof(DateEntry),
				typeof(DateEntryNA),
				typeof(DateTimeEntry),
				typeof(DateTimeEntryNA),
				typeof(GraphicDisplay),
				typeof(GraphicAnnotation),
				typeof(SelectEntry),
				typeof(SingleSelectEntry),
				typeof(SingleSelectOtherEntry),
				typeof(MultiSelectEntry),
				typeof(MultiSelectOtherEntry),
				typeof(NameEntry),
				typeof(NoteEntry),
				typeof(NumberEntry),
				typeof(NumberEntryNA),
				typeof(PasswordEntry),
				typeof(PhoneEntry),
				typeof(PhoneEntryNA),
				typeof(PostalCodeEntry),
				typeof(PostalCodeEntryNA),
				typeof(SignatureCaptureEntry),
				typeof(TextEntry),
				typeof(UserLoginEntry),
				typeof(YesNoEntry),
				typeof(FormAction),
				typeof(DataField),
				typeof(Conditional),
				typeof(UIProcessFormHasFormResources),
				typeof(EntryTransition),
				typeof(UIProcessFormHasFormAction),
				typeof(UIProcessDesignerDiagram),
				typeof(TransitionConnector),
				typeof(FormResourceShape),
				typeof(TextEntryShape),
				typeof(DateTimeEntryShape),
				typeof(GraphicEntryShape),
				typeof(SelectEntryShape),
				typeof(NumberEntryShape),
				typeof(SignatureCaptureShape),
				typeof(PasswordEntryShape),
				typeof(FormActionShape),
				typeof(DataFieldShape),
				typeof(ConditionalShape),
				typeof(FixUpDiagram),
				typeof(ConnectorRolePlayerChanged),
			};
		}
	
		/// <summary>
		/// Returns an array of information about any properties the domain model provides on domain types.
		/// </summary>
		protected sealed override DomainModel.DomainMemberInfo[] GetGeneratedDomainProperties()
		{
			// Each entry ties a property name to its Guid and handler type. The name must match
			// the property's declared name. AddressEntry and PhoneEntry both have a CountryCode,
			// and several entry types have NotApplicable; they are separate properties with
			// separate Guids.
			return new DomainModel.DomainMemberInfo[] {
				new DomainModel.DomainMemberInfo(typeof(UIProcessForm), "Name", UIProcessForm.NameDomainPropertyId, typeof(UIProcessForm.NamePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(UIProcessForm), "Version", UIProcessForm.VersionDomainPropertyId, typeof(UIProcessForm.VersionPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(UIProcessForm), "CreatedBy", UIProcessForm.CreatedByDomainPropertyId, typeof(UIProcessForm.CreatedByPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(UIProcessForm), "CreatedDate", UIProcessForm.CreatedDateDomainPropertyId, typeof(UIProcessForm.CreatedDatePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(UIProcessForm), "GivenBy", UIProcessForm.GivenByDomainPropertyId, typeof(UIProcessForm.GivenByPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(UIProcessForm), "DateGiven", UIProcessForm.DateGivenDomainPropertyId, typeof(UIProcessForm.DateGivenPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(UIProcessForm), "ReadOnly", UIProcessForm.ReadOnlyDomainPropertyId, typeof(UIProcessForm.ReadOnlyPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(FormResource), "Name", FormResource.NameDomainPropertyId, typeof(FormResource.NamePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(FormResource), "Title", FormResource.TitleDomainPropertyId, typeof(FormResource.TitlePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(FormResource), "Prompt", FormResource.PromptDomainPropertyId, typeof(FormResource.PromptPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(FormResource), "Completed", FormResource.CompletedDomainPropertyId, typeof(FormResource.CompletedPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(FormResource), "Required", FormResource.RequiredDomainPropertyId, typeof(FormResource.RequiredPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(AddressEntry), "Address1", AddressEntry.Address1DomainPropertyId, typeof(AddressEntry.Address1PropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(AddressEntry), "Address2", AddressEntry.Address2DomainPropertyId, typeof(AddressEntry.Address2PropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(AddressEntry), "City", AddressEntry.CityDomainPropertyId, typeof(AddressEntry.CityPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(AddressEntry), "State", AddressEntry.StateDomainPropertyId, typeof(AddressEntry.StatePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(AddressEntry), "CountryCode", AddressEntry.CountryCodeDomainPropertyId, typeof(AddressEntry.CountryCodePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(AddressEntry), "PostalCode", AddressEntry.PostalCodeDomainPropertyId, typeof(AddressEntry.PostalCodePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(AddressEntryNA), "NotApplicable", AddressEntryNA.NotApplicableDomainPropertyId, typeof(AddressEntryNA.NotApplicablePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(DateEntry), "Date", DateEntry.DateDomainPropertyId, typeof(DateEntry.DatePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(DateEntryNA), "NotApplicable", DateEntryNA.NotApplicableDomainPropertyId, typeof(DateEntryNA.NotApplicablePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(DateTimeEntry), "Time", DateTimeEntry.TimeDomainPropertyId, typeof(DateTimeEntry.TimePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(DateTimeEntryNA), "NotApplicable", DateTimeEntryNA.NotApplicableDomainPropertyId, typeof(DateTimeEntryNA.NotApplicablePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(GraphicDisplay), "ImageBytes", GraphicDisplay.ImageBytesDomainPropertyId, typeof(GraphicDisplay.ImageBytesPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(GraphicDisplay), "FullScreen", GraphicDisplay.FullScreenDomainPropertyId, typeof(GraphicDisplay.FullScreenPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(GraphicDisplay), "DisplayMode", GraphicDisplay.DisplayModeDomainPropertyId, typeof(GraphicDisplay.DisplayModePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(GraphicAnnotation), "AnnotationBytes", GraphicAnnotation.AnnotationBytesDomainPropertyId, typeof(GraphicAnnotation.AnnotationBytesPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(SelectEntry), "Options", SelectEntry.OptionsDomainPropertyId, typeof(SelectEntry.OptionsPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(SelectEntry), "Selections", SelectEntry.SelectionsDomainPropertyId, typeof(SelectEntry.SelectionsPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(SingleSelectOtherEntry), "OtherSelected", SingleSelectOtherEntry.OtherSelectedDomainPropertyId, typeof(SingleSelectOtherEntry.OtherSelectedPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(SingleSelectOtherEntry), "OtherValue", SingleSelectOtherEntry.OtherValueDomainPropertyId, typeof(SingleSelectOtherEntry.OtherValuePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(MultiSelectOtherEntry), "OtherSelected", MultiSelectOtherEntry.OtherSelectedDomainPropertyId, typeof(MultiSelectOtherEntry.OtherSelectedPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(MultiSelectOtherEntry), "OtherValue", MultiSelectOtherEntry.OtherValueDomainPropertyId, typeof(MultiSelectOtherEntry.OtherValuePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(NameEntry), "NameTitle", NameEntry.NameTitleDomainPropertyId, typeof(NameEntry.NameTitlePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(NameEntry), "Given", NameEntry.GivenDomainPropertyId, typeof(NameEntry.GivenPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(NameEntry), "Middle", NameEntry.MiddleDomainPropertyId, typeof(NameEntry.MiddlePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(NameEntry), "Family", NameEntry.FamilyDomainPropertyId, typeof(NameEntry.FamilyPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(NameEntry), "Suffix", NameEntry.SuffixDomainPropertyId, typeof(NameEntry.SuffixPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(NoteEntry), "NoteText", NoteEntry.NoteTextDomainPropertyId, typeof(NoteEntry.NoteTextPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(NumberEntry), "NumberValue", NumberEntry.NumberValueDomainPropertyId, typeof(NumberEntry.NumberValuePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(NumberEntryNA), "NotApplicable", NumberEntryNA.NotApplicableDomainPropertyId, typeof(NumberEntryNA.NotApplicablePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(PasswordEntry), "Password", PasswordEntry.PasswordDomainPropertyId, typeof(PasswordEntry.PasswordPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(PhoneEntry), "CountryCode", PhoneEntry.CountryCodeDomainPropertyId, typeof(PhoneEntry.CountryCodePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(PhoneEntry), "NationalCode", PhoneEntry.NationalCodeDomainPropertyId, typeof(PhoneEntry.NationalCodePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(PhoneEntry), "AreaCode", PhoneEntry.AreaCodeDomainPropertyId, typeof(PhoneEntry.AreaCodePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(PhoneEntry), "Number", PhoneEntry.NumberDomainPropertyId, typeof(PhoneEntry.NumberPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(PhoneEntry), "Extension", PhoneEntry.ExtensionDomainPropertyId, typeof(PhoneEntry.ExtensionPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(PhoneEntry), "Pin", PhoneEntry.PinDomainPropertyId, typeof(PhoneEntry.PinPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(PhoneEntryNA), "NotApplicable", PhoneEntryNA.NotApplicableDomainPropertyId, typeof(PhoneEntryNA.NotApplicablePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(PostalCodeEntry), "PostalCode", PostalCodeEntry.PostalCodeDomainPropertyId, typeof(PostalCodeEntry.PostalCodePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(PostalCodeEntryNA), "NotApplicable", PostalCodeEntryNA.NotApplicableDomainPropertyId, typeof(PostalCodeEntryNA.NotApplicablePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(SignatureCaptureEntry), "SignatureBytes", SignatureCaptureEntry.SignatureBytesDomainPropertyId, typeof(SignatureCaptureEntry.SignatureBytesPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(TextEntry), "TextValue", TextEntry.TextValueDomainPropertyId, typeof(TextEntry.TextValuePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(UserLoginEntry), "UserName", UserLoginEntry.UserNameDomainPropertyId, typeof(UserLoginEntry.UserNamePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(UserLoginEntry), "Password", UserLoginEntry.PasswordDomainPropertyId, typeof(UserLoginEntry.PasswordPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(YesNoEntry), "Response", YesNoEntry.ResponseDomainPropertyId, typeof(YesNoEntry.ResponsePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(FormAction), "Name", FormAction.NameDomainPropertyId, typeof(FormAction.NamePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(FormAction), "ActionType", FormAction.ActionTypeDomainPropertyId, typeof(FormAction.ActionTypePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(FormAction), "EndPoint", FormAction.EndPointDomainPropertyId, typeof(FormAction.EndPointPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(DataField), "FieldValue", DataField.FieldValueDomainPropertyId, typeof(DataField.FieldValuePropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(Conditional), "Expression", Conditional.ExpressionDomainPropertyId, typeof(Conditional.ExpressionPropertyHandler)),
				new DomainModel.DomainMemberInfo(typeof(Conditional), "JumpToFormResource", Conditional.JumpToFormResourceDomainPropertyId, typeof(Conditional.JumpToFormResourcePropertyHandler)),
			};
		}
	
		/// <summary>
		/// Returns an array of information about any role players the domain model provides on domain types.
		/// </summary>
		protected sealed override DomainModel.DomainRolePlayerInfo[] GetGeneratedDomainRoles()
		{
			// Each relationship lists two roles, and each role has its own Guid. EntryTransition
			// links a Previous and a Next element.
			return new DomainModel.DomainRolePlayerInfo[] {
				new DomainModel.DomainRolePlayerInfo(typeof(UIProcessFormHasFormResources), "UIProcessForm", UIProcessFormHasFormResources.UIProcessFormDomainRoleId),
				new DomainModel.DomainRolePlayerInfo(typeof(UIProcessFormHasFormResources), "Element", UIProcessFormHasFormResources.ElementDomainRoleId),
				new DomainModel.DomainRolePlayerInfo(typeof(EntryTransition), "Previous", EntryTransition.PreviousDomainRoleId),
				new DomainModel.DomainRolePlayerInfo(typeof(EntryTransition), "Next", EntryTransition.NextDomainRoleId),
				new DomainModel.DomainRolePlayerInfo(typeof(UIProcessFormHasFormAction), "UIProcessForm", UIProcessFormHasFormAction.UIProcessFormDomainRoleId),
				new DomainModel.DomainRolePlayerInfo(typeof(UIProcessFormHasFormAction), "FormAction", UIProcessFormHasFormAction.FormActionDomainRoleId),
			};
		}
		
		#endregion // Domain model reflection
		#region Factory methods
		/// <summary>
		/// This map is filled on the first CreateElement call and then shared by every instance of
		/// this domain model.
		/// </summary>
		private static Dictionary<Type,int> createElementMap;
		
		/// <summary>
		/// Creates a new instance of an element or link in the specified partition.
		/// </summary>
		/// <param name="partition">An optional partition where the element should be created.</param>
		/// <param name="elementType">A Type instance representing a subclass of ModelElement.  Must have a public constructor with the signature (Partition, PropertyAssignment[]).</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the element</param>
		/// <returns>A newly created ModelElement instance of subtype elementType in the requested partition, or null if the type specified is not one generated by the domain.</returns>
		public sealed override ModelElement CreateElement(Partition partition, Type elementType, PropertyAssignment[] propertyAssignments)
		{
			// partition and propertyAssignments may be null and are passed through to the
			// constructors as given; only the type is required.
			if (elementType == null)
			{
				throw new ArgumentNullException("elementType");
			}
			if (createElementMap == null)
			{
					// The capacity of 44 matches the 44 entries, indexed 0 to 43. Link types go
					// through CreateElementLink instead. The rules FixUpDiagram and
					// ConnectorRolePlayerChanged are never created here.
					createElementMap = new Dictionary<Type,int>(44);
					createElementMap.Add(typeof(UIProcessForm), 0);
					createElementMap.Add(typeof(FormResource), 1);
					createElementMap.Add(typeof(AddressEntry), 2);
					createElementMap.Add(typeof(AddressEntryNA), 3);
					createElementMap.Add(typeof(DateEntry), 4);
					createElementMap.Add(typeof(DateEntryNA), 5);
					createElementMap.Add(typeof(DateTimeEntry), 6);
					createElementMap.Add(typeof(DateTimeEntryNA), 7);
					createElementMap.Add(typeof(GraphicDisplay), 8);
					createElementMap.Add(typeof(GraphicAnnotation), 9);
					createElementMap.Add(typeof(SelectEntry), 10);
					createElementMap.Add(typeof(SingleSelectEntry), 11);
					createElementMap.Add(typeof(SingleSelectOtherEntry), 12);
					createElementMap.Add(typeof(MultiSelectEntry), 13);
					createElementMap.Add(typeof(MultiSelectOtherEntry), 14);
					createElementMap.Add(typeof(NameEntry), 15);
					createElementMap.Add(typeof(NoteEntry), 16);
					createElementMap.Add(typeof(NumberEntry), 17);
					createElementMap.Add(typeof(NumberEntryNA), 18);
					createElementMap.Add(typeof(PasswordEntry), 19);
					createElementMap.Add(typeof(PhoneEntry), 20);
					createElementMap.Add(typeof(PhoneEntryNA), 21);
					createElementMap.Add(typeof(PostalCodeEntry), 22);
					createElementMap.Add(typeof(PostalCodeEntryNA), 23);
					createElementMap.Add(typeof(SignatureCaptureEntry), 24);
					createElementMap.Add(typeof(TextEntry), 25);
					createElementMap.Add(typeof(UserLoginEntry), 26);
					createElementMap.Add(typeof(YesNoEntry), 27);
					createElementMap.Add(typeof(FormAction), 28);
					createElementMap.Add(typeof(DataField), 29);
					createElementMap.Add(typeof(Conditional), 30);
					createElementMap.Add(typeof(UIProcessDesignerDiagram), 31);
					createElementMap.Add(typeof(TransitionConnector), 32);
					createElementMap.Add(typeof(FormResourceShape), 33);
					createElementMap.Add(typeof(TextEntryShape), 34);
					createElementMap.Add(typeof(DateTimeEntryShape), 35);
					createElementMap.Add(typeof(GraphicEntryShape), 36);
					createElementMap.Add(typeof(SelectEntryShape), 37);
					createElementMap.Add(typeof(NumberEntryShape), 38);
					createElementMap.Add(typeof(SignatureCaptureShape), 39);
					createElementMap.Add(typeof(PasswordEntryShape), 40);
					createElementMap.Add(typeof(FormActionShape), 41);
					createElementMap.Add(typeof(DataFieldShape), 42);
					createElementMap.Add(typeof(ConditionalShape), 43);
			}
			int index;
			// Lookup is by exact Type, so a subclass of a listed type is not found here. It throws
			// just like any other unlisted type.
			if (!createElementMap.TryGetValue(elementType, out index))
			{
				// The message text comes from the resource "UnrecognizedElementType", with the
				// type's short name as its argument.
				throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, SingletonResourceManager.GetString("UnrecognizedElementType"), elementType.Name), "elementType");
			}
			// The index values in the map must match these case labels. The default branch returns
			// null only if the map holds an index that has no case here.
			switch (index)
			{
			case 0:
				return new UIProcessForm(partition, propertyAssignments);
			case 1:
				return new FormResource(partition, propertyAssignments);
			case 2:
				return new AddressEntry(partition, propertyAssignments);
			case 3:
				return new AddressEntryNA(partition, propertyAssignments);
			case 4:
				return new DateEntry(partition, propertyAssignments);
			case 5:
				return new DateEntryNA(partition, propertyAssignments);
			case 6:
				return new DateTimeEntry(partition, propertyAssignments);
			case 7:
				return new DateTimeEntryNA(partition, propertyAssignments);
			case 8:
				return new GraphicDisplay(partition, propertyAssignments);
			case 9:
				return new GraphicAnnotation(partition, propertyAssignments);
			case 10:
				return new SelectEntry(partition, propertyAssignments);
			case 11:
				return new SingleSelectEntry(partition, propertyAssignments);
			case 12:
				return new SingleSelectOtherEntry(partition, propertyAssignments);
			case 13:
				return new MultiSelectEntry(partition, propertyAssignments);
			case 14:
				return new MultiSelectOtherEntry(partition, propertyAssignments);
			case 15:
				return new NameEntry(partition, propertyAssignments);
			case 16:
				return new NoteEntry(partition, propertyAssignments);
			case 17:
				return new NumberEntry(partition, propertyAssignments);
			case 18:
				return new NumberEntryNA(partition, propertyAssignments);
			case 19:
				return new PasswordEntry(partition, propertyAssignments);
			case 20:
				return new PhoneEntry(partition, propertyAssignments);
			case 21:
				return new PhoneEntryNA(partition, propertyAssignments);
			case 22:
				return new PostalCodeEntry(partition, propertyAssignments);
			case 23:
				return new PostalCodeEntryNA(partition, propertyAssignments);
			case 24:
				return new SignatureCaptureEntry(partition, propertyAssignments);
			case 25:
				return new TextEntry(partition, propertyAssignments);
			case 26:
				return new UserLoginEntry(partition, propertyAssignments);
			case 27:
				return new YesNoEntry(partition, propertyAssignments);
			case 28:
				return new FormAction(partition, propertyAssignments);
			case 29:
				return new DataField(partition, propertyAssignments);
			case 30:
				return new Conditional(partition, propertyAssignments);
			case 31:
				return new UIProcessDesignerDiagram(partition, propertyAssignments);
			case 32:
				return new TransitionConnector(partition, propertyAssignments);
			case 33:
				return new FormResourceShape(partition, propertyAssignments);
			case 34:
				return new TextEntryShape(partition, propertyAssignments);
			case 35:
				return new DateTimeEntryShape(partition, propertyAssignments);
			case 36:
				return new GraphicEntryShape(partition, propertyAssignments);
			case 37:
				return new SelectEntryShape(partition, propertyAssignments);
			case 38:
				return new NumberEntryShape(partition, propertyAssignments);
			case 39:
				return new SignatureCaptureShape(partition, propertyAssignments);
			case 40:
				return new PasswordEntryShape(partition, propertyAssignments);
			case 41:
				return new FormActionShape(partition, propertyAssignments);
			case 42:
				return new DataFieldShape(partition, propertyAssignments);
			case 43:
				return new ConditionalShape(partition, propertyAssignments);
			default:
				return null;
			}
		}
		
		/// <summary>
		/// Like createElementMap, this map is filled on first use and shared by all instances.
		/// </summary>
		private static Dictionary<Type,int> createElementLinkMap;
		
		/// <summary>
		/// Creates a new instance of an element or link in the specified partition.
		/// </summary>
		/// <param name="partition">An optional partition where the element should be created.</param>
		/// <param name="elementLinkType">A Type instance representing a subclass of ElementLink.  Must have a public constructor with the signature (Partition, RoleAssignment[], PropertyAssignment[]).</param>
		/// <param name="roleAssignments">A set of role players for the new link.  May not be null.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new link.</param>
		/// <returns>A newly created ElementLink instance of subtype elementLinkType in the requested partition, or null if the type specified is not one generated by the domain.</returns>
		public sealed override ElementLink CreateElementLink(Partition partition, Type elementLinkType, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
		{
			if (elementLinkType == null)
			{
				throw new ArgumentNullException("elementLinkType");
			}
			// Unlike partition and propertyAssignments, roleAssignments is required, because a
			// link cannot be built without its role players.
			if (roleAssignments == null)
			{
				throw new ArgumentNullException("roleAssignments");
			}
			if (createElementLinkMap == null)
			{
					// The capacity of 3 matches the three link types, indexed 0 to 2.
					createElementLinkMap = new Dictionary<Type,int>(3);
					createElementLinkMap.Add(typeof(UIProcessFormHasFormResources), 0);
					createElementLinkMap.Add(typeof(EntryTransition), 1);
					createElementLinkMap.Add(typeof(UIProcessFormHasFormAction), 2);
			}
			int index;
			// Lookup is by exact Type. An unlisted link type throws with the
			// "UnrecognizedElementLinkType" message.
			if (!createElementLinkMap.TryGetValue(elementLinkType, out index))
			{
				throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, SingletonResourceManager.GetString("UnrecognizedElementLinkType"), elementLinkType.Name), "elementLinkType");
			}
			// The case labels must match the indexes in createElementLinkMap. Default returns null
			// only if the two disagree.
			switch (index)
			{
			case 0:
				return new UIProcessFormHasFormResources(partition, roleAssignments, propertyAssignments);
			case 1:
				return new EntryTransition(partition, roleAssignments, propertyAssignments);
			case 2:
				return new UIProcessFormHasFormAction(partition, roleAssignments, propertyAssignments);
			default:
				return null;
			}
		}
	
		#endregion //Factory methods
		#region Resource manager
		
		/// <summary>
		/// This field is created on first access through SingletonResourceManager and is never
		/// replaced afterwards.
		/// </summary>
		private static ResourceManager resourceManager;
		
		/// <summary>
		/// The resource base name for designer related resources
		/// </summary>
		public const string ResourceBaseName = ("SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx");

		/// <summary>
		/// Returns the resource manager for designer related resources.
		/// </summary>
		public override ResourceManager ResourceManager
		{
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it.
			[DebuggerStepThrough]
			get
			{
				// Every instance returns the one static manager, so the domain model and the
				// serialization messages read the same resources.
				return SingletonResourceManager;
			}
		}
	
		/// <summary>
		/// Singleton static resource manager accessor.
		/// </summary>
		public static ResourceManager SingletonResourceManager
		{
			[DebuggerStepThrough]
			get
			{
				// Nothing is loaded when the manager is constructed. A wrong ResourceBaseName only
				// shows up later, when GetString throws MissingManifestResourceException.
				if (resourceManager == null)
				{
					// The resources are looked up in the assembly that defines this class, under
					// the manifest name given by ResourceBaseName.
					resourceManager = new ResourceManager(ResourceBaseName, typeof(UIProcessDesignerDomainModel).Assembly);
				}
				return resourceManager;
			}
		}
		#endregion // Resource manager
		#region Closures
		/// <summary>
		/// Return the element visitor filter that represents the specified closure.
		/// </summary>
		public override IElementVisitorFilter GetClosureFilter(ClosureType type, ICollection<ModelElement> rootElements)
		{
			// Only copy and delete closures are supplied here. rootElements is not used for
			// either, and every other closure type goes to the base class.
			switch (type)
			{
				case ClosureType.CopyClosure:
					return CopyClosure;
				case ClosureType.DeleteClosure:
					return DeleteClosure;
			}
			return base.GetClosureFilter(type, rootElements);
		}

		/// <summary>
		/// The CopyClosure for this DomainModel 
		/// </summary>
		private static IElementVisitorFilter copyClosure;
		/// <summary>
		/// The filter is built on first use and reused for every copy.
		/// </summary>
		private static IElementVisitorFilter CopyClosure
		{
			get
			{
				if (copyClosure == null)
				{
					// The chain combines this model's copy closure with the design surface's, so a
					// copy takes in diagram elements as well as model elements.
					ChainingElementVisitorFilter cv = new ChainingElementVisitorFilter();
					cv.AddFilter(new UIProcessDesignerCopyClosure());
					cv.AddFilter(new CoreDesignSurfaceCopyClosure());
					copyClosure = cv;
				}
				return copyClosure;
			}
		}
		
		/// <summary>
		/// The DeleteClosure for UIProcessDesignerDomainModel.
		/// </summary>
		private static IElementVisitorFilter removeClosure;
		/// <summary>
		/// The filter is built on first use and reused for every delete.
		/// </summary>
		private static IElementVisitorFilter DeleteClosure
		{
			get
			{
				if (removeClosure == null)
				{
					// The chain pairs this model's delete closure with the design surface's, so
					// deleting a model element also covers its diagram elements.
					ChainingElementVisitorFilter cv = new ChainingElementVisitorFilter();
					cv.AddFilter(new UIProcessDesignerDeleteClosure());
					cv.AddFilter(new CoreDesignSurfaceDeleteClosure());
					removeClosure = cv;
				}
				return removeClosure;
			}
		}
		#endregion // Closures
		#region RuleManagement
		/// <summary>
		/// Enable all diagram rules for <see cref="UIProcessDesignerDomainModel"/>.
		/// </summary>
		/// <param name="store">Current <see cref="Store"/>.</param>
		public static void EnableDiagramRules(Store store)
		{
			// A null store throws here before any rule changes, so the two rules are never left
			// half enabled.
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}
			RuleManager ruleManager = store.RuleManager;
			// FixUpDiagram and ConnectorRolePlayerChanged are the same rule types listed among the
			// generated domain types.
			ruleManager.EnableRule(typeof(FixUpDiagram));
			ruleManager.EnableRule(typeof(ConnectorRolePlayerChanged));
		}
		
		/// <summary>
		/// Disable all diagram rules for <see cref="UIProcessDesignerDomainModel"/>.
		/// </summary>
		/// <param name="store">Current <see cref="Store"/>.</param>
		public static void DisableDiagramRules(Store store)
		{
			// A null store throws here before any rule is disabled.
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}
			RuleManager ruleManager = store.RuleManager;
			// These are the same two rules that EnableDiagramRules turns on. Both methods must
			// name the same set so they stay symmetric.
			ruleManager.DisableRule(typeof(FixUpDiagram));
			ruleManager.DisableRule(typeof(ConnectorRolePlayerChanged));
		}
		#endregion // RuleManagement
	}
}
