// Stand-in for the Visual Studio modeling SDK's element groups and prototypes (what a toolbox item carries),
// which no package registry serves; written from the project's callers. A prototype keeps the class and
// property values of each element, so it outlives the store it was taken from; merging it into a target
// element creates new elements and lets the target relate them (MergeRelate).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	public partial class ElementGroup
	{
		private readonly List<ModelElement> elements = new List<ModelElement>();
		private readonly List<ModelElement> roots = new List<ModelElement>();

		public ElementGroup(Partition partition) { Partition = partition; }
		public ElementGroup(Store store) : this(store.DefaultPartition) { }

		public Partition Partition { get; private set; }
		public IList<ModelElement> Elements { get { return elements; } }
		public IList<ModelElement> RootElements { get { return roots; } }

		public void Add(ModelElement element)
		{
			if (!elements.Contains(element)) elements.Add(element);
			if (!roots.Contains(element)) roots.Add(element);
		}

		/// <summary>Adds the element and, with embeddings, what it embeds.</summary>
		public void AddGraph(ModelElement element, bool addEmbeddings)
		{
			Add(element);
			if (!addEmbeddings) return;
			foreach (DomainRoleInfo role in element.GetDomainClass().AllDomainRolesPlayed.Where(r => r.IsEmbedding))
			{
				foreach (ModelElement child in DomainRoleInfo.GetLinkedElements(element, role.Id).ToList())
				{
					AddGraph(child, true);
					roots.Remove(child);
				}
			}
		}

		public ElementGroupPrototype CreatePrototype()
		{
			return new ElementGroupPrototype(Partition, roots.Select(r => new ProtoElement(r)).ToList());
		}
	}

	public abstract partial class ProtoElementBase
	{
		public abstract Guid DomainClassId { get; }
	}

	public partial class ProtoElement : ProtoElementBase
	{
		private readonly Guid domainClassId;
		private readonly List<KeyValuePair<Guid, object>> values = new List<KeyValuePair<Guid, object>>();

		public ProtoElement(ModelElement element)
		{
			domainClassId = element.GetDomainClass().Id;
			foreach (DomainPropertyInfo property in element.GetDomainClass().AllDomainProperties)
			{
				values.Add(new KeyValuePair<Guid, object>(property.Id, property.GetValue(element)));
			}
		}

		public override Guid DomainClassId { get { return domainClassId; } }

		internal ModelElement Create(Partition partition)
		{
			return partition.ElementFactory.CreateElement(domainClassId, values.Select(v => new PropertyAssignment(v.Key, v.Value)).ToArray());
		}
	}

	public partial class ElementGroupPrototype
	{
		private readonly List<ProtoElement> rootProtoElements;

		internal ElementGroupPrototype(Partition partition, List<ProtoElement> roots)
		{
			rootProtoElements = roots;
			SourceDomainModelIds = partition.Store.DomainModels.Select(m => m.DomainModelId).ToList();
		}

		public IList<ProtoElement> RootProtoElements { get { return rootProtoElements; } }
		public IList<Guid> SourceDomainModelIds { get; private set; }
	}

	public static class ElementOperationsExtensions
	{
		/// <summary>Whether the target accepts every root of the prototype.</summary>
		public static bool CanMerge(this ModelElement target, ElementGroupPrototype prototype)
		{
			return prototype != null && prototype.RootProtoElements.All(p => target.CallCanMerge(p, prototype));
		}

		/// <summary>Creates the prototype's elements and relates each root to the target; returns the roots.</summary>
		public static IList<ModelElement> MergeElementGroupPrototype(this ModelElement target, ElementGroupPrototype prototype)
		{
			if (!target.CanMerge(prototype)) throw new InvalidOperationException("The target cannot take these elements.");
			ElementGroup group = new ElementGroup(target.Partition);
			foreach (ProtoElement proto in prototype.RootProtoElements)
			{
				ModelElement element = proto.Create(target.Partition);
				group.Add(element);
				target.CallMergeRelate(element, group);
			}
			return group.RootElements.ToList();
		}
	}
}
