// Stand-in for the Visual Studio modeling SDK's tool windows and model explorer (ToolWindow,
// ModelExplorerToolWindow, ModelExplorerTreeContainer, ExplorerElementVisitor in
// Microsoft.VisualStudio.Modeling.Shell), which no package registry serves; written from the project's
// callers. The explorer shows the active document's store as a WinForms tree: each root element, and under
// each element one node per embedding role holding the elements it embeds; it is rebuilt after each change.
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;

namespace Microsoft.VisualStudio.Modeling.Shell
{
	public abstract partial class ToolWindow : IServiceProvider, IDisposable
	{
		private readonly IServiceProvider serviceProvider;

		protected ToolWindow(IServiceProvider serviceProvider)
		{
			this.serviceProvider = serviceProvider;
		}

		public abstract string WindowTitle { get; }
		protected virtual int BitmapResource { get { return 0; } }
		protected virtual int BitmapIndex { get { return 0; } }

		/// <summary>The tool window's content, for the host to show.</summary>
		public abstract Control Window { get; }
		public bool IsVisible { get; private set; }

		/// <summary>Asks the host (the package's ToolWindowShown) to show this window.</summary>
		public void Show()
		{
			// Show here only marks the window visible and raises the package's ToolWindowShown,
			// leaving the showing to the host; the SDK's tool window shows its window frame in the
			// shell.
			IsVisible = true;
			ModelingPackage package = GetService(typeof(Package)) as ModelingPackage;
			if (package != null) package.OnToolWindowShown(this);
		}

		public object GetService(Type serviceType)
		{
			return serviceProvider != null ? serviceProvider.GetService(serviceType) : null;
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing) { }
	}

	/// <summary>Shows the model of the active document; its selection is the selected tree node's element.</summary>
	public abstract partial class ModelExplorerToolWindow : ToolWindow, ISelectionService
	{
		private ModelExplorerTreeContainer treeContainer;
		private readonly IMonitorSelectionService monitor;

		protected ModelExplorerToolWindow(IServiceProvider serviceProvider) : base(serviceProvider)
		{
			monitor = GetService(typeof(IMonitorSelectionService)) as IMonitorSelectionService;
			if (monitor != null) monitor.DocumentWindowChanged += OnDocumentWindowChanged;
		}

		protected abstract ModelExplorerTreeContainer CreateTreeContainer();

		public ModelExplorerTreeContainer TreeContainer
		{
			get
			{
				if (treeContainer == null)
				{
					treeContainer = CreateTreeContainer();
					treeContainer.Dock = DockStyle.Fill;
					treeContainer.Enter += (sender, e) => Activate();
					treeContainer.Tree.MouseDown += (sender, e) => Activate();
					treeContainer.SelectionChanged += OnTreeSelectionChanged;
					OnDocumentWindowChanged(this, EventArgs.Empty);
				}
				return treeContainer;
			}
		}

		public override Control Window { get { return TreeContainer; } }

		private void OnDocumentWindowChanged(object sender, EventArgs e)
		{
			if (treeContainer == null) return;
			ModelingDocData docData = monitor != null ? monitor.CurrentDocument as ModelingDocData : null;
			treeContainer.Store = docData != null ? docData.Store : null;
		}

		private void Activate()
		{
			MonitorSelectionService service = monitor as MonitorSelectionService;
			if (service != null) service.Activate(this);
		}

		private void OnTreeSelectionChanged(object sender, EventArgs e)
		{
			OnSelectionChanged(EventArgs.Empty);
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
		}

		protected IHelpService SelectionHelpService { get { return GetService(typeof(IHelpService)) as IHelpService; } }

		/// <summary>Clears the help context; derived windows add the keywords of the new selection.</summary>
		protected virtual void OnSelectionChanged(EventArgs e)
		{
			IHelpService help = SelectionHelpService;
			if (help != null) help.ClearContextAttributes();
		}

		#region ISelectionService
		public event EventHandler SelectionChanging;
		public event EventHandler SelectionChanged;

		public object PrimarySelection { get { return treeContainer != null ? treeContainer.SelectedElement : null; } }
		public int SelectionCount { get { return PrimarySelection != null ? 1 : 0; } }
		public bool GetComponentSelected(object component) { return component != null && component == PrimarySelection; }
		public ICollection GetSelectedComponents() { return PrimarySelection != null ? new[] { PrimarySelection } : new object[0]; }
		public void SetSelectedComponents(ICollection components) { SetSelectedComponents(components, SelectionTypes.Replace); }

		public void SetSelectedComponents(ICollection components, SelectionTypes selectionType)
		{
			if (SelectionChanging != null) SelectionChanging(this, EventArgs.Empty);
			TreeContainer.Select(components == null ? null : components.OfType<ModelElement>().FirstOrDefault());
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (monitor != null) monitor.DocumentWindowChanged -= OnDocumentWindowChanged;
				if (treeContainer != null) treeContainer.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	public abstract partial class ModelExplorerTreeContainer : UserControl
	{
		private readonly TreeView tree;
		private Store store;

		protected ModelExplorerTreeContainer(IServiceProvider serviceProvider)
		{
			ServiceProvider = serviceProvider;
			tree = new TreeView();
			tree.Dock = DockStyle.Fill;
			tree.HideSelection = false;
			tree.AfterSelect += (sender, e) => OnSelectionChanged();
			tree.MouseUp += OnTreeMouseUp;
			Controls.Add(tree);
		}

		protected IServiceProvider ServiceProvider { get; private set; }
		public TreeView Tree { get { return tree; } }
		public event EventHandler SelectionChanged;

		protected virtual CommandID ContextMenuCommandId { get { return null; } }
		protected abstract Guid RootElementDomainClassId { get; }

		protected virtual IElementVisitor CreateElementVisitor()
		{
			return new ExplorerElementVisitor(this);
		}

		protected virtual IList FindRootElements(Store store)
		{
			return store.ElementDirectory.FindElements(RootElementDomainClassId);
		}

		/// <summary>The store shown; the tree is rebuilt now and after each transaction on it.</summary>
		public Store Store
		{
			get { return store; }
			set
			{
				if (store == value) return;
				if (store != null)
				{
					store.TransactionManager.TransactionCommitted -= OnStoreChanged;
					store.TransactionManager.TransactionRolledBack -= OnStoreChanged;
				}
				store = value;
				if (store != null)
				{
					store.TransactionManager.TransactionCommitted += OnStoreChanged;
					store.TransactionManager.TransactionRolledBack += OnStoreChanged;
				}
				RefreshTree();
			}
		}

		public ModelElement SelectedElement { get { return tree.SelectedNode != null ? tree.SelectedNode.Tag as ModelElement : null; } }

		private void OnStoreChanged(object sender, TransactionCommitEventArgs e)
		{
			RefreshTree();
		}

		public void RefreshTree()
		{
			ModelElement selected = SelectedElement;
			tree.BeginUpdate();
			try
			{
				tree.Nodes.Clear();
				if (store != null && !store.Disposed)
				{
					DepthFirstElementWalker walker = new DepthFirstElementWalker(CreateElementVisitor(), new EmbeddingVisitorFilter(), false);
					foreach (ModelElement root in FindRootElements(store)) walker.DoTraverse(root);
					tree.ExpandAll();
				}
			}
			finally
			{
				tree.EndUpdate();
			}
			TreeNode node = selected != null && !selected.IsDeleted ? FindNode(selected) : null;
			tree.SelectedNode = node;
			if (node == null && selected != null) OnSelectionChanged();
		}

		public TreeNode FindNode(ModelElement element)
		{
			return tree.Nodes.Find(element.Id.ToString(), true).FirstOrDefault();
		}

		public void Select(ModelElement element)
		{
			tree.SelectedNode = element != null ? FindNode(element) : null;
		}

		/// <summary>The text of an element's node: its name, or its class's display name.</summary>
		public virtual string GetNodeText(ModelElement element)
		{
			string name = DomainClassInfo.GetName(element);
			return string.IsNullOrEmpty(name) ? element.GetDomainClass().DisplayName : name;
		}

		private void OnSelectionChanged()
		{
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
		}

		private void OnTreeMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right) return;
			TreeNode node = tree.GetNodeAt(e.Location);
			if (node != null) tree.SelectedNode = node;
			IMenuCommandService menuService = ServiceProvider.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
			if (menuService != null) menuService.ShowContextMenu(ContextMenuCommandId, Control.MousePosition.X, Control.MousePosition.Y);
		}
	}

	/// <summary>Adds a node for each visited element: under the root's level, or under its embedding
	/// parent's node in a node named after the parent's embedding role.</summary>
	public partial class ExplorerElementVisitor : IElementVisitor
	{
		private readonly ModelExplorerTreeContainer container;

		public ExplorerElementVisitor(ModelExplorerTreeContainer container)
		{
			this.container = container;
		}

		public void StartTraverse(ElementWalker walker) { }
		public void EndTraverse(ElementWalker walker) { }

		public bool Visit(ElementWalker walker, ModelElement element)
		{
			TreeNodeCollection nodes = container.Tree.Nodes;
			ElementLink link = DomainClassInfo.FindEmbeddingElementLink(element);
			if (link != null)
			{
				DomainRoleInfo parentRole = link.GetDomainRelationship().DomainRoles.First(r => r.IsEmbedding);
				TreeNode parentNode = container.FindNode(parentRole.GetRolePlayer(link));
				if (parentNode != null)
				{
					string roleKey = parentNode.Name + "/" + parentRole.Id;
					TreeNode roleNode = parentNode.Nodes[roleKey];
					if (roleNode == null)
					{
						roleNode = parentNode.Nodes.Add(roleKey, string.IsNullOrEmpty(parentRole.PropertyName) ? parentRole.DisplayName : parentRole.PropertyName);
						roleNode.Tag = parentRole;
					}
					nodes = roleNode.Nodes;
				}
			}
			TreeNode node = nodes.Add(element.Id.ToString(), container.GetNodeText(element));
			node.Tag = element;
			return true;
		}
	}
}
