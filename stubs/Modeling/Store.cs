// Stand-in for the Visual Studio modeling SDK's store (Microsoft.VisualStudio.Modeling.Store, Partition,
// transactions and directories), which no package registry serves; written from the project's callers.
// Elements, links and property values really live here; every change is logged in the open transaction
// so that Rollback undoes it, and rules are fired inline or at the top-level commit.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	public partial class Store : IServiceProvider, IDisposable
	{
		private readonly IServiceProvider serviceProvider;
		private readonly List<DomainModel> domainModels = new List<DomainModel>();
		private readonly Dictionary<Guid, Partition> partitions = new Dictionary<Guid, Partition>();
		private readonly Dictionary<string, IMonikerResolver> monikerResolvers = new Dictionary<string, IMonikerResolver>();
		private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

		public Store(params Type[] domainModelTypes) : this(null, domainModelTypes) { }

		public Store(IServiceProvider serviceProvider, params Type[] domainModelTypes)
		{
			this.serviceProvider = serviceProvider;
			ElementDirectory = new ElementDirectory(this);
			DomainDataDirectory = new DomainDataDirectory(this);
			TransactionManager = new TransactionManager(this);
			RuleManager = new RuleManager(this);
			EventManagerDirectory = new EventManagerDirectory();
			DefaultPartition = new Partition(this, Guid.Empty);
			PropertyBag = new Dictionary<object, object>();
			if (domainModelTypes != null && domainModelTypes.Length > 0) LoadDomainModels(domainModelTypes);
		}

		public Partition DefaultPartition { get; private set; }
		public IDictionary<Guid, Partition> Partitions { get { return partitions; } }
		public ElementDirectory ElementDirectory { get; private set; }
		public DomainDataDirectory DomainDataDirectory { get; private set; }
		public TransactionManager TransactionManager { get; private set; }
		public RuleManager RuleManager { get; private set; }
		public EventManagerDirectory EventManagerDirectory { get; private set; }
		public ElementFactory ElementFactory { get { return DefaultPartition.ElementFactory; } }
		public IDictionary<object, object> PropertyBag { get; private set; }
		public bool Disposed { get; private set; }
		public bool TransactionActive { get { return TransactionManager.InTransaction; } }
		public ReadOnlyCollection<DomainModel> DomainModels { get { return domainModels.AsReadOnly(); } }

		public void LoadDomainModels(params Type[] domainModelTypes)
		{
			foreach (Type type in domainModelTypes)
			{
				if (domainModels.Any(m => m.GetType() == type)) continue;
				foreach (DependsOnDomainModelAttribute depends in type.GetCustomAttributes(typeof(DependsOnDomainModelAttribute), true))
				{
					LoadDomainModels(depends.ExtendedDomainModelType);
				}
				DomainModel model = (DomainModel)Activator.CreateInstance(type, this);
				domainModels.Add(model);
				DomainDataDirectory.Register(model);
				RuleManager.Register(model);
			}
		}

		public T GetDomainModel<T>() where T : DomainModel
		{
			return domainModels.OfType<T>().FirstOrDefault();
		}

		public DomainModel GetDomainModel(Guid domainModelId)
		{
			return domainModels.FirstOrDefault(m => m.DomainModelId == domainModelId);
		}

		public void AddMonikerResolver(string domainModelName, IMonikerResolver resolver) { monikerResolvers[domainModelName] = resolver; }
		public void RemoveMonikerResolver(string domainModelName) { monikerResolvers.Remove(domainModelName); }

		public IMonikerResolver FindMonikerResolver(string domainModelName)
		{
			IMonikerResolver resolver;
			monikerResolvers.TryGetValue(domainModelName ?? string.Empty, out resolver);
			return resolver;
		}

		/// <summary>Lets a host or test give the store a service of its own.</summary>
		public void AddService(Type serviceType, object service) { services[serviceType] = service; }

		public object GetService(Type serviceType)
		{
			object service;
			if (services.TryGetValue(serviceType, out service)) return service;
			if (serviceType.IsInstanceOfType(this)) return this;
			return serviceProvider != null ? serviceProvider.GetService(serviceType) : null;
		}

		public void Dispose()
		{
			if (Disposed) return;
			Disposed = true;
			foreach (IMonikerResolver resolver in monikerResolvers.Values)
			{
				IDisposable disposable = resolver as IDisposable;
				if (disposable != null) disposable.Dispose();
			}
			monikerResolvers.Clear();
		}
	}

	public partial class Partition
	{
		public Partition(Store store) : this(store, Guid.NewGuid()) { }

		internal Partition(Store store, Guid id)
		{
			Store = store;
			Id = id;
			ElementFactory = new ElementFactory(this);
			store.Partitions[id] = this;
		}

		public Store Store { get; private set; }
		public Guid Id { get; private set; }
		public ElementFactory ElementFactory { get; private set; }
		public ElementDirectory ElementDirectory { get { return Store.ElementDirectory; } }
		public DomainDataDirectory DomainDataDirectory { get { return Store.DomainDataDirectory; } }
	}

	public partial class ElementFactory
	{
		/// <summary>The id of a property assignment that gives a new element its id.</summary>
		public static readonly Guid IdPropertyAssignment = new Guid("f7b63a5a-2b41-4a3c-8b14-2a0bd1a1a5ee");

		private readonly Partition partition;

		public ElementFactory(Partition partition) { this.partition = partition; }

		public ModelElement CreateElement(Guid domainClassId, params PropertyAssignment[] propertyAssignments)
		{
			return CreateElement(partition.DomainDataDirectory.GetDomainClass(domainClassId), propertyAssignments);
		}

		public ModelElement CreateElement(DomainClassInfo domainClass, params PropertyAssignment[] propertyAssignments)
		{
			if (domainClass == null) throw new ArgumentNullException("domainClass");
			ModelElement element = domainClass.DomainModel.CreateElement(partition, domainClass.ImplementationClass, propertyAssignments);
			if (element == null) throw new InvalidOperationException("Cannot create an element of " + domainClass.Name);
			return element;
		}

		public ElementLink CreateElementLink(DomainRelationshipInfo relationship, params RoleAssignment[] roleAssignments)
		{
			return CreateElementLink(relationship, roleAssignments, null);
		}

		public ElementLink CreateElementLink(DomainRelationshipInfo relationship, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
		{
			if (relationship == null) throw new ArgumentNullException("relationship");
			return relationship.DomainModel.CreateElementLink(partition, relationship.ImplementationClass, roleAssignments, propertyAssignments);
		}
	}

	public sealed partial class PropertyAssignment
	{
		public PropertyAssignment(Guid propertyId, object value) { PropertyId = propertyId; Value = value; }
		public Guid PropertyId { get; private set; }
		public object Value { get; private set; }
	}

	public sealed partial class RoleAssignment
	{
		public RoleAssignment(Guid domainRoleId, ModelElement rolePlayer) { DomainRoleId = domainRoleId; RolePlayer = rolePlayer; }
		public Guid DomainRoleId { get; private set; }
		public ModelElement RolePlayer { get; private set; }
	}

	public partial class ElementDirectory
	{
		private readonly Store store;
		private readonly Dictionary<Guid, ModelElement> elements = new Dictionary<Guid, ModelElement>();
		private readonly List<ModelElement> order = new List<ModelElement>();

		internal ElementDirectory(Store store) { this.store = store; }

		public ReadOnlyCollection<ModelElement> AllElements { get { return order.ToList().AsReadOnly(); } }

		internal void Add(ModelElement element)
		{
			if (elements.ContainsKey(element.Id)) throw new InvalidOperationException("An element with id " + element.Id + " is already in the store.");
			elements.Add(element.Id, element);
			order.Add(element);
		}

		internal void Remove(ModelElement element)
		{
			elements.Remove(element.Id);
			order.Remove(element);
		}

		public ReadOnlyCollection<T> FindElements<T>() where T : ModelElement
		{
			return order.OfType<T>().ToList().AsReadOnly();
		}

		public ReadOnlyCollection<ModelElement> FindElements(Guid domainClassId)
		{
			return FindElements(store.DomainDataDirectory.GetDomainClass(domainClassId), true);
		}

		public ReadOnlyCollection<ModelElement> FindElements(DomainClassInfo domainClass)
		{
			return FindElements(domainClass, true);
		}

		public ReadOnlyCollection<ModelElement> FindElements(DomainClassInfo domainClass, bool includeDerivedClasses)
		{
			return order.Where(e => includeDerivedClasses ? domainClass.ImplementationClass.IsInstanceOfType(e) : e.GetType() == domainClass.ImplementationClass).ToList().AsReadOnly();
		}
	}

	public partial class TransactionManager
	{
		private readonly Store store;
		private readonly Stack<Transaction> open = new Stack<Transaction>();

		internal TransactionManager(Store store) { this.store = store; }

		public Store Store { get { return store; } }
		public bool InTransaction { get { return open.Count > 0; } }
		public Transaction CurrentTransaction { get { return open.Count > 0 ? open.Peek() : null; } }
		public Transaction TopLevelTransaction { get { return open.Count > 0 ? open.Last() : null; } }
		internal bool InRollback { get; set; }

		public event EventHandler<TransactionCommitEventArgs> TransactionCommitted;
		public event EventHandler<TransactionCommitEventArgs> TransactionRolledBack;

		public Transaction BeginTransaction() { return BeginTransaction(string.Empty, false); }
		public Transaction BeginTransaction(string transactionName) { return BeginTransaction(transactionName, false); }

		public Transaction BeginTransaction(string transactionName, bool isSerializing)
		{
			Transaction transaction = new Transaction(this, open.Count > 0 ? open.Peek() : null, transactionName, isSerializing);
			open.Push(transaction);
			return transaction;
		}

		internal void Close(Transaction transaction)
		{
			if (open.Count == 0 || open.Peek() != transaction) throw new InvalidOperationException("Transactions must be closed in the order they were opened.");
			open.Pop();
		}

		internal void RaiseCommitted(Transaction transaction)
		{
			if (TransactionCommitted != null) TransactionCommitted(this, new TransactionCommitEventArgs(transaction));
		}

		internal void RaiseRolledBack(Transaction transaction)
		{
			if (TransactionRolledBack != null) TransactionRolledBack(this, new TransactionCommitEventArgs(transaction));
		}

		/// <summary>Logs an undo step in the open transaction; a change outside a transaction is refused.</summary>
		internal void Log(Action undo)
		{
			if (InRollback) return;
			if (open.Count == 0) throw new InvalidOperationException("The store can only be changed inside a transaction.");
			open.Peek().UndoLog.Add(undo);
		}
	}

	public partial class TransactionCommitEventArgs : EventArgs
	{
		public TransactionCommitEventArgs(Transaction transaction) { Transaction = transaction; }
		public Transaction Transaction { get; private set; }
	}

	public partial class TransactionContext
	{
		private readonly Dictionary<object, object> contextInfo = new Dictionary<object, object>();
		public IDictionary<object, object> ContextInfo { get { return contextInfo; } }
	}

	public partial class Transaction : IDisposable
	{
		private readonly TransactionManager manager;
		internal readonly List<Action> UndoLog = new List<Action>();
		internal readonly List<KeyValuePair<int, Action>> PendingTopLevelRules = new List<KeyValuePair<int, Action>>();

		internal Transaction(TransactionManager manager, Transaction parent, string name, bool isSerializing)
		{
			this.manager = manager;
			Parent = parent;
			Name = name;
			IsSerializing = isSerializing || (parent != null && parent.IsSerializing);
			Context = parent != null ? parent.Context : new TransactionContext();
			IsActive = true;
		}

		public string Name { get; private set; }
		public Transaction Parent { get; private set; }
		public Transaction TopLevelTransaction { get { Transaction t = this; while (t.Parent != null) t = t.Parent; return t; } }
		public bool IsSerializing { get; private set; }
		public bool IsActive { get; private set; }
		public TransactionContext Context { get; private set; }
		public Store Store { get { return manager.Store; } }

		public void Commit()
		{
			if (!IsActive) throw new InvalidOperationException("The transaction is closed.");
			OnCommitting();
			if (Parent == null)
			{
				// Top-level rules run while the transaction is still open, so what they change is
				// part of this transaction; they may queue further rules.
				while (PendingTopLevelRules.Count > 0)
				{
					List<KeyValuePair<int, Action>> batch = PendingTopLevelRules.OrderBy(p => p.Key).ToList();
					PendingTopLevelRules.Clear();
					foreach (KeyValuePair<int, Action> rule in batch) rule.Value();
				}
			}
			IsActive = false;
			manager.Close(this);
			if (Parent != null)
			{
				Parent.UndoLog.AddRange(UndoLog);
				Parent.PendingTopLevelRules.AddRange(PendingTopLevelRules);
			}
			else
			{
				manager.RaiseCommitted(this);
			}
		}

		public void Rollback()
		{
			if (!IsActive) throw new InvalidOperationException("The transaction is closed.");
			manager.InRollback = true;
			try
			{
				for (int i = UndoLog.Count - 1; i >= 0; i--) UndoLog[i]();
			}
			finally
			{
				manager.InRollback = false;
			}
			UndoLog.Clear();
			PendingTopLevelRules.Clear();
			IsActive = false;
			manager.Close(this);
			if (Parent == null) manager.RaiseRolledBack(this);
		}

		public void Dispose()
		{
			if (IsActive) Rollback();
		}
	}
}
