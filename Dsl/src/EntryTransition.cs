namespace SelvoFen.UIProcessDesigner
{
	// MetaRelationship EntryTransition

	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("3a5fb694-e1b4-47d7-8a18-dc2f28ed535d")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.EntryTransition.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.EntryTransition.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
	[global::System.ComponentModel.Design.HelpKeyword("SelvoFen.UIProcessDesigner.EntryTransition")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship]
	public class EntryTransition : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructors, domain class Id

		/// <summary>
		/// EntryTransition domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x3a5fb694, 0xe1b4, 0x47d7, 0x8a, 0x18, 0xdc, 0x2f, 0x28, 0xed, 0x53, 0x5d);

		/// <summary>
		/// DomainRole id for EntryTransition.Previous.
		/// </summary>
		public static readonly global::System.Guid PreviousDomainRoleId = new global::System.Guid(0x913f565, 0xd18, 0x49f1, 0x99, 0x27, 0x31, 0x9d, 0xc8, 0x26, 0xd0, 0xd2);

		/// <summary>
		/// DomainRole id for EntryTransition.Next.
		/// </summary>
		public static readonly global::System.Guid NextDomainRoleId = new global::System.Guid(0x382d5efd, 0xc8f3, 0x4b61, 0x88, 0x54, 0x6b, 0x22, 0xce, 0xbe, 0x2f, 0xc6);

		/// <summary>
		/// EntryTransition constructor.
		/// </summary>
		/// <param name="source">Source role player. Use <see langword="null"/> to create a read-only element.</param>
		/// <param name="target">Target role player. Use <see langword="null"/> to create a read-only element.</param>
		public EntryTransition(global::SelvoFen.UIProcessDesigner.FormResource source, global::SelvoFen.UIProcessDesigner.FormResource target)
			: base((source != null) ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(PreviousDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(NextDomainRoleId, target) }, null) { }

		/// <summary>
		/// EntryTransition constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public EntryTransition(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments, null) { }

		/// <summary>
		/// EntryTransition constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the link is created.</param>
		public EntryTransition(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments, propertyAssignments) { }

		/// <summary>
		/// EntryTransition constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public EntryTransition(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null) { }

		/// <summary>
		/// EntryTransition constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the link is created.</param>
		public EntryTransition(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments) { }

		#endregion
		#region DomainRole Previous

		/// <summary>
		/// Gets the Previous role player (see element description).
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("0913f565-0d18-49f1-9927-319dc826d0d2")]
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne, PropertyName = "Next", PropertyDisplayNameKey = "SelvoFen.UIProcessDesigner.EntryTransition/Previous.PropertyDisplayName")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.EntryTransition/Previous.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.EntryTransition/Previous.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::SelvoFen.UIProcessDesigner.FormResource Previous
		{
			// Both ends of this link are FormResource, so the role id, not the type, decides which
			// end is Previous.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast is direct, so a mismatched player throws instead of returning null.
				return (global::SelvoFen.UIProcessDesigner.FormResource)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, PreviousDomainRoleId);
			}
			// This re-points the existing link's source. Because the Previous role is ZeroOne, the
			// new player must not already have an outgoing EntryTransition.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The change is made through the store, so it needs an open transaction like any
				// other model change.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, PreviousDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method for accessing the Previous role player (see element description).
		/// </summary>
		/// <param name="element">Element for the opposite end of the link.</param>
		/// <returns>Previous role player instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.FormResource GetPrevious(global::SelvoFen.UIProcessDesigner.FormResource element)
		{
			// The element is looked up in the Next role, the role it plays, and the Previous
			// resource at the other end is returned. Swapping the ids would return the following
			// resource instead.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, NextDomainRoleId) as global::SelvoFen.UIProcessDesigner.FormResource;
		}

		/// <summary>
		/// Helper method for setting the Previous role player (see element description).
		/// </summary>
		/// <param name="element">element that plays an opposite role in the link.</param>
		/// <param name="newPrevious">New role player instance.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetPrevious(global::SelvoFen.UIProcessDesigner.FormResource element, global::SelvoFen.UIProcessDesigner.FormResource newPrevious)
		{
			// The id names the role the given element plays (Next). Each side is ZeroOne, so this
			// replaces the element's single incoming link rather than adding one.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, NextDomainRoleId, newPrevious);
		}

		#endregion
		#region DomainRole Next

		/// <summary>
		/// Gets the Next role player (see element description).
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("382d5efd-c8f3-4b61-8854-6b22cebe2fc6")]
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne, PropertyName = "Previous", PropertyDisplayNameKey = "SelvoFen.UIProcessDesigner.EntryTransition/Next.PropertyDisplayName")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("SelvoFen.UIProcessDesigner.EntryTransition/Next.DisplayName", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("SelvoFen.UIProcessDesigner.EntryTransition/Next.Description", typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerDomainModel), "SelvoFen.UIProcessDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::SelvoFen.UIProcessDesigner.FormResource Next
		{
			// In the role attributes, the Source role exposes the property "Next" and the Target
			// role exposes "Previous". Each property is named after the resource found at the
			// other end.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The direct cast throws on a player of the wrong type; it does not return null.
				return (global::SelvoFen.UIProcessDesigner.FormResource)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, NextDomainRoleId);
			}
			// This re-points the link's target. The Next role is ZeroOne, so the new player must
			// not already have an incoming EntryTransition.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, NextDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method for accessing the Next role player (see element description).
		/// </summary>
		/// <param name="element">Element for the opposite end of the link.</param>
		/// <returns>Next role player instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.FormResource GetNext(global::SelvoFen.UIProcessDesigner.FormResource element)
		{
			// The element plays Previous here and the opposite end is returned. A resource with no
			// outgoing transition gives null, which ends the entry sequence.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, PreviousDomainRoleId) as global::SelvoFen.UIProcessDesigner.FormResource;
		}

		/// <summary>
		/// Helper method for setting the Next role player (see element description).
		/// </summary>
		/// <param name="element">element that plays an opposite role in the link.</param>
		/// <param name="newNext">New role player instance.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetNext(global::SelvoFen.UIProcessDesigner.FormResource element, global::SelvoFen.UIProcessDesigner.FormResource newNext)
		{
			// The ids mirror SetPrevious: the element is looked up in the Previous role, and its
			// one outgoing link is retargeted to newNext.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, PreviousDomainRoleId, newNext);
		}

		#endregion
		#region Helper methods for traversing the domain model

		/// <summary>
		/// Helper method for performing a OPPOSITE_DIRECTION link query.
		/// </summary>
		/// <param name="previousInstance">Instance of the element playing the role Previous.</param>
		/// <returns>EntryTransition instance or <see langword="null"/>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.EntryTransition GetLinkToNext(global::SelvoFen.UIProcessDesigner.FormResource previousInstance)
		{
			// The Previous role is ZeroOne, so at most one link exists and the first one is the
			// only one. With no outgoing link the result is null.
			global::System.Collections.Generic.IList<global::SelvoFen.UIProcessDesigner.EntryTransition> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.EntryTransition>(previousInstance, PreviousDomainRoleId);
			// Null marks the last resource in the sequence.
			return (links.Count > 0) ? links[0] : null;
		}

		/// <summary>
		/// Helper method for performing a OPPOSITE_DIRECTION link query.
		/// </summary>
		/// <param name="nextInstance">Instance of the element playing the role Next.</param>
		/// <returns>EntryTransition instance or <see langword="null"/>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.EntryTransition GetLinkToPrevious(global::SelvoFen.UIProcessDesigner.FormResource nextInstance)
		{
			// The Next role is ZeroOne, so a resource has at most one incoming transition. Null
			// marks the first resource in the sequence.
			global::System.Collections.Generic.IList<global::SelvoFen.UIProcessDesigner.EntryTransition> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.EntryTransition>(nextInstance, NextDomainRoleId);
			return (links.Count > 0) ? links[0] : null;
		}

		/// <summary>
		/// Helper method for accessing one or more instances.
		/// </summary>
		/// <param name="source">The "Previous" role player of the EntryTransition instance.</param>
		/// <param name="target">The "Next" role player of the EntryTransition instance.</param>
		/// <returns><see cref="global::System.Collections.ObjectModel.ReadOnlyCollection{EntryTransition}"/> containing any EntryTransition instances found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::SelvoFen.UIProcessDesigner.EntryTransition> GetLinks(global::SelvoFen.UIProcessDesigner.FormResource source, global::SelvoFen.UIProcessDesigner.FormResource target)
		{
			// A fresh list is returned on every call. With ZeroOne on both roles, it holds zero or
			// one link in a consistent model.
			global::System.Collections.Generic.List<global::SelvoFen.UIProcessDesigner.EntryTransition> retVal = new global::System.Collections.Generic.List<global::SelvoFen.UIProcessDesigner.EntryTransition>();
			// The search starts from the source's outgoing side, so a source with no Next link
			// returns an empty collection without touching the target.
			global::System.Collections.Generic.IList<global::SelvoFen.UIProcessDesigner.EntryTransition> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.EntryTransition>(source, PreviousDomainRoleId);
			foreach (global::SelvoFen.UIProcessDesigner.EntryTransition link in links)
			{
				// The target must not be null, because Equals is called on it once the source has
				// a link. A resource linked to itself matches when source and target are the same
				// element.
				if (target.Equals(link.Next))
				{
					retVal.Add(link);
				}
			}
			// The copy is read-only, and later model changes are not reflected in it.
			return retVal.AsReadOnly();
		}

		/// <summary>
		/// Helper method for accessing an instance (this method will only return the first instance found).
		/// </summary>
		/// <param name="source">The "Previous" role player of the EntryTransition instance.</param>
		/// <param name="target">The "Next" role player of the EntryTransition instance.</param>
		/// <returns><see langword="null"/> or EntryTransition instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::SelvoFen.UIProcessDesigner.EntryTransition GetLink(global::SelvoFen.UIProcessDesigner.FormResource source, global::SelvoFen.UIProcessDesigner.FormResource target)
		{
			// Only the source's outgoing links are scanned. Because that role is ZeroOne, the loop
			// runs at most once.
			global::System.Collections.Generic.IList<global::SelvoFen.UIProcessDesigner.EntryTransition> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::SelvoFen.UIProcessDesigner.EntryTransition>(source, PreviousDomainRoleId);
			foreach (global::SelvoFen.UIProcessDesigner.EntryTransition link in links)
			{
				// A null target throws NullReferenceException here whenever the source has an
				// outgoing transition.
				if (target.Equals(link.Next))
				{
					return link;
				}
			}
			// Null means the source has no transition to this target, or no outgoing transition at
			// all.
			return null;
		}

		#endregion
	}
}
