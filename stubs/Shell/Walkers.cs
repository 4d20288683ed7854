// Stand-in for the Visual Studio modeling SDK's DepthFirstElementWalker and EmbeddingVisitorFilter
// (Microsoft.VisualStudio.Modeling), which no package registry serves; written from the project's callers
// (the command set's Validate and the model explorer walk an element and what it embeds).
using System;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>Follows embedding links from parent to child only.</summary>
	public partial class EmbeddingVisitorFilter : IElementVisitorFilter
	{
		public VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
		{
			return sourceRoleInfo.IsEmbedding ? VisitorFilterResult.Yes : VisitorFilterResult.DoNotCare;
		}

		public VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
		{
			return targetDomainRole.IsEmbedded ? VisitorFilterResult.Yes : VisitorFilterResult.DoNotCare;
		}
	}

	/// <summary>Walks depth first; the visitor sees the links walked through only when includeLinks is true.</summary>
	public partial class DepthFirstElementWalker : ElementWalker
	{
		public DepthFirstElementWalker(IElementVisitor visitor, IElementVisitorFilter filter, bool includeLinks)
			: base(includeLinks ? visitor : new ElementsOnlyVisitor(visitor), filter)
		{
		}

		private sealed class ElementsOnlyVisitor : IElementVisitor
		{
			private readonly IElementVisitor inner;

			public ElementsOnlyVisitor(IElementVisitor inner) { this.inner = inner; }

			public void StartTraverse(ElementWalker walker) { inner.StartTraverse(walker); }
			public void EndTraverse(ElementWalker walker) { inner.EndTraverse(walker); }
			public bool Visit(ElementWalker walker, ModelElement element) { return element is ElementLink || inner.Visit(walker, element); }
		}
	}
}
