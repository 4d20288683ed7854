// Stand-in for the Visual Studio modeling SDK's DomainModel and its reflection directory (DomainDataDirectory,
// DomainClassInfo, DomainPropertyInfo, DomainRoleInfo, DomainRelationshipInfo), which no package registry
// serves; written from the project's callers. The directory is built from each domain model's type list,
// member lists and the attributes on its classes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace Microsoft.VisualStudio.Modeling
{
	public abstract partial class DomainModel
	{
		protected DomainModel(Store store, Guid id)
		{
			Store = store;
			DomainModelId = id;
		}

		public Store Store { get; private set; }
		public Guid DomainModelId { get; private set; }
		public Guid Id { get { return DomainModelId; } }
		public virtual ResourceManager ResourceManager { get { return null; } }

		protected virtual Type[] GetGeneratedDomainModelTypes() { return Type.EmptyTypes; }
		protected virtual DomainMemberInfo[] GetGeneratedDomainProperties() { return new DomainMemberInfo[0]; }
		protected virtual DomainRolePlayerInfo[] GetGeneratedDomainRoles() { return new DomainRolePlayerInfo[0]; }

		internal Type[] DomainModelTypes { get { return GetGeneratedDomainModelTypes(); } }
		internal DomainMemberInfo[] DomainProperties { get { return GetGeneratedDomainProperties(); } }
		internal DomainRolePlayerInfo[] DomainRoles { get { return GetGeneratedDomainRoles(); } }

		public virtual ModelElement CreateElement(Partition partition, Type elementType, PropertyAssignment[] propertyAssignments) { return null; }
		public virtual ElementLink CreateElementLink(Partition partition, Type elementLinkType, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments) { return null; }

		public virtual IElementVisitorFilter GetClosureFilter(ClosureType type, ICollection<ModelElement> rootElements) { return null; }

		public sealed class DomainMemberInfo
		{
			public DomainMemberInfo(Type implementationClass, string propertyName, Guid domainPropertyId, Type handlerType)
			{
				ImplementationClass = implementationClass; PropertyName = propertyName; DomainPropertyId = domainPropertyId; HandlerType = handlerType;
			}
			public Type ImplementationClass { get; private set; }
			public string PropertyName { get; private set; }
			public Guid DomainPropertyId { get; private set; }
			public Type HandlerType { get; private set; }
		}

		public sealed class DomainRolePlayerInfo
		{
			public DomainRolePlayerInfo(Type implementationClass, string propertyName, Guid domainRoleId)
			{
				ImplementationClass = implementationClass; PropertyName = propertyName; DomainRoleId = domainRoleId;
			}
			public Type ImplementationClass { get; private set; }
			public string PropertyName { get; private set; }
			public Guid DomainRoleId { get; private set; }
		}
	}

	public partial class DomainDataDirectory
	{
		private readonly Store store;
		private readonly Dictionary<Guid, DomainClassInfo> classes = new Dictionary<Guid, DomainClassInfo>();
		private readonly Dictionary<Type, DomainClassInfo> classesByType = new Dictionary<Type, DomainClassInfo>();
		private readonly Dictionary<Guid, DomainPropertyInfo> properties = new Dictionary<Guid, DomainPropertyInfo>();
		private readonly Dictionary<Guid, DomainRoleInfo> roles = new Dictionary<Guid, DomainRoleInfo>();

		internal DomainDataDirectory(Store store) { this.store = store; }

		public Store Store { get { return store; } }
		public ReadOnlyCollection<DomainClassInfo> DomainClasses { get { return classes.Values.ToList().AsReadOnly(); } }
		public ReadOnlyCollection<DomainPropertyInfo> DomainProperties { get { return properties.Values.ToList().AsReadOnly(); } }
		public ReadOnlyCollection<DomainRoleInfo> DomainRoles { get { return roles.Values.ToList().AsReadOnly(); } }
		public ReadOnlyCollection<DomainModel> DomainModels { get { return store.DomainModels; } }

		internal void Register(DomainModel model)
		{
			foreach (Type type in model.DomainModelTypes)
			{
				if (!typeof(ModelElement).IsAssignableFrom(type) || classesByType.ContainsKey(type)) continue;
				DomainClassInfo info = typeof(ElementLink).IsAssignableFrom(type) && type.IsDefined(typeof(DomainRelationshipAttribute), false)
					? new DomainRelationshipInfo(model, type)
					: new DomainClassInfo(model, type);
				classes[info.Id] = info;
				classesByType[type] = info;
			}
			foreach (DomainModel.DomainMemberInfo member in model.DomainProperties)
			{
				DomainClassInfo owner = classesByType[member.ImplementationClass];
				DomainPropertyInfo property = new DomainPropertyInfo(owner, member);
				properties[property.Id] = property;
				owner.LocalProperties.Add(property);
			}
			foreach (DomainModel.DomainRolePlayerInfo member in model.DomainRoles)
			{
				DomainRelationshipInfo relationship = (DomainRelationshipInfo)classesByType[member.ImplementationClass];
				DomainRoleInfo role = new DomainRoleInfo(relationship, member);
				roles[role.Id] = role;
				relationship.Roles.Add(role);
			}
		}

		public DomainClassInfo FindDomainClass(Guid domainClassId)
		{
			DomainClassInfo info;
			classes.TryGetValue(domainClassId, out info);
			return info;
		}

		public DomainClassInfo FindDomainClass(Type type)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				DomainClassInfo info;
				if (classesByType.TryGetValue(t, out info)) return info;
			}
			return null;
		}

		public DomainClassInfo FindDomainClass(string domainClassFullName)
		{
			return classes.Values.FirstOrDefault(c => c.ImplementationClass.FullName == domainClassFullName || c.Name == domainClassFullName);
		}

		public DomainClassInfo GetDomainClass(Guid domainClassId)
		{
			DomainClassInfo info = FindDomainClass(domainClassId);
			if (info == null) throw new DomainDataNotFoundException(domainClassId);
			return info;
		}

		public DomainClassInfo GetDomainClass(Type type)
		{
			DomainClassInfo info = FindDomainClass(type);
			if (info == null) throw new DomainDataNotFoundException(type.FullName);
			return info;
		}

		public DomainRelationshipInfo FindDomainRelationship(Guid id) { return FindDomainClass(id) as DomainRelationshipInfo; }
		public DomainRelationshipInfo GetDomainRelationship(Guid id)
		{
			DomainRelationshipInfo info = FindDomainRelationship(id);
			if (info == null) throw new DomainDataNotFoundException(id);
			return info;
		}

		public DomainPropertyInfo FindDomainProperty(Guid id)
		{
			DomainPropertyInfo info;
			properties.TryGetValue(id, out info);
			return info;
		}

		public DomainRoleInfo FindDomainRole(Guid id)
		{
			DomainRoleInfo info;
			roles.TryGetValue(id, out info);
			return info;
		}

		public DomainRoleInfo GetDomainRole(Guid id)
		{
			DomainRoleInfo info = FindDomainRole(id);
			if (info == null) throw new DomainDataNotFoundException(id);
			return info;
		}
	}

	public partial class DomainDataNotFoundException : Exception
	{
		public DomainDataNotFoundException(Guid id) : base("No domain data with id " + id) { }
		public DomainDataNotFoundException(string name) : base("No domain data named " + name) { }
	}

	public abstract partial class DomainObjectInfo
	{
		protected DomainObjectInfo(DomainModel model, Guid id, string name, MemberInfo member)
		{
			DomainModel = model; Id = id; Name = name; Member = member;
		}
		public DomainModel DomainModel { get; private set; }
		public Guid Id { get; private set; }
		public string Name { get; private set; }
		internal MemberInfo Member { get; private set; }

		public string DisplayName
		{
			get
			{
				DisplayNameAttribute attribute = Member == null ? null : (DisplayNameAttribute)Attribute.GetCustomAttribute(Member, typeof(DisplayNameAttribute));
				return attribute != null ? attribute.DisplayName : Name;
			}
		}

		public string Description
		{
			get
			{
				DescriptionAttribute attribute = Member == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(Member, typeof(DescriptionAttribute));
				return attribute != null ? attribute.Description : string.Empty;
			}
		}

		public override string ToString() { return Name; }
	}

	public partial class DomainClassInfo : DomainObjectInfo
	{
		internal readonly List<DomainPropertyInfo> LocalProperties = new List<DomainPropertyInfo>();

		internal DomainClassInfo(DomainModel model, Type type)
			: base(model, IdOf(type), type.Name, type)
		{
			ImplementationClass = type;
		}

		private static Guid IdOf(Type type)
		{
			DomainObjectIdAttribute attribute = (DomainObjectIdAttribute)Attribute.GetCustomAttribute(type, typeof(DomainObjectIdAttribute), false);
			if (attribute != null) return attribute.Id;
			FieldInfo field = type.GetField("DomainClassId", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
			if (field != null) return (Guid)field.GetValue(null);
			throw new InvalidOperationException("The domain class " + type.FullName + " has no id.");
		}

		public Type ImplementationClass { get; private set; }
		public Store Store { get { return DomainModel.Store; } }

		public DomainClassInfo BaseDomainClass { get { return ImplementationClass.BaseType == null ? null : Store.DomainDataDirectory.FindDomainClass(ImplementationClass.BaseType); } }

		public ReadOnlyCollection<DomainPropertyInfo> LocalDomainProperties { get { return LocalProperties.AsReadOnly(); } }

		public ReadOnlyCollection<DomainPropertyInfo> AllDomainProperties
		{
			get
			{
				List<DomainPropertyInfo> all = new List<DomainPropertyInfo>();
				for (DomainClassInfo c = this; c != null; c = c.BaseDomainClass) all.InsertRange(0, c.LocalProperties);
				return all.AsReadOnly();
			}
		}

		public ReadOnlyCollection<DomainRoleInfo> AllDomainRolesPlayed
		{
			get { return Store.DomainDataDirectory.DomainRoles.Where(r => r.RolePlayer != null && IsDerivedFrom(r.RolePlayer)).ToList().AsReadOnly(); }
		}

		public ReadOnlyCollection<DomainClassInfo> AllDescendants
		{
			get { return Store.DomainDataDirectory.DomainClasses.Where(c => c != this && c.IsDerivedFrom(this)).ToList().AsReadOnly(); }
		}

		public DomainPropertyInfo NameDomainProperty
		{
			get { return AllDomainProperties.FirstOrDefault(p => p.IsElementName); }
		}

		public bool IsDerivedFrom(Guid domainClassId)
		{
			for (DomainClassInfo c = this; c != null; c = c.BaseDomainClass) if (c.Id == domainClassId) return true;
			return false;
		}

		public bool IsDerivedFrom(DomainClassInfo domainClass) { return domainClass != null && IsDerivedFrom(domainClass.Id); }

		public DomainPropertyInfo FindDomainProperty(string propertyName, bool includeBaseClasses)
		{
			return (includeBaseClasses ? AllDomainProperties : LocalDomainProperties).FirstOrDefault(p => p.Name == propertyName);
		}

		public static bool HasNameProperty(ModelElement element)
		{
			return element != null && element.GetDomainClass().NameDomainProperty != null;
		}

		public static string GetName(ModelElement element)
		{
			DomainPropertyInfo name = element.GetDomainClass().NameDomainProperty;
			return name == null ? null : name.GetValue(element) as string;
		}

		public static bool TryGetName(ModelElement element, out string name)
		{
			name = element == null ? null : GetName(element);
			return name != null;
		}

		/// <summary>Gives the element a name made of its class name and the first number that no
		/// element embedded beside it (or of its class, where it has no parent) has yet.</summary>
		public static void SetUniqueName(ModelElement element)
		{
			DomainClassInfo domainClass = element.GetDomainClass();
			DomainPropertyInfo nameProperty = domainClass.NameDomainProperty;
			if (nameProperty == null) throw new InvalidOperationException(domainClass.Name + " has no name property.");
			SetUniqueName(element, domainClass.Name);
		}

		public static void SetUniqueName(ModelElement element, string baseName)
		{
			DomainPropertyInfo nameProperty = element.GetDomainClass().NameDomainProperty;
			ModelElement parent = FindEmbeddingElement(element);
			IEnumerable<ModelElement> siblings = parent != null
				? parent.GetDomainClass().AllDomainRolesPlayed.Where(r => r.IsEmbedding).SelectMany(r => DomainRoleInfo.GetLinkedElements(parent, r.Id))
				: element.Store.ElementDirectory.FindElements(element.GetDomainClass(), true);
			HashSet<string> used = new HashSet<string>(siblings.Where(s => s != element && HasNameProperty(s)).Select(GetName).Where(n => n != null));
			int i = 1;
			while (used.Contains(baseName + i)) i++;
			nameProperty.SetValue(element, baseName + i);
		}

		public static ModelElement FindEmbeddingElement(ModelElement element)
		{
			ElementLink link = FindEmbeddingElementLink(element);
			return link == null ? null : link.GetRolePlayer(link.GetDomainRelationship().DomainRoles.First(r => r.IsEmbedding).Id);
		}

		public static ElementLink FindEmbeddingElementLink(ModelElement element)
		{
			if (element == null) return null;
			foreach (KeyValuePair<Guid, List<ElementLink>> pair in element.RoleLinks)
			{
				DomainRoleInfo role = element.Store.DomainDataDirectory.FindDomainRole(pair.Key);
				if (role != null && role.IsEmbedded && pair.Value.Count > 0) return pair.Value[0];
			}
			return null;
		}
	}

	public partial class DomainRelationshipInfo : DomainClassInfo
	{
		internal readonly List<DomainRoleInfo> Roles = new List<DomainRoleInfo>();

		internal DomainRelationshipInfo(DomainModel model, Type type) : base(model, type)
		{
			DomainRelationshipAttribute attribute = (DomainRelationshipAttribute)Attribute.GetCustomAttribute(type, typeof(DomainRelationshipAttribute), false);
			IsEmbedding = attribute.IsEmbedding;
			AllowsDuplicates = attribute.AllowsDuplicates;
		}

		public bool IsEmbedding { get; private set; }
		public bool AllowsDuplicates { get; private set; }
		public ReadOnlyCollection<DomainRoleInfo> DomainRoles
		{
			get
			{
				if (Roles.Count == 0 && BaseDomainClass is DomainRelationshipInfo) return ((DomainRelationshipInfo)BaseDomainClass).DomainRoles;
				return Roles.OrderBy(r => r.IsSource ? 0 : 1).ToList().AsReadOnly();
			}
		}
		public DomainRoleInfo SourceDomainRole { get { return DomainRoles.First(r => r.IsSource); } }
	}

	public partial class DomainPropertyInfo : DomainObjectInfo
	{
		private readonly DomainPropertyValueHandler handler;

		internal DomainPropertyInfo(DomainClassInfo owner, DomainModel.DomainMemberInfo member)
			: base(owner.DomainModel, member.DomainPropertyId, member.PropertyName, owner.ImplementationClass.GetProperty(member.PropertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			DomainClass = owner;
			FieldInfo instance = member.HandlerType.GetField("Instance", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
			handler = instance != null
				? (DomainPropertyValueHandler)instance.GetValue(null)
				: (DomainPropertyValueHandler)Activator.CreateInstance(member.HandlerType, true);
			IsElementName = PropertyInfo != null && PropertyInfo.IsDefined(typeof(ElementNameAttribute), true);
		}

		public DomainClassInfo DomainClass { get; private set; }
		public PropertyInfo PropertyInfo { get { return (PropertyInfo)Member; } }
		public Type PropertyType { get { return handler.ValueType; } }
		public bool IsElementName { get; private set; }

		public object DefaultValue
		{
			get
			{
				DefaultValueAttribute attribute = PropertyInfo == null ? null : (DefaultValueAttribute)Attribute.GetCustomAttribute(PropertyInfo, typeof(DefaultValueAttribute));
				return attribute != null ? attribute.Value : null;
			}
		}

		public object GetValue(ModelElement element) { return handler.GetValueAsObject(element); }
		public void SetValue(ModelElement element, object value) { handler.SetValueAsObject(element, value); }
		internal void SetValueDirect(ModelElement element, object value) { handler.SetValueAsObject(element, value); }
	}

	public partial class DomainRoleInfo : DomainObjectInfo
	{
		private readonly DomainRoleAttribute attribute;

		internal DomainRoleInfo(DomainRelationshipInfo relationship, DomainModel.DomainRolePlayerInfo member)
			: base(relationship.DomainModel, member.DomainRoleId, member.PropertyName, relationship.ImplementationClass.GetProperty(member.PropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			DomainRelationship = relationship;
			attribute = (DomainRoleAttribute)Attribute.GetCustomAttribute(Member, typeof(DomainRoleAttribute));
			RolePlayerType = ((PropertyInfo)Member).PropertyType;
		}

		public DomainRelationshipInfo DomainRelationship { get; private set; }
		internal Type RolePlayerType { get; private set; }
		public DomainClassInfo RolePlayer { get { return DomainModel.Store.DomainDataDirectory.FindDomainClass(RolePlayerType); } }
		public bool IsSource { get { return attribute.Order == DomainRoleOrder.Source; } }
		public DomainRoleInfo OppositeDomainRole { get { return DomainRelationship.DomainRoles.First(r => r != this); } }
		public Multiplicity Multiplicity { get { return attribute.Multiplicity; } }
		public string PropertyName { get { return attribute.PropertyName; } }
		public bool IsPropertyGenerator { get { return attribute.IsPropertyGenerator; } }
		/// <summary>The parent's role in an embedding relationship.</summary>
		public bool IsEmbedding { get { return DomainRelationship.IsEmbedding && IsSource; } }
		/// <summary>The child's role in an embedding relationship.</summary>
		public bool IsEmbedded { get { return DomainRelationship.IsEmbedding && !IsSource; } }
		public bool PropagatesDelete { get { return attribute.PropagatesDelete || IsEmbedded; } }
		public bool PropagatesCopy { get { return attribute.PropagatesCopy || IsEmbedded; } }

		public ReadOnlyCollection<ElementLink> GetElementLinks(ModelElement rolePlayer) { return rolePlayer.LinksOf(Id).ToList().AsReadOnly(); }
		public ModelElement GetRolePlayer(ElementLink link) { return link.GetRolePlayer(Id); }
		public LinkedElementCollection<ModelElement> GetLinkedElements(ModelElement element) { return new LinkedElementCollection<ModelElement>(element, Id); }

		public static ReadOnlyCollection<T> GetElementLinks<T>(ModelElement element, Guid domainRoleId) where T : ElementLink
		{
			return element.LinksOf(domainRoleId).OfType<T>().ToList().AsReadOnly();
		}

		public static ModelElement GetLinkedElement(ModelElement element, Guid domainRoleId)
		{
			ElementLink link = element.LinksOf(domainRoleId).FirstOrDefault();
			if (link == null) return null;
			return link.GetRolePlayer(element.Store.DomainDataDirectory.GetDomainRole(domainRoleId).OppositeDomainRole.Id);
		}

		public static LinkedElementCollection<ModelElement> GetLinkedElements(ModelElement element, Guid domainRoleId)
		{
			return new LinkedElementCollection<ModelElement>(element, domainRoleId);
		}

		/// <summary>Replaces the element's links in the role with one to the new player (none when null).</summary>
		public static void SetLinkedElement(ModelElement element, Guid domainRoleId, ModelElement newRolePlayer)
		{
			DomainRoleInfo role = element.Store.DomainDataDirectory.GetDomainRole(domainRoleId);
			foreach (ElementLink link in element.LinksOf(domainRoleId).ToList())
			{
				if (newRolePlayer != null && link.GetRolePlayer(role.OppositeDomainRole.Id) == newRolePlayer) return;
				link.Delete(domainRoleId, role.OppositeDomainRole.Id);
			}
			if (newRolePlayer != null)
			{
				element.Partition.ElementFactory.CreateElementLink(role.DomainRelationship,
					new RoleAssignment(domainRoleId, element), new RoleAssignment(role.OppositeDomainRole.Id, newRolePlayer));
			}
		}

		public static ModelElement GetRolePlayer(ElementLink link, Guid domainRoleId) { return link.GetRolePlayer(domainRoleId); }

		public static void SetRolePlayer(ElementLink link, Guid domainRoleId, ModelElement newRolePlayer) { link.SetRolePlayer(domainRoleId, newRolePlayer); }
	}
}
