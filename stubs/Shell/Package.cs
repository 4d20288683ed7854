// Stand-in for the Visual Studio SDK's managed package framework (Microsoft.VisualStudio.Shell: Package, its
// registration attributes, VSConstants, ErrorHandler), which no package registry serves in a form that runs
// under Mono; written from the project's callers. A host sites the package with its services and reads back
// what Initialize registered: editor factories, tool windows, toolbox items and menu commands.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio
{
	public static partial class VSConstants
	{
		public const int S_OK = 0;
		public const uint VSITEMID_NIL = 0xFFFFFFFF;
	}

	public static partial class ErrorHandler
	{
		public static bool Failed(int hr) { return hr < 0; }

		public static int ThrowOnFailure(int hr)
		{
			if (Failed(hr)) Marshal.ThrowExceptionForHR(hr);
			return hr;
		}
	}
}

namespace Microsoft.VisualStudio.Shell
{
	public enum RegistrationMethod { Default, CodeBase, Assembly }

	[Flags]
	public enum RelatedFileType { None = 0, FileName = 1 }

	public enum VsDockStyle { none, MDI, Float, Linked, Tabbed, AlwaysFloat }

	public enum ToolWindowOrientation { none, Top, Left, Right, Bottom }

	public enum TaskErrorCategory { Error, Warning, Message }

	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public sealed partial class DefaultRegistryRootAttribute : Attribute
	{
		public DefaultRegistryRootAttribute(string root) { Root = root; }
		public string Root { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public sealed partial class PackageRegistrationAttribute : Attribute
	{
		public RegistrationMethod RegisterUsing { get; set; }
		public bool UseManagedResourcesOnly { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed partial class ProvideMenuResourceAttribute : Attribute
	{
		public ProvideMenuResourceAttribute(string resourceId, int version) { ResourceId = resourceId; Version = version; }
		public string ResourceId { get; private set; }
		public int Version { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public sealed partial class ProvideToolboxItemsAttribute : Attribute
	{
		public ProvideToolboxItemsAttribute(int version) { Version = version; }
		public int Version { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed partial class ProvideEditorFactoryAttribute : Attribute
	{
		/// <summary>
		/// Like the other Provide attributes in this file, it only keeps its arguments for the host
		/// to read back; the SDK's registration attributes also write the package's registry
		/// entries when the package is registered.
		/// </summary>
		public ProvideEditorFactoryAttribute(Type factoryType, short nameResourceId) { FactoryType = factoryType; NameResourceId = nameResourceId; }
		public Type FactoryType { get; private set; }
		public short NameResourceId { get; private set; }
		public __VSEDITORTRUSTLEVEL TrustLevel { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed partial class ProvideEditorExtensionAttribute : Attribute
	{
		public ProvideEditorExtensionAttribute(Type factoryType, string extension, int priority) { FactoryType = factoryType; Extension = extension; Priority = priority; }
		public Type FactoryType { get; private set; }
		public string Extension { get; private set; }
		public int Priority { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed partial class ProvideEditorLogicalViewAttribute : Attribute
	{
		public ProvideEditorLogicalViewAttribute(Type factoryType, string logicalView) { FactoryType = factoryType; LogicalView = logicalView; }
		public Type FactoryType { get; private set; }
		public string LogicalView { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed partial class ProvideRelatedFileAttribute : Attribute
	{
		public ProvideRelatedFileAttribute(string primaryFileExtension, string relatedFileExtension) { PrimaryFileExtension = primaryFileExtension; RelatedFileExtension = relatedFileExtension; }
		public string PrimaryFileExtension { get; private set; }
		public string RelatedFileExtension { get; private set; }
		public string ProjectSystem { get; set; }
		public RelatedFileType FileOptions { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed partial class ProvideToolWindowAttribute : Attribute
	{
		public ProvideToolWindowAttribute(Type toolType) { ToolType = toolType; }
		public Type ToolType { get; private set; }
		public bool MultiInstances { get; set; }
		public VsDockStyle Style { get; set; }
		public ToolWindowOrientation Orientation { get; set; }
		public string Window { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed partial class ProvideToolWindowVisibilityAttribute : Attribute
	{
		public ProvideToolWindowVisibilityAttribute(Type toolWindow, string commandUIGuid) { ToolWindow = toolWindow; CommandUIGuid = new Guid(commandUIGuid); }
		public Type ToolWindow { get; private set; }
		public Guid CommandUIGuid { get; private set; }
	}

	/// <summary>The package: a host calls SetSite with its services, which runs Initialize; the package
	/// answers for itself (typeof(Package)), then its own services, then the site's.</summary>
	public abstract partial class Package : IServiceProvider, IDisposable
	{
		private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
		private readonly List<ModelingEditorFactory> editorFactories = new List<ModelingEditorFactory>();
		private IServiceProvider site;

		/// <summary>Sites the package; services the site lacks (menu commands, selection monitor, error list,
		/// help context, toolbox) are supplied by the package, and Initialize runs.</summary>
		public void SetSite(IServiceProvider serviceProvider)
		{
			site = serviceProvider;
			AddDefaultService(typeof(IMenuCommandService), new OleMenuCommandService(this));
			AddDefaultService(typeof(IMonitorSelectionService), new MonitorSelectionService());
			AddDefaultService(typeof(ErrorList), new ErrorList());
			AddDefaultService(typeof(IHelpService), new HelpContextService());
			AddDefaultService(typeof(System.Drawing.Design.IToolboxService), new ToolboxService());
			Initialize();
		}

		private void AddDefaultService(Type serviceType, object service)
		{
			if (site == null || site.GetService(serviceType) == null) services[serviceType] = service;
		}

		protected virtual void Initialize() { }

		protected void RegisterEditorFactory(ModelingEditorFactory factory)
		{
			// The factory is only added to this package's list, where FindEditorFactory looks for
			// it; the SDK's method registers the factory with the shell's editor registry.
			if (factory == null) throw new ArgumentNullException("factory");
			editorFactories.Add(factory);
		}

		/// <summary>The registered factory that the package's ProvideEditorExtension attributes name, with the
		/// highest priority, for the file's extension (null when none).</summary>
		public ModelingEditorFactory FindEditorFactory(string fileName)
		{
			string extension = Path.GetExtension(fileName);
			return GetType().GetCustomAttributes(typeof(ProvideEditorExtensionAttribute), true).Cast<ProvideEditorExtensionAttribute>()
				.Where(a => string.Equals(a.Extension, extension, StringComparison.OrdinalIgnoreCase))
				.OrderByDescending(a => a.Priority)
				.Select(a => editorFactories.FirstOrDefault(f => f.GetType() == a.FactoryType))
				.FirstOrDefault(f => f != null);
		}

		public object GetService(Type serviceType)
		{
			if (typeof(Package).IsAssignableFrom(serviceType) && serviceType.IsInstanceOfType(this)) return this;
			object service;
			if (services.TryGetValue(serviceType, out service)) return service;
			return site != null ? site.GetService(serviceType) : null;
		}

		public void AddService(Type serviceType, object serviceInstance) { services[serviceType] = serviceInstance; }

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			foreach (IDisposable service in services.Values.OfType<IDisposable>()) service.Dispose();
			services.Clear();
		}
	}
}
