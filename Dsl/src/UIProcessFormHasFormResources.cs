namespace SelvoFen.UIProcessDesigner
{
	// MetaRelationship UIProcessFormHasFormResources

	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("deb527d0-a7b0-4f79-a526-fbf3d0acd75c")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.FormHasFormResources")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	public class UIProcessFormHasFormResources : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructors, domain class Id

		/// <summary>
		/// UIProcessFormHasFormResources domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xdeb527d0, 0xa7b0, 0x4f79, 0xa5, 0x26, 0xfb, 0xf3, 0xd0, 0xac, 0xd7, 0x5c);

		/// <summary>
		/// DomainRole id for UIProcessFormHasFormResources.UIProcessForm.
		/// </summary>
		public static readonly global::System.Guid UIProcessFormDomainRoleId = new global::System.Guid(0x897586d1, 0x1020, 0x46a9, 0x9d, 0xd7, 0x64, 0xb5, 0xc4, 0x03, 0xb6, 0xc1);

		/// <summary>
		/// DomainRole id for UIProcessFormHasFormResources.Element.
		/// </summary>
		public static readonly global::System.Guid ElementDomainRoleId = new global::System.Guid(0x759b484a, 0x9c35, 0x46d9, 0xb4, 0x0a, 0xa1, 0x5b, 0x17, 0xf8, 0xa8, 0xf7);

		/// <summary>
		/// UIProcessFormHasFormResources constructor.
		/// </summary>
		/// <param name="source">Source role player. Use <see langword="null"/> to create a read-only element.</param>
		/// <param name="target">Target role player. Use <see langword="null"/> to create a read-only element.</param>
		public UIProcessFormHasFormResources(global::SelvoFen.UIProcessDesigner.UIProcessForm source, global::SelvoFen.UIProcessDesigner.FormResource target)
			: base((source != null) ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(UIProcessFormDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(ElementDomainRoleId, target) }, null) { }

		/// <summary>
		/// UIProcessFormHasFormResources constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public UIProcessFormHasFormResources(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments, null) { }

		/// <summary>
		/// UIProcessFormHasFormResources constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the link is created.</param>
		public UIProcessFormHasFormResources(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments, propertyAssignments) { }

		/// <summary>
		/// UIProcessFormHasFormResources constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public UIProcessFormHasFormResources(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null) { }

		/// <summary>
		/// UIProcessFormHasFormResources constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the link is created.</param>
		public UIProcessFormHasFormResources(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments) { }

		#endregion
		#region DomainRole UIProcessForm

		/// <summary>
		/// Gets the UIProcessForm role player (see element description).
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropertyName = "FormResources", PropertyDisplayNameKey = "SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources/UIProcessForm.PropertyDisplayName")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("897586d1-1020-46a9-9dd7-64b5c403b6c1")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources/UIProcessForm.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources/UIProcessForm.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::SelvoFen.UIProcessDesigner.UIProcessForm UIProcessForm
		{
			// The getter casts the role player directly, so a player of another type on this role
			// throws InvalidCastException instead of returning null.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (global::SelvoFen.UIProcessDesigner.UIProcessForm)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, UIProcessFormDomainRoleId);
			}
			// Setting this moves the existing link to a different form; the resource keeps one
			// owning link because the Element role has multiplicity One.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, UIProcessFormDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method for accessing the UIProcessForm role player (see element description).
		/// </summary>
		/// <param name="element">Element for the opposite end of the link.</param>
		/// <returns>UIProcessForm role player instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.UIProcessForm GetUIProcessForm(global::SelvoFen.UIProcessDesigner.FormResource element)
		{
			// The id passed is the role the given resource plays (Element), not the role being
			// fetched; the store returns the element at the opposite end. The "as" cast yields
			// null when no owning link exists.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, ElementDomainRoleId) as global::SelvoFen.UIProcessDesigner.UIProcessForm;
		}

		/// <summary>
		/// Helper method for setting the UIProcessForm role player (see element description).
		/// </summary>
		/// <param name="element">element that plays an opposite role in the link.</param>
		/// <param name="newUIProcessForm">New role player instance.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetUIProcessForm(global::SelvoFen.UIProcessDesigner.FormResource element, global::SelvoFen.UIProcessDesigner.UIProcessForm newUIProcessForm)
		{
			// The id is the resource's own role, so this replaces the form at the other end of the
			// resource's single owning link rather than adding a second one.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, ElementDomainRoleId, newUIProcessForm);
		}

		#endregion
		#region DomainRole Element

		/// <summary>
		/// Gets the Element role player (see element description).
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("759b484a-9c35-46d9-b40a-a15b17f8a8f7")]
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesDelete = true, PropertyName = "UIProcessForm", PropertyDisplayNameKey = "SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources/Element.PropertyDisplayName")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources/Element.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources/Element.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::SelvoFen.UIProcessDesigner.FormResource Element
		{
			// The Element role is the embedded child; its multiplicity One means every
			// FormResource is expected to be owned by exactly one form.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (global::SelvoFen.UIProcessDesigner.FormResource)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ElementDomainRoleId);
			}
			// The Element role has PropagatesDelete set, so the resource assigned here is deleted
			// when this link is deleted. Reassigning the player changes which resource that
			// deletion will take.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ElementDomainRoleId, value);
			}
		}

		#endregion
		#region Helper methods for traversing the domain model

		/// <summary>
		/// Helper method for accessing the Element role player (see element description).
		/// </summary>
		/// <param name="element">Element for the opposite end of the link.</param>
		/// <returns><see cref="global::Microsoft.VisualStudio.Modeling.LinkedElementCollection{FormResource}"/> containing FormResource role player instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::SelvoFen.UIProcessDesigner.FormResource> GetFormResources(global::SelvoFen.UIProcessDesigner.UIProcessForm element)
		{
			// The collection is a live view over this form's links in the UIProcessForm role.
			// Adding or removing through it creates or deletes embedding links, and removing one
			// also deletes that resource.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::SelvoFen.UIProcessDesigner.FormResource>(element, UIProcessFormDomainRoleId);
		}

		/// <summary>
		/// Helper method for performing a OPPOSITE_DIRECTION link query.
		/// </summary>
		/// <param name="uIProcessFormInstance">Instance of the element playing the role UIProcessForm.</param>
		/// <returns>ReadOnlyCollection containing UIProcessFormHasFormResources instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources> GetLinksToFormResources(global::SelvoFen.UIProcessDesigner.UIProcessForm uIProcessFormInstance)
		{
			// The form's side of the relationship is ZeroMany, so the result can be empty or hold
			// many links. It is read-only; links must be changed through the store.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources>(uIProcessFormInstance, UIProcessFormDomainRoleId);
		}

		/// <summary>
		/// Helper method for performing a OPPOSITE_DIRECTION link query.
		/// </summary>
		/// <param name="elementInstance">Instance of the element playing the role Element.</param>
		/// <returns>UIProcessFormHasFormResources instance or <see langword="null"/>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources GetLinkToUIProcessForm(global::SelvoFen.UIProcessDesigner.FormResource elementInstance)
		{
			// The resource plays the Element role, whose multiplicity is One, so taking the first
			// link is enough. An unowned resource gives an empty list and null.
			global::System.Collections.Generic.IList<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources>(elementInstance, ElementDomainRoleId);
			// Zero links return null, not an exception, so callers must check the result.
			return (links.Count > 0) ? links[0] : null;
		}

		/// <summary>
		/// Helper method for accessing one or more instances.
		/// </summary>
		/// <param name="source">The "UIProcessForm" role player of the UIProcessFormHasFormResources instance.</param>
		/// <param name="target">The "Element" role player of the UIProcessFormHasFormResources instance.</param>
		/// <returns><see cref="global::System.Collections.ObjectModel.ReadOnlyCollection{UIProcessFormHasFormResources}"/> containing any UIProcessFormHasFormResources instances found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources> GetLinks(global::SelvoFen.UIProcessDesigner.UIProcessForm source, global::SelvoFen.UIProcessDesigner.FormResource target)
		{
			// A new list is built on every call, so the returned collection does not track later
			// model changes.
			global::System.Collections.Generic.List<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources> retVal = new global::System.Collections.Generic.List<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources>();
			// Links are listed from the form's side and then filtered. A form with N resources
			// costs N comparisons per call.
			global::System.Collections.Generic.IList<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources>(source, UIProcessFormDomainRoleId);
			foreach (global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources link in links)
			{
				// The target must not be null, because Equals is called on it. The source is
				// passed to the store first, so a null source fails there instead.
				if (target.Equals(link.Element))
				{
					retVal.Add(link);
				}
			}
			// Each resource has at most one owning link, so in a consistent model this holds zero
			// or one entry.
			return retVal.AsReadOnly();
		}

		/// <summary>
		/// Helper method for accessing an instance (this method will only return the first instance found).
		/// </summary>
		/// <param name="source">The "UIProcessForm" role player of the UIProcessFormHasFormResources instance.</param>
		/// <param name="target">The "Element" role player of the UIProcessFormHasFormResources instance.</param>
		/// <returns><see langword="null"/> or UIProcessFormHasFormResources instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources GetLink(global::SelvoFen.UIProcessDesigner.UIProcessForm source, global::SelvoFen.UIProcessDesigner.FormResource target)
		{
			// This scans the form's links in the order the store returns them and stops at the
			// first match.
			global::System.Collections.Generic.IList<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources>(source, UIProcessFormDomainRoleId);
			foreach (global::SelvoFen.UIProcessDesigner.UIProcessFormHasFormResources link in links)
			{
				// The target is dereferenced here, so a null target throws NullReferenceException
				// once the form has at least one link.
				if (target.Equals(link.Element))
				{
					return link;
				}
			}
			// Null means the two elements are not joined by this relationship, including when the
			// form has no resources at all.
			return null;
		}

		#endregion
	}
}
