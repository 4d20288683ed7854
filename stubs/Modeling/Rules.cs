// Stand-in for the Visual Studio modeling SDK's rules, store events, element walkers and visitor filters,
// which no package registry serves; written from the project's callers. Rules are found in each domain
// model's type list, placed by their RuleOn attributes, and fired inline or at the top-level commit.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	public abstract partial class Rule
	{
		public virtual TimeToFire FireTime { get; set; }
		public bool IsEnabled { get; set; }
		internal int Priority { get; set; }
		internal Type[] RuleOn { get; set; }
		internal bool Applies(ModelElement element) { return IsEnabled && RuleOn.Any(t => t.IsInstanceOfType(element)); }
	}

	public abstract partial class AddRule : Rule { public virtual void ElementAdded(ElementAddedEventArgs e) { } }
	public abstract partial class DeletingRule : Rule { public virtual void ElementDeleting(ElementDeletingEventArgs e) { } }
	public abstract partial class DeleteRule : Rule { public virtual void ElementDeleted(ElementDeletedEventArgs e) { } }
	public abstract partial class ChangeRule : Rule { public virtual void ElementPropertyChanged(ElementPropertyChangedEventArgs e) { } }
	public abstract partial class RolePlayerChangeRule : Rule { public virtual void RolePlayerChanged(RolePlayerChangedEventArgs e) { } }

	public partial class ElementEventArgs : EventArgs
	{
		public ElementEventArgs(ModelElement element) { ModelElement = element; }
		public ModelElement ModelElement { get; private set; }
		public DomainClassInfo DomainClass { get { return ModelElement.GetDomainClass(); } }
	}

	public partial class ElementAddedEventArgs : ElementEventArgs { public ElementAddedEventArgs(ModelElement element) : base(element) { } }
	public partial class ElementDeletingEventArgs : ElementEventArgs { public ElementDeletingEventArgs(ModelElement element) : base(element) { } }
	public partial class ElementDeletedEventArgs : ElementEventArgs { public ElementDeletedEventArgs(ModelElement element) : base(element) { } }

	public partial class ElementPropertyChangedEventArgs : ElementEventArgs
	{
		public ElementPropertyChangedEventArgs(ModelElement element, DomainPropertyInfo property, object oldValue, object newValue) : base(element)
		{
			DomainProperty = property; OldValue = oldValue; NewValue = newValue;
		}
		public DomainPropertyInfo DomainProperty { get; private set; }
		public object OldValue { get; private set; }
		public object NewValue { get; private set; }
	}

	public partial class RolePlayerChangedEventArgs : ElementEventArgs
	{
		public RolePlayerChangedEventArgs(ElementLink link, DomainRoleInfo role, ModelElement oldRolePlayer, ModelElement newRolePlayer) : base(link)
		{
			DomainRole = role; OldRolePlayer = oldRolePlayer; NewRolePlayer = newRolePlayer;
		}
		public ElementLink ElementLink { get { return (ElementLink)ModelElement; } }
		public DomainRoleInfo DomainRole { get; private set; }
		public Guid DomainRoleId { get { return DomainRole.Id; } }
		public ModelElement OldRolePlayer { get; private set; }
		public ModelElement NewRolePlayer { get; private set; }
	}

	/// <summary>Store-wide notifications raised after each change (a view repaints from them).</summary>
	public partial class EventManagerDirectory
	{
		public event EventHandler<ElementAddedEventArgs> ElementAdded;
		public event EventHandler<ElementDeletedEventArgs> ElementDeleted;
		public event EventHandler<ElementPropertyChangedEventArgs> ElementPropertyChanged;
		public event EventHandler<RolePlayerChangedEventArgs> RolePlayerChanged;

		/// <summary>
		/// In this stub, handlers run at once, in the middle of the change that raised them, unlike
		/// the modeling SDK, which raises store events only after the top-level transaction has
		/// committed.
		/// </summary>
		internal void Raise(ElementAddedEventArgs e) { if (ElementAdded != null) ElementAdded(this, e); }
		internal void Raise(ElementDeletedEventArgs e) { if (ElementDeleted != null) ElementDeleted(this, e); }
		internal void Raise(ElementPropertyChangedEventArgs e) { if (ElementPropertyChanged != null) ElementPropertyChanged(this, e); }
		internal void Raise(RolePlayerChangedEventArgs e) { if (RolePlayerChanged != null) RolePlayerChanged(this, e); }
	}

	public partial class RuleManager
	{
		private readonly Store store;
		private readonly List<Rule> rules = new List<Rule>();

		internal RuleManager(Store store) { this.store = store; }

		internal void Register(DomainModel model)
		{
			foreach (Type type in model.DomainModelTypes.Where(t => typeof(Rule).IsAssignableFrom(t) && !t.IsAbstract))
			{
				RuleOnAttribute[] on = (RuleOnAttribute[])type.GetCustomAttributes(typeof(RuleOnAttribute), false);
				if (on.Length == 0) continue;
				Rule rule = (Rule)Activator.CreateInstance(type, true);
				rule.RuleOn = on.Select(a => a.TypeRuleOn).ToArray();
				rule.FireTime = on[0].FireTime;
				rule.Priority = on[0].Priority;
				rule.IsEnabled = !on[0].InitiallyDisabled;
				rules.Add(rule);
			}
		}

		public void EnableRule(Type ruleType) { foreach (Rule rule in rules.Where(r => r.GetType() == ruleType)) rule.IsEnabled = true; }
		public void DisableRule(Type ruleType) { foreach (Rule rule in rules.Where(r => r.GetType() == ruleType)) rule.IsEnabled = false; }

		private void Fire<TRule>(ModelElement element, Action<TRule> call) where TRule : Rule
		{
			if (store.TransactionManager.InRollback) return;
			foreach (TRule rule in rules.OfType<TRule>().Where(r => r.Applies(element)).OrderBy(r => r.Priority).ToList())
			{
				TRule r = rule;
				Transaction current = store.TransactionManager.CurrentTransaction;
				// Any fire time other than Inline waits for the top-level commit in this stub,
				// unlike the modeling SDK, where LocalCommit rules fire when the transaction they
				// ran in commits; with no open transaction, every rule fires at once.
				if (rule.FireTime == TimeToFire.Inline || current == null) call(r);
				else current.PendingTopLevelRules.Add(new KeyValuePair<int, Action>(r.Priority, () => call(r)));
			}
		}

		internal void ElementAdded(ModelElement element)
		{
			ElementAddedEventArgs e = new ElementAddedEventArgs(element);
			Fire<AddRule>(element, r => r.ElementAdded(e));
			store.EventManagerDirectory.Raise(e);
		}

		internal void ElementDeleting(ModelElement element)
		{
			ElementDeletingEventArgs e = new ElementDeletingEventArgs(element);
			Fire<DeletingRule>(element, r => r.ElementDeleting(e));
		}

		internal void ElementDeleted(ModelElement element)
		{
			ElementDeletedEventArgs e = new ElementDeletedEventArgs(element);
			Fire<DeleteRule>(element, r => r.ElementDeleted(e));
			store.EventManagerDirectory.Raise(e);
		}

		internal void PropertyChanged(ModelElement element, Guid propertyId, object oldValue, object newValue)
		{
			DomainPropertyInfo property = store.DomainDataDirectory.FindDomainProperty(propertyId);
			if (property == null) return;
			ElementPropertyChangedEventArgs e = new ElementPropertyChangedEventArgs(element, property, oldValue, newValue);
			Fire<ChangeRule>(element, r => r.ElementPropertyChanged(e));
			store.EventManagerDirectory.Raise(e);
		}

		internal void RolePlayerChanged(ElementLink link, Guid roleId, ModelElement oldPlayer, ModelElement newPlayer)
		{
			RolePlayerChangedEventArgs e = new RolePlayerChangedEventArgs(link, store.DomainDataDirectory.GetDomainRole(roleId), oldPlayer, newPlayer);
			Fire<RolePlayerChangeRule>(link, r => r.RolePlayerChanged(e));
			store.EventManagerDirectory.Raise(e);
		}
	}

	public interface IElementVisitorFilter
	{
		VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship);
		VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer);
	}

	public interface IElementVisitor
	{
		void StartTraverse(ElementWalker walker);
		bool Visit(ElementWalker walker, ModelElement element);
		void EndTraverse(ElementWalker walker);
	}

	/// <summary>Asks each filter in turn: Never from any wins, then Yes from any; else DoNotCare.</summary>
	public partial class ChainingElementVisitorFilter : IElementVisitorFilter
	{
		private readonly List<IElementVisitorFilter> filters = new List<IElementVisitorFilter>();

		public void AddFilter(IElementVisitorFilter filter) { if (filter != null) filters.Add(filter); }

		private static VisitorFilterResult Combine(IEnumerable<VisitorFilterResult> results)
		{
			List<VisitorFilterResult> all = results.ToList();
			if (all.Contains(VisitorFilterResult.Never)) return VisitorFilterResult.Never;
			return all.Contains(VisitorFilterResult.Yes) ? VisitorFilterResult.Yes : VisitorFilterResult.DoNotCare;
		}

		public VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
		{
			return Combine(filters.Select(f => f.ShouldVisitRelationship(walker, sourceElement, sourceRoleInfo, domainRelationshipInfo, targetRelationship)));
		}

		public VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
		{
			return Combine(filters.Select(f => f.ShouldVisitRolePlayer(walker, sourceElement, elementLink, targetDomainRole, targetRolePlayer)));
		}
	}

	/// <summary>Walks from an element along the links and role players that its filter answers Yes to.</summary>
	public partial class ElementWalker
	{
		private readonly IElementVisitorFilter filter;
		private readonly IElementVisitor visitor;
		private readonly HashSet<Guid> stopRoles;
		private readonly List<ModelElement> visited = new List<ModelElement>();

		public ElementWalker(IElementVisitor visitor, IElementVisitorFilter filter) : this(filter, null) { this.visitor = visitor; }

		internal ElementWalker(IElementVisitorFilter filter, IEnumerable<Guid> rolesNotToPropagate)
		{
			this.filter = filter;
			stopRoles = new HashSet<Guid>(rolesNotToPropagate ?? new Guid[0]);
		}

		public IList<ModelElement> Visited { get { return visited; } }

		public void DoTraverse(ModelElement element)
		{
			if (visitor != null) visitor.StartTraverse(this);
			Walk(element);
			if (visitor != null) visitor.EndTraverse(this);
		}

		public void DoTraverse(IList<ModelElement> elements)
		{
			if (visitor != null) visitor.StartTraverse(this);
			foreach (ModelElement element in elements) Walk(element);
			if (visitor != null) visitor.EndTraverse(this);
		}

		private void Walk(ModelElement element)
		{
			if (element == null || visited.Contains(element)) return;
			bool root = visited.Count == 0;
			visited.Add(element);
			if (visitor != null && !visitor.Visit(this, element)) return;
			if (filter == null) return;
			DomainDataDirectory directory = element.Store.DomainDataDirectory;
			ElementLink self = element as ElementLink;
			if (self != null)
			{
				foreach (DomainRoleInfo role in self.GetDomainRelationship().DomainRoles)
				{
					if (root && stopRoles.Contains(role.Id)) continue;
					ModelElement player = self.GetRolePlayer(role.Id);
					if (filter.ShouldVisitRolePlayer(this, self, self, role, player) == VisitorFilterResult.Yes) Walk(player);
				}
			}
			foreach (KeyValuePair<Guid, List<ElementLink>> pair in element.RoleLinks.ToList())
			{
				DomainRoleInfo sourceRole = directory.FindDomainRole(pair.Key);
				if (sourceRole == null) continue;
				foreach (ElementLink link in pair.Value.ToList())
				{
					if (filter.ShouldVisitRelationship(this, element, sourceRole, sourceRole.DomainRelationship, link) == VisitorFilterResult.Yes) Walk(link);
				}
			}
		}
	}

	public static class StoreClosureExtensions
	{
		/// <summary>The delete closures of all the store's domain models, chained.</summary>
		internal static IElementVisitorFilter DeleteClosureFilter(this Store store, ICollection<ModelElement> roots)
		{
			ChainingElementVisitorFilter chain = new ChainingElementVisitorFilter();
			foreach (DomainModel model in store.DomainModels) chain.AddFilter(model.GetClosureFilter(ClosureType.DeleteClosure, roots));
			return chain;
		}
	}
}
