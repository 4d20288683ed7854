// Stand-in for the Visual Studio modeling SDK's XML serialization support (monikers and resolvers),
// which no package registry serves; written from the project's callers.
// A link read with a moniker for one role player gets a stand-in player until the serializing transaction
// commits; then each moniker is resolved by the resolver of its class's domain model (qualified names through
// the serializers) and the real element takes the stand-in's place, or the link goes with a message.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Microsoft.VisualStudio.Modeling
{
	public interface IMonikerResolver
	{
		ModelElement ResolveMoniker(Moniker moniker);
	}

	/// <summary>What a moniker names: its qualified name, the relationship it was read for and the class of the element it names.</summary>
	public sealed partial class MonikerKey
	{
		public MonikerKey(string monikerString, Guid domainRelationshipId, Guid domainClassId, Store store)
		{
			MonikerString = monikerString;
			DomainRelationshipId = domainRelationshipId;
			DomainClassId = domainClassId;
		}

		public string MonikerString { get; private set; }
		public Guid DomainRelationshipId { get; private set; }
		public Guid DomainClassId { get; private set; }

		public override string ToString() { return MonikerString; }
	}

	/// <summary>A reference read from a file, resolved to an element once the whole file is read.</summary>
	public partial class Moniker
	{
		public Moniker(MonikerKey key, Store store)
		{
			if (key == null) throw new ArgumentNullException("key");
			Key = key;
			Store = store;
		}

		public MonikerKey Key { get; private set; }
		public Store Store { get; private set; }
		public string MonikerName { get { return Key.MonikerString; } }
		public string Location { get; set; }
		public int Line { get; set; }
		public int Column { get; set; }
		/// <summary>The link whose role player the moniker names.</summary>
		public ElementLink Link { get; internal set; }

		public override string ToString() { return Key.MonikerString; }
	}

	[Serializable]
	public partial class AmbiguousMonikerException : Exception
	{
		public AmbiguousMonikerException(string moniker, ModelElement element)
			: base(string.Format(CultureInfo.CurrentCulture, "The moniker '{0}' names more than one element.", moniker))
		{
			Moniker = moniker;
			Element = element;
		}

		public string Moniker { get; private set; }
		/// <summary>The element that already had the moniker.</summary>
		[field: NonSerialized]
		public ModelElement Element { get; private set; }
	}

	/// <summary>Resolves monikers by qualified name among the store's elements of the classes that can have one.</summary>
	public class SimpleMonikerResolver : IMonikerResolver, IDisposable
	{
		public const string Delimiter = "/";

		private readonly Store store;
		private readonly Dictionary<string, ModelElement> addedElements = new Dictionary<string, ModelElement>(StringComparer.Ordinal);
		private Dictionary<string, List<ModelElement>> names;

		public SimpleMonikerResolver(Store store)
		{
			if (store == null) throw new ArgumentNullException("store");
			this.store = store;
		}

		public SerializationContext SerializationContext { get; set; }
		public bool IsDisposed { get; private set; }

		/// <summary>A moniker that starts with the delimiter names its element from the top.</summary>
		public static bool IsFullyQualified(string moniker)
		{
			return !string.IsNullOrEmpty(moniker) && moniker.StartsWith(Delimiter, StringComparison.Ordinal);
		}

		protected virtual bool CanBeMonikerized(DomainClassInfo domainClassInfo) { return true; }

		protected virtual string CalculateQualifiedName(ModelElement mel) { return mel.Id.ToString("D", CultureInfo.InvariantCulture); }

		protected virtual string UnresolvedMonikerExceptionMessage { get { return "A reference in the file could not be resolved."; } }

		protected virtual void OnUnresolvedMoniker(SerializationResult serializationResult, Moniker moniker) { }

		/// <summary>The link the moniker was read for would repeat an existing one; it is deleted.</summary>
		protected virtual void OnMonikerResolvedToDuplicateLink(SerializationResult serializationResult, Moniker moniker)
		{
			if (moniker.Link != null && !moniker.Link.IsDeleted) MonikerResolution.DeleteLinkOnly(moniker.Link);
		}

		protected virtual void OnAmbiguousMoniker(SerializationContext context, string moniker, ModelElement element1, ModelElement element2)
		{
			throw new AmbiguousMonikerException(moniker, element2);
		}

		/// <summary>Records the element's moniker; one that another element already has is ambiguous.</summary>
		public void ProcessAddedElement(ModelElement element)
		{
			if (IsDisposed || element == null || !CanBeMonikerized(element.GetDomainClass())) return;
			string name = CalculateQualifiedName(element);
			if (string.IsNullOrEmpty(name)) return;
			ModelElement existing;
			if (addedElements.TryGetValue(name, out existing) && existing != element)
			{
				OnAmbiguousMoniker(SerializationContext, name, element, existing);
				return;
			}
			addedElements[name] = element;
		}

		public virtual ModelElement ResolveMoniker(Moniker moniker)
		{
			if (IsDisposed || moniker == null) return null;
			if (names == null) names = IndexElements();
			List<ModelElement> candidates;
			if (!names.TryGetValue(moniker.Key.MonikerString, out candidates)) return null;
			DomainClassInfo target = store.DomainDataDirectory.FindDomainClass(moniker.Key.DomainClassId);
			List<ModelElement> matches = candidates.Where(e => target == null || e.GetDomainClass().IsDerivedFrom(target)).ToList();
			if (matches.Count == 0) return null;
			if (matches.Count > 1)
			{
				try
				{
					OnAmbiguousMoniker(SerializationContext, moniker.Key.MonikerString, matches[1], matches[0]);
				}
				catch (AmbiguousMonikerException)
				{
					// reported; the first element wins
				}
			}
			return matches[0];
		}

		private Dictionary<string, List<ModelElement>> IndexElements()
		{
			Dictionary<string, List<ModelElement>> index = new Dictionary<string, List<ModelElement>>(StringComparer.Ordinal);
			foreach (ModelElement element in store.ElementDirectory.AllElements)
			{
				if (element.IsDeleted || !CanBeMonikerized(element.GetDomainClass())) continue;
				string name = CalculateQualifiedName(element);
				if (string.IsNullOrEmpty(name)) continue;
				List<ModelElement> list;
				if (!index.TryGetValue(name, out list)) index[name] = list = new List<ModelElement>();
				list.Add(element);
			}
			return index;
		}

		/// <summary>Forgets the names indexed for an earlier batch; the store has changed since.</summary>
		internal void ResetIndex() { names = null; }

		internal void ReportUnresolved(Moniker moniker)
		{
			if (SerializationContext == null) throw new SerializationException(UnresolvedMonikerExceptionMessage + " (" + moniker + ")");
			OnUnresolvedMoniker(SerializationContext.Result, moniker);
		}

		internal void ReportDuplicateLink(Moniker moniker)
		{
			OnMonikerResolvedToDuplicateLink(SerializationContext != null ? SerializationContext.Result : null, moniker);
		}

		public void Dispose()
		{
			IsDisposed = true;
			addedElements.Clear();
			names = null;
			SerializationContext = null;
		}
	}

	/// <summary>Takes a role player's place in a link until its moniker is resolved; it is not in the store.</summary>
	internal sealed class UnresolvedRolePlayer : ModelElement
	{
		private static readonly FieldInfo RoleLinksField = typeof(ModelElement).GetField("RoleLinks", BindingFlags.Instance | BindingFlags.NonPublic);

		private UnresolvedRolePlayer() : base(null) { }

		/// <summary>Made without running ModelElement's constructor, which would enter it in the store.</summary>
		internal static UnresolvedRolePlayer Create()
		{
			UnresolvedRolePlayer player = (UnresolvedRolePlayer)FormatterServices.GetUninitializedObject(typeof(UnresolvedRolePlayer));
			RoleLinksField.SetValue(player, new Dictionary<Guid, List<ElementLink>>());
			return player;
		}

		public override string ToString() { return "(unresolved)"; }
	}

	internal sealed class PendingMoniker
	{
		internal Moniker Moniker;
		internal ElementLink Link;
		internal UnresolvedRolePlayer Placeholder;
		internal Guid DomainRoleId;

		internal ElementLink FindLink()
		{
			if (Link != null) return Link;
			if (Placeholder == null) return null;
			List<ElementLink> links;
			return Placeholder.RoleLinks.TryGetValue(DomainRoleId, out links) ? links.FirstOrDefault() : null;
		}
	}

	internal static class MonikerResolution
	{
		internal static void DeleteLinkOnly(ElementLink link)
		{
			link.Delete(link.GetDomainRelationship().DomainRoles.Select(r => r.Id).ToArray());
		}
	}

	public partial class Store
	{
		internal readonly List<PendingMoniker> PendingMonikers = new List<PendingMoniker>();
		/// <summary>Work a serializer leaves for after the monikers read with it are resolved.</summary>
		internal readonly List<Action> AfterMonikerResolution = new List<Action>();

		public void AddMonikerResolver(Guid domainModelId, IMonikerResolver resolver) { AddMonikerResolver(domainModelId.ToString("D", CultureInfo.InvariantCulture), resolver); }
		public void RemoveMonikerResolver(Guid domainModelId) { RemoveMonikerResolver(domainModelId.ToString("D", CultureInfo.InvariantCulture)); }
		public IMonikerResolver FindMonikerResolver(Guid domainModelId) { return FindMonikerResolver(domainModelId.ToString("D", CultureInfo.InvariantCulture)); }

		/// <summary>Resolves the monikers read since the last resolution and puts the elements into their links.</summary>
		internal void ResolvePendingMonikers()
		{
			if (PendingMonikers.Count == 0) return;
			List<PendingMoniker> pending = PendingMonikers.ToList();
			PendingMonikers.Clear();
			foreach (SimpleMonikerResolver resolver in monikerResolvers.Values.OfType<SimpleMonikerResolver>()) resolver.ResetIndex();
			SimpleMonikerResolver fallback = null;
			foreach (PendingMoniker item in pending)
			{
				ElementLink link = item.FindLink();
				if (link == null || link.IsDeleted) continue;
				Moniker moniker = item.Moniker;
				moniker.Link = link;
				DomainClassInfo target = DomainDataDirectory.FindDomainClass(moniker.Key.DomainClassId);
				IMonikerResolver resolver = target != null ? FindMonikerResolver(target.DomainModel.DomainModelId) : null;
				if (resolver == null) resolver = fallback ?? (fallback = new SimpleMonikerResolver(this));
				ModelElement element = resolver.ResolveMoniker(moniker);
				SimpleMonikerResolver simple = resolver as SimpleMonikerResolver;
				if (element == null)
				{
					MonikerResolution.DeleteLinkOnly(link);
					if (simple != null) simple.ReportUnresolved(moniker);
					continue;
				}
				DomainRoleInfo role = DomainDataDirectory.GetDomainRole(item.DomainRoleId);
				Guid oppositeId = role.OppositeDomainRole.Id;
				ModelElement other = link.GetRolePlayer(oppositeId);
				bool duplicate = !link.GetDomainRelationship().AllowsDuplicates
					&& element.LinksOf(item.DomainRoleId).Any(l => l != link && l.GetType() == link.GetType() && l.GetRolePlayer(oppositeId) == other);
				if (duplicate)
				{
					if (simple != null) simple.ReportDuplicateLink(moniker);
					else MonikerResolution.DeleteLinkOnly(link);
					continue;
				}
				link.SetRolePlayer(item.DomainRoleId, element);
			}
			if (fallback != null) fallback.Dispose();
		}
	}

	public partial class Transaction
	{
		/// <summary>Called by Commit before the transaction closes: a serializing transaction resolves the monikers read in it.</summary>
		internal void OnCommitting()
		{
			if (!IsSerializing) return;
			Store.ResolvePendingMonikers();
			List<Action> after = Store.AfterMonikerResolution.ToList();
			Store.AfterMonikerResolution.Clear();
			foreach (Action action in after) action();
		}
	}

	public sealed partial class RoleAssignment
	{
		/// <summary>A role player given by a moniker, resolved when the serializing transaction commits.</summary>
		public RoleAssignment(Guid domainRoleId, Moniker rolePlayerMoniker)
			: this(domainRoleId, UnresolvedRolePlayer.Create())
		{
			if (rolePlayerMoniker == null) throw new ArgumentNullException("rolePlayerMoniker");
			rolePlayerMoniker.Store.PendingMonikers.Add(new PendingMoniker { Moniker = rolePlayerMoniker, Placeholder = (UnresolvedRolePlayer)RolePlayer, DomainRoleId = domainRoleId });
		}

		/// <summary>A role whose player is set later (by SetRolePlayer or SetRolePlayerMoniker).</summary>
		public static RoleAssignment CreatePlaceholderRoleAssignment(Guid domainRoleId)
		{
			return new RoleAssignment(domainRoleId, UnresolvedRolePlayer.Create());
		}
	}

	public partial class DomainRoleInfo
	{
		/// <summary>Makes the element the moniker names the link's player in the role, once the moniker is resolved.</summary>
		public static void SetRolePlayerMoniker(ElementLink link, Guid domainRoleId, Moniker moniker)
		{
			if (link == null) throw new ArgumentNullException("link");
			if (moniker == null) throw new ArgumentNullException("moniker");
			moniker.Link = link;
			link.Store.PendingMonikers.Add(new PendingMoniker { Moniker = moniker, Link = link, DomainRoleId = domainRoleId });
		}
	}
}
