// Stand-in for the Visual Studio modeling SDK's ModelElement, ElementLink, LinkedElementCollection and
// DomainPropertyValueHandler, which no package registry serves; written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	public abstract partial class ModelElement
	{
		public static readonly Guid DomainClassId = new Guid("ad3a9bd6-3a4b-4e52-9e3b-6c2d8b0f1a01");

		// links in which this element plays a role, by role id
		internal readonly Dictionary<Guid, List<ElementLink>> RoleLinks = new Dictionary<Guid, List<ElementLink>>();

		protected ModelElement(Partition partition, params PropertyAssignment[] propertyAssignments)
		{
			if (partition == null) throw new ArgumentNullException("partition");
			Partition = partition;
			Id = Guid.NewGuid();
			PropertyAssignment idAssignment = propertyAssignments == null ? null : propertyAssignments.FirstOrDefault(p => p != null && p.PropertyId == ElementFactory.IdPropertyAssignment);
			if (idAssignment != null && idAssignment.Value is Guid) Id = (Guid)idAssignment.Value;
			if (propertyAssignments != null)
			{
				DomainClassInfo domainClass = GetDomainClass();
				foreach (PropertyAssignment assignment in propertyAssignments)
				{
					if (assignment == null || assignment == idAssignment) continue;
					DomainPropertyInfo property = domainClass.AllDomainProperties.FirstOrDefault(p => p.Id == assignment.PropertyId);
					if (property != null) property.SetValueDirect(this, assignment.Value);
				}
			}
			Store.TransactionManager.Log(() => { Store.ElementDirectory.Remove(this); IsDeleted = true; });
			Store.ElementDirectory.Add(this);
			if (!(this is ElementLink)) Store.RuleManager.ElementAdded(this);
		}

		public Guid Id { get; private set; }
		public Partition Partition { get; private set; }
		public Store Store { get { return Partition.Store; } }
		public bool IsDeleted { get; internal set; }
		public bool IsDeleting { get; internal set; }
		public bool IsActive { get { return !IsDeleted && !IsDeleting; } }

		public DomainClassInfo GetDomainClass()
		{
			return Store.DomainDataDirectory.GetDomainClass(GetType());
		}

		/// <summary>Deletes this element with what the domain models' delete closures reach from it.</summary>
		public virtual void Delete()
		{
			Delete(new Guid[0]);
		}

		/// <summary>Deletes this element; links in the given roles are deleted without reaching their players.</summary>
		public virtual void Delete(params Guid[] domainRolesToNotPropagate)
		{
			if (IsDeleted) return;
			List<ModelElement> closure = new List<ModelElement>();
			ElementWalker walker = new ElementWalker(Store.DeleteClosureFilter(new[] { this }), domainRolesToNotPropagate);
			walker.DoTraverse(this);
			closure.AddRange(walker.Visited);
			// links of every element that goes go with it
			foreach (ModelElement element in closure.ToList())
			{
				foreach (ElementLink link in element.RoleLinks.Values.SelectMany(l => l).ToList())
				{
					if (!closure.Contains(link)) closure.Add(link);
				}
			}
			foreach (ModelElement element in closure) { element.IsDeleting = true; Store.RuleManager.ElementDeleting(element); }
			// links first, then elements
			foreach (ModelElement element in closure.OfType<ElementLink>().Cast<ModelElement>().Concat(closure.Where(e => !(e is ElementLink))).ToList())
			{
				element.RemoveFromStore();
			}
			foreach (ModelElement element in closure) Store.RuleManager.ElementDeleted(element);
		}

		private void RemoveFromStore()
		{
			IsDeleting = false;
			if (IsDeleted) return;
			ElementLink link = this as ElementLink;
			if (link != null) link.Detach();
			Store.ElementDirectory.Remove(this);
			IsDeleted = true;
			Store.TransactionManager.Log(() =>
			{
				IsDeleted = false;
				Store.ElementDirectory.Add(this);
				if (link != null) link.Attach();
			});
		}

		internal IList<ElementLink> LinksOf(Guid roleId)
		{
			List<ElementLink> links;
			return RoleLinks.TryGetValue(roleId, out links) ? links : (IList<ElementLink>)new ElementLink[0];
		}

		#region Merge
		protected virtual bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype) { return false; }
		protected virtual void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup) { }
		protected virtual void MergeDisconnect(ModelElement sourceElement) { }
		internal bool CallCanMerge(ProtoElementBase rootElement, ElementGroupPrototype prototype) { return CanMerge(rootElement, prototype); }
		internal void CallMergeRelate(ModelElement sourceElement, ElementGroup elementGroup) { MergeRelate(sourceElement, elementGroup); }
		#endregion

		public override string ToString()
		{
			DomainClassInfo domainClass = GetDomainClass();
			string name = domainClass != null && domainClass.NameDomainProperty != null ? domainClass.NameDomainProperty.GetValue(this) as string : null;
			return name ?? GetType().Name;
		}
	}

	public abstract partial class ElementLink : ModelElement
	{
		public static readonly new Guid DomainClassId = new Guid("ad3a9bd6-3a4b-4e52-9e3b-6c2d8b0f1a02");

		private readonly Dictionary<Guid, ModelElement> players = new Dictionary<Guid, ModelElement>();

		protected ElementLink(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
			if (roleAssignments == null) throw new ArgumentNullException("roleAssignments");
			foreach (RoleAssignment assignment in roleAssignments)
			{
				if (assignment.RolePlayer == null) throw new ArgumentNullException("roleAssignments", "A role player is null.");
				players[assignment.DomainRoleId] = assignment.RolePlayer;
			}
			Attach();
			Store.TransactionManager.Log(Detach);
			Store.RuleManager.ElementAdded(this);
		}

		public DomainRelationshipInfo GetDomainRelationship() { return (DomainRelationshipInfo)GetDomainClass(); }

		public ReadOnlyCollection<ModelElement> LinkedElements { get { return GetDomainRelationship().DomainRoles.Select(r => GetRolePlayer(r.Id)).ToList().AsReadOnly(); } }

		internal ModelElement GetRolePlayer(Guid roleId)
		{
			ModelElement player;
			if (!players.TryGetValue(roleId, out player)) throw new ArgumentException("The link has no role " + roleId, "roleId");
			return player;
		}

		internal void SetRolePlayer(Guid roleId, ModelElement newPlayer)
		{
			if (newPlayer == null) throw new ArgumentNullException("newPlayer");
			ModelElement old = GetRolePlayer(roleId);
			if (old == newPlayer) return;
			Replace(roleId, old, newPlayer);
			Store.TransactionManager.Log(() => Replace(roleId, newPlayer, old));
			Store.RuleManager.RolePlayerChanged(this, roleId, old, newPlayer);
		}

		private void Replace(Guid roleId, ModelElement from, ModelElement to)
		{
			from.LinksOf(roleId).Remove(this);
			players[roleId] = to;
			AddTo(to, roleId);
		}

		internal void Attach()
		{
			foreach (KeyValuePair<Guid, ModelElement> pair in players) AddTo(pair.Value, pair.Key);
		}

		internal void Detach()
		{
			foreach (KeyValuePair<Guid, ModelElement> pair in players) pair.Value.LinksOf(pair.Key).Remove(this);
		}

		private void AddTo(ModelElement player, Guid roleId)
		{
			List<ElementLink> links;
			if (!player.RoleLinks.TryGetValue(roleId, out links)) player.RoleLinks[roleId] = links = new List<ElementLink>();
			if (!links.Contains(this)) links.Add(this);
		}
	}

	/// <summary>A live list of the elements linked to one element through one of its roles.</summary>
	public partial class LinkedElementCollection<T> : IList<T>, IList where T : ModelElement
	{
		private readonly ModelElement sourceElement;
		private readonly Guid sourceRoleId;

		public LinkedElementCollection(ModelElement sourceElement, Guid sourceDomainRoleId)
		{
			this.sourceElement = sourceElement;
			sourceRoleId = sourceDomainRoleId;
		}

		public DomainRoleInfo SourceDomainRole { get { return sourceElement.Store.DomainDataDirectory.GetDomainRole(sourceRoleId); } }

		private List<T> Items
		{
			get
			{
				DomainRoleInfo opposite = SourceDomainRole.OppositeDomainRole;
				return sourceElement.LinksOf(sourceRoleId).Select(l => l.GetRolePlayer(opposite.Id)).OfType<T>().ToList();
			}
		}

		public T this[int index] { get { return Items[index]; } set { throw new NotSupportedException(); } }
		public int Count { get { return Items.Count; } }
		public bool IsReadOnly { get { return false; } }

		public void Add(T item)
		{
			if (item == null) throw new ArgumentNullException("item");
			DomainRoleInfo source = SourceDomainRole;
			DomainRelationshipInfo relationship = source.DomainRelationship;
			sourceElement.Partition.ElementFactory.CreateElementLink(relationship,
				new RoleAssignment(source.Id, sourceElement), new RoleAssignment(source.OppositeDomainRole.Id, item));
		}

		public bool Remove(T item)
		{
			DomainRoleInfo opposite = SourceDomainRole.OppositeDomainRole;
			ElementLink link = sourceElement.LinksOf(sourceRoleId).FirstOrDefault(l => l.GetRolePlayer(opposite.Id) == item);
			if (link == null) return false;
			link.Delete(sourceRoleId, opposite.Id);
			return true;
		}

		public void RemoveAt(int index) { Remove(this[index]); }
		public void Clear() { foreach (T item in Items) Remove(item); }
		public bool Contains(T item) { return Items.Contains(item); }
		public int IndexOf(T item) { return Items.IndexOf(item); }
		public void CopyTo(T[] array, int arrayIndex) { Items.CopyTo(array, arrayIndex); }
		/// <summary>
		/// Insert ignores the index and appends exactly as Add does in this stub, unlike the
		/// modeling SDK, where the new link takes the given position among the links of the role.
		/// </summary>
		public void Insert(int index, T item) { Add(item); }
		public IEnumerator<T> GetEnumerator() { return Items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		object IList.this[int index] { get { return this[index]; } set { throw new NotSupportedException(); } }
		int IList.Add(object value) { Add((T)value); return Count - 1; }
		bool IList.Contains(object value) { return Contains(value as T); }
		int IList.IndexOf(object value) { return IndexOf(value as T); }
		/// <summary>
		/// The index is ignored here too, so the item is appended rather than placed at that
		/// position.
		/// </summary>
		void IList.Insert(int index, object value) { Add((T)value); }
		void IList.Remove(object value) { Remove((T)value); }
		bool IList.IsFixedSize { get { return false; } }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)Items).CopyTo(array, index); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this; } }
	}

	public abstract partial class DomainPropertyValueHandler
	{
		public abstract Guid DomainPropertyId { get; }
		public abstract object GetValueAsObject(ModelElement element);
		public abstract void SetValueAsObject(ModelElement element, object value);
		public abstract Type ValueType { get; }
	}

	/// <summary>Reads and writes one domain property; changes are logged and raise the change rules.</summary>
	public abstract partial class DomainPropertyValueHandler<TElement, TValue> : DomainPropertyValueHandler where TElement : ModelElement
	{
		public abstract TValue GetValue(TElement element);
		public abstract void SetValue(TElement element, TValue newValue);

		public override object GetValueAsObject(ModelElement element) { return GetValue((TElement)element); }
		public override void SetValueAsObject(ModelElement element, object value) { SetValue((TElement)element, (TValue)value); }
		public override Type ValueType { get { return typeof(TValue); } }

		protected virtual void ValueChanging(TElement element, TValue oldValue, TValue newValue)
		{
			if (element.Store.TransactionManager.InRollback) return;
			if (!element.Store.TransactionManager.InTransaction) throw new InvalidOperationException("The store can only be changed inside a transaction.");
		}

		protected virtual void ValueChanged(TElement element, TValue oldValue, TValue newValue)
		{
			TransactionManager manager = element.Store.TransactionManager;
			if (manager.InRollback) return;
			manager.Log(() => SetValue(element, oldValue));
			element.Store.RuleManager.PropertyChanged(element, DomainPropertyId, oldValue, newValue);
		}
	}
}
