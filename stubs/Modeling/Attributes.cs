// Stand-in for the attributes and enums of the Visual Studio modeling SDK (Microsoft.VisualStudio.Modeling),
// which no package registry serves; written from the project's callers.
using System;

namespace Microsoft.VisualStudio.Modeling
{
	[AttributeUsage(AttributeTargets.All)]
	public sealed partial class DomainObjectIdAttribute : Attribute
	{
		public DomainObjectIdAttribute(string id) { Id = new Guid(id); }
		public Guid Id { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed partial class DomainRelationshipAttribute : Attribute
	{
		public bool IsEmbedding { get; set; }
		public bool AllowsDuplicates { get; set; }
	}

	public enum DomainRoleOrder { Source, Target }

	public enum Multiplicity { ZeroOne, One, ZeroMany, OneMany }

	[AttributeUsage(AttributeTargets.Property)]
	public sealed partial class DomainRoleAttribute : Attribute
	{
		public DomainRoleAttribute(DomainRoleOrder order) { Order = order; Multiplicity = Multiplicity.ZeroMany; IsPropertyGenerator = true; }
		public DomainRoleOrder Order { get; private set; }
		public Multiplicity Multiplicity { get; set; }
		public string PropertyName { get; set; }
		public string PropertyDisplayNameKey { get; set; }
		public bool PropagatesDelete { get; set; }
		public bool PropagatesCopy { get; set; }
		public bool IsPropertyGenerator { get; set; }
		public string Category { get; set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed partial class ElementNameAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed partial class DependsOnDomainModelAttribute : Attribute
	{
		public DependsOnDomainModelAttribute(Type extendedDomainModelType) { ExtendedDomainModelType = extendedDomainModelType; }
		public Type ExtendedDomainModelType { get; private set; }
	}

	public enum TimeToFire { Inline, LocalCommit, TopLevelCommit }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class RuleOnAttribute : Attribute
	{
		public RuleOnAttribute(Type typeRuleOn) { TypeRuleOn = typeRuleOn; FireTime = TimeToFire.TopLevelCommit; }
		public Type TypeRuleOn { get; private set; }
		public TimeToFire FireTime { get; set; }
		public int Priority { get; set; }
		public bool InitiallyDisabled { get; set; }
	}

	public enum ClosureType { CopyClosure, DeleteClosure }

	public enum VisitorFilterResult { DoNotCare, Yes, Never }
}

namespace Microsoft.VisualStudio.Modeling.Design
{
	using System.Resources;

	/// <summary>Names a display name kept in a resource of the domain model's assembly.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed partial class DisplayNameResourceAttribute : System.ComponentModel.DisplayNameAttribute
	{
		public DisplayNameResourceAttribute() { }
		public DisplayNameResourceAttribute(string displayNameKey, Type type, string resourceName) { DisplayNameKey = displayNameKey; Type = type; ResourceName = resourceName; }
		public string DisplayNameKey { get; set; }
		public Type Type { get; set; }
		public string ResourceName { get; set; }
		public override string DisplayName { get { return ResourceText.Get(Type, ResourceName, DisplayNameKey); } }
	}

	/// <summary>Names a description kept in a resource of the domain model's assembly.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed partial class DescriptionResourceAttribute : System.ComponentModel.DescriptionAttribute
	{
		public DescriptionResourceAttribute() { }
		public DescriptionResourceAttribute(string descriptionKey, Type type, string resourceName) { DescriptionKey = descriptionKey; Type = type; ResourceName = resourceName; }
		public string DescriptionKey { get; set; }
		public Type Type { get; set; }
		public string ResourceName { get; set; }
		public override string Description { get { return ResourceText.Get(Type, ResourceName, DescriptionKey); } }
	}

	internal static class ResourceText
	{
		internal static string Get(Type type, string resourceName, string key)
		{
			if (type == null || resourceName == null || key == null) return key;
			try
			{
				string text = new ResourceManager(resourceName, type.Assembly).GetString(key);
				return text ?? key;
			}
			catch (MissingManifestResourceException)
			{
				return key;
			}
		}
	}
}
