// Stand-in for the Visual Studio modeling SDK's package, editor factory and toolbox support (ModelingPackage,
// ModelingEditorFactory, RegisterAsDslToolsEditorAttribute in Microsoft.VisualStudio.Modeling.Shell), which no
// package registry serves; written from the project's callers. The package keeps its tool windows and
// toolbox items; the editor factory opens a file as a doc data with its view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Modeling.Shell
{
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public sealed partial class RegisterAsDslToolsEditorAttribute : Attribute
	{
	}

	public abstract partial class ModelingPackage : Package
	{
		private readonly List<Type> toolWindowTypes = new List<Type>();
		private readonly Dictionary<Type, ToolWindow> toolWindows = new Dictionary<Type, ToolWindow>();
		private IList<ModelingToolboxItem> toolboxItems = new List<ModelingToolboxItem>();

		/// <summary>Raised when a tool window asks to be shown (sender: the tool window).</summary>
		public event EventHandler ToolWindowShown;

		public IList<ModelingToolboxItem> ToolboxItems { get { return toolboxItems; } }
		public IEnumerable<ToolWindow> ToolWindows { get { return toolWindows.Values; } }

		/// <summary>False when the shell runs from the command line (no toolbox then).</summary>
		protected bool DesignTimeRunMode
		{
			get
			{
				IVsShell shell = GetService(typeof(SVsShell)) as IVsShell;
				object commandLine;
				return shell == null || shell.GetProperty((int)__VSSPROPID.VSSPROPID_IsInCommandLineMode, out commandLine) != VSConstants.S_OK || !(commandLine is bool && (bool)commandLine);
			}
		}

		protected void AddToolWindow(Type toolWindowType)
		{
			if (!toolWindowTypes.Contains(toolWindowType)) toolWindowTypes.Add(toolWindowType);
		}

		/// <summary>The tool window of a type added with AddToolWindow, made (with this package as its service
		/// provider) on first asking when create is true.</summary>
		public ToolWindow GetToolWindow(Type toolWindowType, bool create)
		{
			ToolWindow window;
			if (toolWindows.TryGetValue(toolWindowType, out window) || !create || !toolWindowTypes.Contains(toolWindowType)) return window;
			window = (ToolWindow)Activator.CreateInstance(toolWindowType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
			toolWindows[toolWindowType] = window;
			return window;
		}

		internal void OnToolWindowShown(ToolWindow window)
		{
			if (ToolWindowShown != null) ToolWindowShown(window, EventArgs.Empty);
		}

		/// <summary>Makes the toolbox items anew and puts them, by tab, in the shell's toolbox.</summary>
		protected internal void SetupDynamicToolbox()
		{
			IToolboxService toolbox = GetService(typeof(IToolboxService)) as IToolboxService;
			if (toolbox != null)
			{
				foreach (ModelingToolboxItem item in toolboxItems) toolbox.RemoveToolboxItem(item, item.TabName);
			}
			toolboxItems = CreateToolboxItems() ?? new List<ModelingToolboxItem>();
			if (toolbox != null)
			{
				foreach (ModelingToolboxItem item in toolboxItems.OrderBy(i => i.Position)) toolbox.AddToolboxItem(item, item.TabName);
			}
		}

		protected virtual IList<ModelingToolboxItem> CreateToolboxItems()
		{
			return new List<ModelingToolboxItem>();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (ToolWindow window in toolWindows.Values) window.Dispose();
				toolWindows.Clear();
			}
			base.Dispose(disposing);
		}
	}

	public abstract partial class ModelingEditorFactory
	{
		protected ModelingEditorFactory(IServiceProvider serviceProvider)
		{
			ServiceProvider = serviceProvider;
		}

		protected IServiceProvider ServiceProvider { get; private set; }
		public Guid EditorFactoryId { get { return GetType().GUID; } }

		protected abstract ModelingDocData CreateDocData(string fileName, IVsHierarchy hierarchy, uint itemId);
		protected abstract ModelingDocView CreateDocView(ModelingDocData docData, string physicalView, out string editorCaption);

		/// <summary>Opens the file: makes the doc data (unless an open one is given) and its view, loads the
		/// file, and makes the view the active window. A file that fails to load throws; the doc data keeps its
		/// messages in the error list.</summary>
		public ModelingDocView CreateEditorInstance(string fileName, IVsHierarchy hierarchy, uint itemId, ModelingDocData existingDocData, string physicalView, out string editorCaption)
		{
			ModelingDocData docData = existingDocData ?? CreateDocData(fileName, hierarchy, itemId);
			if (existingDocData == null)
			{
				docData.Hierarchy = hierarchy;
				docData.ItemId = itemId;
			}
			ModelingDocView view = CreateDocView(docData, physicalView, out editorCaption);
			try
			{
				if (!docData.IsLoaded) docData.LoadDocData(fileName);
				else if (!view.CallLoadView()) throw new InvalidOperationException("The view has nothing to show for " + fileName + ".");
			}
			catch
			{
				view.Dispose();
				throw;
			}
			view.Activate();
			return view;
		}
	}

	/// <summary>The shell's toolbox: items by category (tab) and the item selected for the next placement.</summary>
	public partial class ToolboxService : IToolboxService
	{
		private readonly List<KeyValuePair<string, ToolboxItem>> items = new List<KeyValuePair<string, ToolboxItem>>();
		private ToolboxItem selected;

		public event EventHandler SelectedItemChanged;

		public CategoryNameCollection CategoryNames { get { return new CategoryNameCollection(items.Select(i => i.Key).Distinct().ToArray()); } }
		public string SelectedCategory { get; set; }

		public void AddToolboxItem(ToolboxItem toolboxItem) { AddToolboxItem(toolboxItem, SelectedCategory ?? string.Empty); }
		public void AddToolboxItem(ToolboxItem toolboxItem, string category) { items.Add(new KeyValuePair<string, ToolboxItem>(category, toolboxItem)); }
		public void AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host) { AddToolboxItem(toolboxItem); }
		public void AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host) { AddToolboxItem(toolboxItem, category); }

		public void RemoveToolboxItem(ToolboxItem toolboxItem)
		{
			items.RemoveAll(i => i.Value == toolboxItem);
			if (selected == toolboxItem) SetSelectedToolboxItem(null);
		}

		public void RemoveToolboxItem(ToolboxItem toolboxItem, string category)
		{
			items.RemoveAll(i => i.Value == toolboxItem && i.Key == category);
			if (selected == toolboxItem && !items.Any(i => i.Value == toolboxItem)) SetSelectedToolboxItem(null);
		}

		public ToolboxItemCollection GetToolboxItems() { return new ToolboxItemCollection(items.Select(i => i.Value).Distinct().ToArray()); }
		public ToolboxItemCollection GetToolboxItems(IDesignerHost host) { return GetToolboxItems(); }
		public ToolboxItemCollection GetToolboxItems(string category) { return new ToolboxItemCollection(items.Where(i => i.Key == category).Select(i => i.Value).ToArray()); }
		public ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host) { return GetToolboxItems(category); }

		public ToolboxItem GetSelectedToolboxItem() { return selected; }
		public ToolboxItem GetSelectedToolboxItem(IDesignerHost host) { return selected; }

		public void SetSelectedToolboxItem(ToolboxItem toolboxItem)
		{
			if (selected == toolboxItem) return;
			selected = toolboxItem;
			if (SelectedItemChanged != null) SelectedItemChanged(this, EventArgs.Empty);
		}

		/// <summary>The selected item has been placed: the toolbox goes back to the pointer.</summary>
		public void SelectedToolboxItemUsed() { SetSelectedToolboxItem(null); }

		public bool IsToolboxItem(object serializedObject) { return serializedObject is ToolboxItem; }
		public bool IsToolboxItem(object serializedObject, IDesignerHost host) { return IsToolboxItem(serializedObject); }
		public bool IsSupported(object serializedObject, IDesignerHost host) { return IsToolboxItem(serializedObject); }

		public bool IsSupported(object serializedObject, ICollection filterAttributes)
		{
			ToolboxItem item = serializedObject as ToolboxItem;
			if (item == null) return false;
			return item.Filter.OfType<ToolboxItemFilterAttribute>().Where(f => f.FilterType == ToolboxItemFilterType.Require)
				.All(f => filterAttributes.OfType<ToolboxItemFilterAttribute>().Any(a => a.FilterString == f.FilterString));
		}

		public ToolboxItem DeserializeToolboxItem(object serializedObject) { return serializedObject as ToolboxItem; }
		public ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host) { return DeserializeToolboxItem(serializedObject); }
		public object SerializeToolboxItem(ToolboxItem toolboxItem) { return toolboxItem; }
		public void Refresh() { }
		public bool SetCursor() { return false; }
		public void AddCreator(ToolboxItemCreatorCallback creator, string format) { throw new NotSupportedException(); }
		public void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host) { throw new NotSupportedException(); }
		public void RemoveCreator(string format) { throw new NotSupportedException(); }
		public void RemoveCreator(string format, IDesignerHost host) { throw new NotSupportedException(); }
	}
}
