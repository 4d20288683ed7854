namespace SelvoFen.UIProcessDesigner
{
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	
	
	/// <summary>
	/// UIProcessFormHasFormAction domain relationship.
	/// </summary>
	[DomainObjectId("5496f917-36c3-4230-a854-d1da02763fe6")]
	[DomainRelationshipAttribute(IsEmbedding=true)]
	[System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	public class UIProcessFormHasFormAction : ElementLink
	{
		#region Constructor methods
		
		/// <summary>
		/// Creates a link between two elements
		/// </summary>
		/// <param name="source">element that plays the role of source in the relationship</param>
		/// <param name="target">element that plays the role of target in the relationship</param>
		public UIProcessFormHasFormAction(UIProcessForm source, FormAction target)
			: base((source != null) ? source.Partition : null, new RoleAssignment[] { new RoleAssignment(UIProcessFormDomainRoleId, source), new RoleAssignment(FormActionDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		public UIProcessFormHasFormAction(Store store, params RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		public UIProcessFormHasFormAction(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		public UIProcessFormHasFormAction(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		public UIProcessFormHasFormAction(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		
		#region DomainRole relationship navigation properties
		/// <summary>
		/// DomainRoleId for UIProcessForm.FormAction
		/// </summary>
		public static readonly global::System.Guid UIProcessFormDomainRoleId = new global::System.Guid(0xac7a4ed1, 0xb0b7, 0x43b7, 0xa5, 0x32, 0xae, 0x92, 0x00, 0x48, 0x97, 0x2b);
		
		/// <summary>
		/// Gets/Sets the role player for the 'FormAction' role.
		/// </summary>
		[DomainObjectId("ac7a4ed1-b0b7-43b7-a532-ae920048972b")]
		[DomainRole(DomainRoleOrder.Source, Multiplicity=Multiplicity.ZeroOne, PropertyName="FormAction", PropertyDisplayNameKey="SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction/UIProcessForm.PropertyDisplayName")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction/UIProcessForm.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction/UIProcessForm.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public virtual UIProcessForm UIProcessForm
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This role id is the form's side. The role attribute's PropertyName,
				// "FormAction", names the property generated on the form, not this one.
				return (UIProcessForm)DomainRoleInfo.GetRolePlayer(this, UIProcessFormHasFormAction.UIProcessFormDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the role player reassigns this existing link to another form. It has to
				// run inside a store transaction like any model change.
				DomainRoleInfo.SetRolePlayer(this, UIProcessFormHasFormAction.UIProcessFormDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets the target role instances linked to the source instance
		/// </summary>
		/// <param name="element">Source role instance</param>
		/// <returns></returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.UIProcessForm GetUIProcessForm(global::SelvoFen.UIProcessDesigner.FormAction element)
		{
			// GetLinkedElement takes the role played by the given element, here the action's role,
			// and returns the player of the opposite role, so the action's id yields its owning
			// form.
			return DomainRoleInfo.GetLinkedElement(element, UIProcessFormHasFormAction.FormActionDomainRoleId) as global::SelvoFen.UIProcessDesigner.UIProcessForm;
		}
		
		/// <summary>
		/// Gets the target role instances linked to the source instance
		/// </summary>
		/// <param name="element">Source role instance</param>
		/// <param name="newUIProcessForm">Source role instance</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetUIProcessForm(global::SelvoFen.UIProcessDesigner.FormAction element, global::SelvoFen.UIProcessDesigner.UIProcessForm newUIProcessForm)
		{
			// The role id is the action's side. Setting it moves the action to the new form by
			// replacing the single link the One multiplicity allows.
			DomainRoleInfo.SetLinkedElement(element, UIProcessFormHasFormAction.FormActionDomainRoleId, newUIProcessForm);
		}
		#endregion
		#region DomainRole relationship navigation properties
		/// <summary>
		/// DomainRoleId for FormAction.UIProcessForm
		/// </summary>
		public static readonly global::System.Guid FormActionDomainRoleId = new global::System.Guid(0xb0178c23, 0x44db, 0x49db, 0x85, 0x6e, 0x28, 0x6a, 0xd2, 0xf7, 0x76, 0xcc);
		
		/// <summary>
		/// Gets/Sets the role player for the 'UIProcessForm' role.
		/// </summary>
		[DomainObjectId("b0178c23-44db-49db-856e-286ad2f776cc")]
		[DomainRole(DomainRoleOrder.Target, PropagatesDelete=true, PropagatesCopy=true, Multiplicity=Multiplicity.One, PropertyName="UIProcessForm", PropertyDisplayNameKey="SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction/FormAction.PropertyDisplayName")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction/FormAction.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction/FormAction.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public virtual FormAction FormAction
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast assumes the store only lets a FormAction play this role, as the role id
				// registration in the domain model requires.
				return (FormAction)DomainRoleInfo.GetRolePlayer(this, UIProcessFormHasFormAction.FormActionDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting the target role player moves this link to another action. The old action
				// then no longer has an owner through this link.
				DomainRoleInfo.SetRolePlayer(this, UIProcessFormHasFormAction.FormActionDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets the target role instances linked to the source instance
		/// </summary>
		/// <param name="element">Source role instance</param>
		/// <returns></returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.FormAction GetFormAction(global::SelvoFen.UIProcessDesigner.UIProcessForm element)
		{
			// The form's role id is passed because the form is the given element. The result is
			// null when the form has no action.
			return DomainRoleInfo.GetLinkedElement(element, UIProcessFormHasFormAction.UIProcessFormDomainRoleId) as global::SelvoFen.UIProcessDesigner.FormAction;
		}
		
		/// <summary>
		/// Gets the target role instances linked to the source instance
		/// </summary>
		/// <param name="element">Source role instance</param>
		/// <param name="newFormAction">Source role instance</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetFormAction(global::SelvoFen.UIProcessDesigner.UIProcessForm element, global::SelvoFen.UIProcessDesigner.FormAction newFormAction)
		{
			// Because the form's side is ZeroOne, setting a new action replaces any link the form
			// already has instead of adding a second one.
			DomainRoleInfo.SetLinkedElement(element, UIProcessFormHasFormAction.UIProcessFormDomainRoleId, newFormAction);
		}
		#endregion
		#region GetLink methods
		/// <summary>
		/// Finds an instance of the UIProcessFormHasFormAction link whose UIProcessForm role is played by
		/// a particular instance of UIProcessForm.
		/// </summary>
		/// <param name="uIProcessFormInstance">The UIProcessForm instance that plays the UIProcessForm role.</param>
		/// <returns>An instance of UIProcessFormHasFormAction, or null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction GetLinkToFormAction(global::SelvoFen.UIProcessDesigner.UIProcessForm uIProcessFormInstance)
		{
			// The form plays the source role, whose multiplicity is ZeroOne, so this list holds at
			// most one link and taking the first one loses nothing.
			System.Collections.Generic.IList<UIProcessFormHasFormAction> links = DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction>(uIProcessFormInstance, UIProcessFormHasFormAction.UIProcessFormDomainRoleId);
			// An empty list means the form has no action yet, which the ZeroOne multiplicity
			// allows.
			if (links.Count == 0)
			{
				return null;
			}
			// With at most one link per form, the first entry is the only entry.
			return links[0];
		}
		/// <summary>
		/// Finds an instance of the UIProcessFormHasFormAction link whose FormAction role is played by
		/// a particular instance of FormAction.
		/// </summary>
		/// <param name="formActionInstance">The FormAction instance that plays the FormAction role.</param>
		/// <returns>An instance of UIProcessFormHasFormAction, or null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction GetLinkToUIProcessForm(global::SelvoFen.UIProcessDesigner.FormAction formActionInstance)
		{
			// The action plays the target role, whose multiplicity is One, so a valid model yields
			// exactly one link here.
			System.Collections.Generic.IList<UIProcessFormHasFormAction> links = DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction>(formActionInstance, UIProcessFormHasFormAction.FormActionDomainRoleId);
			// An action not yet attached to a form, for example while it is still being built, can
			// have no link, so null is returned rather than indexing into an empty list.
			if (links.Count == 0)
			{
				return null;
			}
			return links[0];
		}
		/// <summary>
		/// Finds instances of the UIProcessFormHasFormAction link whose UIProcessForm role is played by
		/// a particular instance of UIProcessForm and whose FormAction role is played by
		/// a particular instance of FormAction.		
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction> GetLinks(global::SelvoFen.UIProcessDesigner.UIProcessForm source, global::SelvoFen.UIProcessDesigner.FormAction target)
{
			global::System.Collections.Generic.List<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction> retVal = new global::System.Collections.Generic.List<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction>();
			// The search starts from the form's side and then filters by action, so the cost
			// depends on the form's links, which number zero or one.
			System.Collections.Generic.IList<UIProcessFormHasFormAction> links = DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction>(source, UIProcessFormHasFormAction.UIProcessFormDomainRoleId);
			foreach (UIProcessFormHasFormAction link in links)
			{
				// Equals is called on target, so target must not be null. A null target would
				// throw here as soon as any link is found.
				if (target.Equals(link.FormAction))
				{
					retVal.Add(link);
				}
			}
			// The list is wrapped read-only so callers cannot add or remove entries. The result
			// holds zero or one link, given the form's ZeroOne multiplicity.
			return retVal.AsReadOnly();
		}
		/// <summary>
		/// Finds the instance of the UIProcessFormHasFormAction link between a particular instance of UIProcessForm and a particular instance of FormAction.
		/// </summary>
		/// <returns>An instance of UIProcessFormHasFormAction, or null if the link is not found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction GetLink(global::SelvoFen.UIProcessDesigner.UIProcessForm source, global::SelvoFen.UIProcessDesigner.FormAction target)
		{
			// This does the same search as GetLinks but stops at the first match, which the form's
			// ZeroOne multiplicity makes the only one.
			System.Collections.Generic.IList<UIProcessFormHasFormAction> links = DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormAction>(source, UIProcessFormHasFormAction.UIProcessFormDomainRoleId);
			foreach (UIProcessFormHasFormAction link in links)
			{
				// As in GetLinks, target must not be null when the form has a link.
				if (target.Equals(link.FormAction))
				{
					return link;
				}
			}
			// Null here means the form is linked to a different action, or to none at all.
			return null;
		}
		#endregion
		/// <summary>
		/// Domain Class Id for UIProcessFormHasFormAction
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x5496f917, 0x36c3, 0x4230, 0xa8, 0x54, 0xd1, 0xda, 0x02, 0x76, 0x3f, 0xe6);
	}
}
