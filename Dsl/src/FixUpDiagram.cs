namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Microsoft.VisualStudio.Modeling.Validation;
	using SelvoFen.UIProcessDesigner;

	/// <summary>
	/// The FixUpDiagram class is called when a new element is added to the 
	/// model. Here you can add behavior that modifies the diagram.
	/// </summary>
	[RuleOn(typeof(FormResource), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
    [RuleOn(typeof(FormAction), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
    [RuleOn(typeof(DataField), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
    [RuleOn(typeof(EntryTransition), FireTime=TimeToFire.TopLevelCommit, Priority=300100, InitiallyDisabled=true)]
	[RuleOn(typeof(GraphicAnnotation), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(GraphicDisplay), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(NoteEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(AddressEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(NameEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(PasswordEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(PhoneEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(AddressEntryNA), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(DateTimeEntryNA), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(DateEntryNA), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(PostalCodeEntryNA), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(NumberEntryNA), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(PhoneEntryNA), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(UserLoginEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(SelectEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(MultiSelectEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(YesNoEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(PostalCodeEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(SingleSelectEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(SignatureCaptureEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(NumberEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(DateEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(DateTimeEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(MultiSelectOtherEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(SingleSelectOtherEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(Conditional), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	[RuleOn(typeof(TextEntry), FireTime=TimeToFire.TopLevelCommit, Priority=300020, InitiallyDisabled=true)]
	internal sealed class FixUpDiagram : AddRule
	{
		/// <summary>
		/// This method is called whenever an element is added to the model.
		/// It establishes which Diagram the element belongs in and calls Diagram.FixUpDiagram
		/// to locate or create an appropriate shape for it.
		/// </summary>
		public override void ElementAdded(ElementAddedEventArgs e)
		{
			// The rule framework always supplies arguments; this guards direct calls.
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}
			ModelElement element = e.ModelElement;
			// A deleted element gets no shape; its add rule can still fire at commit after the
			// element was removed within the same transaction.
			if (element.IsDeleted)
			{
				//This can happen with cut and paste, among other cases
				return;
			}
			ModelElement parentElement;
			// Links are tested first: a link's parent is the diagram or swimlane holding both of
			// its ends, not a form.
			if (element is ElementLink)
			{
				parentElement = GetParentForRelationship(element as ElementLink);
			}
			else if (element is MultiSelectOtherEntry)
			{
				parentElement = GetParentForMultiSelectOtherEntry(element as MultiSelectOtherEntry);
			}
			else if (element is SingleSelectOtherEntry)
			{
				parentElement = GetParentForSingleSelectOtherEntry(element as SingleSelectOtherEntry);
			}
			else if (element is DateTimeEntryNA)
			{
				parentElement = GetParentForDateTimeEntryNA(element as DateTimeEntryNA);
			}
			else if (element is SingleSelectEntry)
			{
				parentElement = GetParentForSingleSelectEntry(element as SingleSelectEntry);
			}
			else if (element is PhoneEntryNA)
			{
				parentElement = GetParentForPhoneEntryNA(element as PhoneEntryNA);
			}
			else if (element is PostalCodeEntryNA)
			{
				parentElement = GetParentForPostalCodeEntryNA(element as PostalCodeEntryNA);
			}
			else if (element is MultiSelectEntry)
			{
				parentElement = GetParentForMultiSelectEntry(element as MultiSelectEntry);
			}
			else if (element is GraphicAnnotation)
			{
				parentElement = GetParentForGraphicAnnotation(element as GraphicAnnotation);
			}
			else if (element is DateEntryNA)
			{
				parentElement = GetParentForDateEntryNA(element as DateEntryNA);
			}
			else if (element is AddressEntryNA)
			{
				parentElement = GetParentForAddressEntryNA(element as AddressEntryNA);
			}
			else if (element is DateTimeEntry)
			{
				parentElement = GetParentForDateTimeEntry(element as DateTimeEntry);
			}
			else if (element is NumberEntryNA)
			{
				parentElement = GetParentForNumberEntryNA(element as NumberEntryNA);
			}
			else if (element is DataField)
			{
				// DataField is passed where a FormResource is expected, so it is a FormResource.
				// Any entry type that derives from DataField and is listed after this branch is
				// caught here.
				parentElement = GetParentForDataField(element as DataField);
			}
			else if (element is PostalCodeEntry)
			{
				parentElement = GetParentForPostalCodeEntry(element as PostalCodeEntry);
			}
			else if (element is YesNoEntry)
			{
				parentElement = GetParentForYesNoEntry(element as YesNoEntry);
			}
			else if (element is SignatureCaptureEntry)
			{
				parentElement = GetParentForSignatureCaptureEntry(element as SignatureCaptureEntry);
			}
			else if (element is Conditional)
			{
				parentElement = GetParentForConditional(element as Conditional);
			}
			else if (element is UserLoginEntry)
			{
				parentElement = GetParentForUserLoginEntry(element as UserLoginEntry);
			}
			else if (element is TextEntry)
			{
				parentElement = GetParentForTextEntry(element as TextEntry);
			}
			else if (element is SelectEntry)
			{
				parentElement = GetParentForSelectEntry(element as SelectEntry);
			}
			else if (element is NameEntry)
			{
				parentElement = GetParentForNameEntry(element as NameEntry);
			}
			else if (element is GraphicDisplay)
			{
				parentElement = GetParentForGraphicDisplay(element as GraphicDisplay);
			}
			else if (element is AddressEntry)
			{
				parentElement = GetParentForAddressEntry(element as AddressEntry);
			}
			else if (element is DateEntry)
			{
				parentElement = GetParentForDateEntry(element as DateEntry);
			}
			else if (element is PasswordEntry)
			{
				parentElement = GetParentForPasswordEntry(element as PasswordEntry);
			}
			else if (element is PhoneEntry)
			{
				parentElement = GetParentForPhoneEntry(element as PhoneEntry);
			}
			else if (element is NumberEntry)
			{
				parentElement = GetParentForNumberEntry(element as NumberEntry);
			}
			else if (element is NoteEntry)
			{
				parentElement = GetParentForNoteEntry(element as NoteEntry);
			}
			else if (element is FormResource)
			{
				parentElement = GetParentForFormResource(element as FormResource);
			}
			else if (element is FormAction)
			{
				// FormAction is the only non-link type here that reaches its form through
				// UIProcessFormHasFormAction rather than UIProcessFormHasFormResources.
				parentElement = GetParentForFormAction(element as FormAction);
			}
			else
			{
				// An element of a type with no branch gets no computed parent, so no shape is
				// placed for it.
				parentElement = null;
			}
			// A null parent means the element is not attached to a form or diagram yet, or a
			// link's ends have no common diagram. No shape is created then.
			if (parentElement != null)
			{
				// The shape is looked up or created under the parent's presentation.
				Diagram.FixUpDiagram(parentElement, element);
			}
		}

		/// <summary>
		/// The computed parent for a FormResource is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForFormResource(FormResource root)
		{
			// Returns null when the resource is not yet held by a form.
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a AddressEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForAddressEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a DateEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForDateEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a DateEntryNA is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForDateEntryNA(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a DateTimeEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForDateTimeEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a DateTimeEntryNA is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForDateTimeEntryNA(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a GraphicDisplay is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForGraphicDisplay(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a GraphicAnnotation is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForGraphicAnnotation(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a SelectEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForSelectEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a SingleSelectEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForSingleSelectEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a SingleSelectOtherEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForSingleSelectOtherEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a MultiSelectEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForMultiSelectEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a MultiSelectOtherEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForMultiSelectOtherEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a NameEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForNameEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a NoteEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForNoteEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a NumberEntryNA is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForNumberEntryNA(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a NumberEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForNumberEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a PasswordEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForPasswordEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a PhoneEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForPhoneEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a PhoneEntryNA is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForPhoneEntryNA(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a PostalCodeEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForPostalCodeEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a PostalCodeEntryNA is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForPostalCodeEntryNA(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a SignatureCaptureEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForSignatureCaptureEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a TextEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForTextEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a UserLoginEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForUserLoginEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a YesNoEntry is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForYesNoEntry(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a FormAction is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForFormAction(FormAction root)
		{
			// Returns null when the action is not yet held by a form.
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormAction relationship
			parent = root.UIProcessForm;

			return parent;
		}
		/// <summary>
		/// The computed parent for a AddressEntryNA is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForAddressEntryNA(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a DataField is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForDataField(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}
		/// <summary>
		/// The computed parent for a Conditional is the UIProcessForm containing it.
		/// </summary>
		public static UIProcessForm GetParentForConditional(FormResource root)
		{
			UIProcessForm parent;
			// Check for a single parent through the UIProcessFormHasFormResources relationship
			parent = root.UIProcessForm;
			return parent;
		}

		/// <summary>
		/// Retrieve the parent element for a ElementLink.
		/// We default to the diagram that contains both elements.
		/// </summary>
		private static ModelElement GetParentForRelationship(ElementLink elementLink)
		{
			// A binary link always has two role players. Any other count yields no parent.
			ReadOnlyCollection<ModelElement> linkedElements = elementLink.LinkedElements;
			if (linkedElements.Count == 2)
			{
				// Locate a ShapeElement for each connected element
				ShapeElement source = linkedElements[0] as ShapeElement;
				ShapeElement target = linkedElements[1] as ShapeElement;
				if (source == null)
				{
					// Only the first shape found counts, so if an element is shown more than once,
					// the link is placed by its first presentation.
					LinkedElementCollection<PresentationElement> sourcePels = PresentationViewsSubject.GetPresentation(linkedElements[0]);
					foreach (PresentationElement pel in sourcePels)
					{
						ShapeElement shape = pel as ShapeElement;
						if (shape != null)
						{
							source = shape;
							break;
						}
					}
				}
				if (target == null)
				{
					LinkedElementCollection<PresentationElement> targetPels = PresentationViewsSubject.GetPresentation(linkedElements[1]);
					foreach (PresentationElement pel in targetPels)
					{
						ShapeElement shape = pel as ShapeElement;
						if (shape != null)
						{
							target = shape;
							break;
						}
					}
				}
				// If either end has no shape yet, the link gets no parent and no connector shape
				// is made here.
				if (source != null && target != null)
				{
					// Locate the closest shape that contains both ShapeElements
					ShapeElement sourceLoop = source.ParentShape;
					ShapeElement targetParent = target.ParentShape;
					while (sourceLoop != null && sourceLoop != targetParent)
					{
						ShapeElement targetLoop = targetParent;
						// Walks all of the target's ancestors for each source ancestor. Cost is
						// the product of the two depths, which is small for nested shapes.
						while ((null != targetLoop) && (targetLoop != sourceLoop))
						{
							targetLoop = targetLoop.ParentShape;
						}
						if (targetLoop == sourceLoop)
						{
							break;
						}
						// When no common ancestor exists, this reaches null and the method returns
						// null.
						sourceLoop = sourceLoop.ParentShape;
					}

					// Walk up to the Diagram or swimlane holding that shape
					ShapeElement diagram = sourceLoop;
					// The nearest common shape may be a nested node, so the walk continues up to a
					// Diagram or SwimlaneShape. The link belongs to that element's model element.
					while (diagram != null && !(diagram is Diagram) && !(diagram is SwimlaneShape))
					{
						diagram = diagram.ParentShape;
					}
					// A Diagram or swimlane without a model element also yields null.
					return diagram != null ? diagram.ModelElement : null;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Modify a connector's ends
	/// </summary>
	[RuleOn(typeof(EntryTransition), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	internal sealed class ConnectorRolePlayerChanged : RolePlayerChangeRule
	{
		public override void RolePlayerChanged(RolePlayerChangedEventArgs e)
		{
			// The rule framework always supplies arguments; this guards direct calls.
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}
			// One link may be shown on several diagrams. Each connector is updated on its own.
			ReadOnlyCollection<PresentationViewsSubject> presentationSubjects = PresentationViewsSubject.GetLinksToPresentation(e.ElementLink);
			foreach (PresentationViewsSubject pvs in presentationSubjects)
			{
				// Only binary connectors have a single source and target that can be re-attached.
				BinaryLinkShape connector = pvs.Presentation as BinaryLinkShape;
				if (connector != null)
				{
					// Connectors on other diagram types are left untouched, because only
					// UIProcessDesignerDiagram resolves ends here.
					UIProcessDesignerDiagram parent = connector.Diagram as UIProcessDesignerDiagram;
					if (parent != null)
					{
						// A null new role player means one end was detached, so the connector
						// cannot stay.
						if (e.NewRolePlayer != null)
						{
							NodeShape newSource;
							NodeShape newTarget;
							// The new end shapes are resolved by the diagram from the link's
							// current role players, not taken from the event.
							parent.GetSourceAndTargetForConnector(connector, out newSource, out newTarget);
							if (newSource != null && newTarget != null)
							{
								// Each end is assigned only when it differs, so an end that did
								// not move is left as it is.
								if (!object.Equals(newSource, connector.FromShape))
								{
									connector.FromShape = newSource;
								}
								if (!object.Equals(connector.ToShape, newTarget))
								{
									connector.ToShape = newTarget;
								}
							}
							else
							{
								// An EntryTransition whose ends cannot be resolved is deleted
								connector.Delete();
							}
						}
						else
						{
							// The connector is removed, but the link element itself is kept.
							connector.Delete();
						}
					}
				}
			}
		}
	}
}
