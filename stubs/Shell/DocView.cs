// Stand-in for the Visual Studio modeling SDK's document views (ModelingDocView, SingleDiagramDocView in
// Microsoft.VisualStudio.Modeling.Shell), which no package registry serves; written from the project's
// callers. A view is a selection container with a WinForms window; the single-diagram view shows its diagram
// in a DiagramView, takes the selection from it and tells the shell's selection monitor when it is active.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Shell;

namespace Microsoft.VisualStudio.Modeling.Shell
{
	public abstract partial class ModelingDocView : ISelectionService, IDisposable
	{
		private readonly List<object> selection = new List<object>();

		protected ModelingDocView(ModelingDocData docData, IServiceProvider serviceProvider)
		{
			if (docData == null) throw new ArgumentNullException("docData");
			DocData = docData;
			ServiceProvider = serviceProvider;
			docData.AddView(this);
		}

		public ModelingDocData DocData { get; private set; }
		protected IServiceProvider ServiceProvider { get; private set; }

		/// <summary>The view's window, for the host to show.</summary>
		public abstract Control Window { get; }

		/// <summary>Fills the view from the loaded document; false when there is nothing to show.</summary>
		protected virtual bool LoadView() { return true; }

		internal bool CallLoadView()
		{
			if (!LoadView()) return false;
			EnsureToolbox();
			return true;
		}

		protected virtual CommandID ContextMenuId { get { return null; } }
		protected virtual string DefaultToolboxTabName { get { return string.Empty; } }
		protected virtual int DefaultToolboxTabToolboxItemsCount { get { return 0; } }

		protected IHelpService SelectionHelpService { get { return GetService(typeof(IHelpService)) as IHelpService; } }
		private IToolboxService Toolbox { get { return GetService(typeof(IToolboxService)) as IToolboxService; } }

		protected object GetService(Type serviceType)
		{
			return ServiceProvider != null ? ServiceProvider.GetService(serviceType) : null;
		}

		/// <summary>Sets the package's toolbox up again when this view's tab has fewer items than it needs.</summary>
		private void EnsureToolbox()
		{
			IToolboxService toolbox = Toolbox;
			ModelingPackage package = GetService(typeof(Package)) as ModelingPackage;
			if (toolbox == null || package == null || DefaultToolboxTabToolboxItemsCount <= 0) return;
			if (toolbox.GetToolboxItems(DefaultToolboxTabName).Count < DefaultToolboxTabToolboxItemsCount) package.SetupDynamicToolbox();
		}

		/// <summary>Makes this the active window: the current document, view and selection container.</summary>
		public void Activate()
		{
			MonitorSelectionService monitor = GetService(typeof(IMonitorSelectionService)) as MonitorSelectionService;
			if (monitor != null) monitor.Activate(this);
			IToolboxService toolbox = Toolbox;
			if (toolbox != null && !string.IsNullOrEmpty(DefaultToolboxTabName)) toolbox.SelectedCategory = DefaultToolboxTabName;
		}

		/// <summary>Shows the context menu of this view (ContextMenuId) at the screen point.</summary>
		protected void ShowContextMenu(int x, int y)
		{
			IMenuCommandService menuService = GetService(typeof(IMenuCommandService)) as IMenuCommandService;
			if (menuService != null) menuService.ShowContextMenu(ContextMenuId, x, y);
		}

		#region Selection
		public event EventHandler SelectionChanging;
		public event EventHandler SelectionChanged;

		public object PrimarySelection { get { return selection.FirstOrDefault(); } }
		public int SelectionCount { get { return selection.Count; } }
		public bool GetComponentSelected(object component) { return selection.Contains(component); }
		public ICollection GetSelectedComponents() { return selection.ToArray(); }
		public void SetSelectedComponents(ICollection components) { SetSelectedComponents(components, SelectionTypes.Replace); }

		public virtual void SetSelectedComponents(ICollection components, SelectionTypes selectionType)
		{
			UpdateSelection(components);
		}

		/// <summary>Takes the new selection and raises the change (OnSelectionChanged, then SelectionChanged).</summary>
		protected void UpdateSelection(ICollection components)
		{
			List<object> next = components == null ? new List<object>() : components.Cast<object>().ToList();
			if (next.SequenceEqual(selection)) return;
			if (SelectionChanging != null) SelectionChanging(this, EventArgs.Empty);
			selection.Clear();
			selection.AddRange(next);
			OnSelectionChanged(EventArgs.Empty);
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
		}

		/// <summary>Clears the help context; derived views add the keywords of the new selection.</summary>
		protected virtual void OnSelectionChanged(EventArgs e)
		{
			IHelpService help = SelectionHelpService;
			if (help != null) help.ClearContextAttributes();
		}
		#endregion

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposing) return;
			MonitorSelectionService monitor = GetService(typeof(IMonitorSelectionService)) as MonitorSelectionService;
			if (monitor != null) monitor.Close(this);
			DocData.RemoveView(this);
		}
	}

	public abstract partial class SingleDiagramDocView : ModelingDocView
	{
		private readonly DiagramView diagramView;

		protected SingleDiagramDocView(ModelingDocData docData, IServiceProvider serviceProvider) : base(docData, serviceProvider)
		{
			diagramView = new DiagramView();
			diagramView.Dock = DockStyle.Fill;
			diagramView.Toolbox = GetService(typeof(IToolboxService)) as IToolboxService;
			diagramView.SelectionChanged += (sender, e) => UpdateSelection(diagramView.SelectedShapes.ToList());
			diagramView.Enter += (sender, e) => Activate();
			diagramView.DiagramClientView.MouseDown += OnClientMouseDown;
		}

		public override Control Window { get { return diagramView; } }

		public Diagram Diagram
		{
			get { return diagramView.Diagram; }
			set { diagramView.Diagram = value; }
		}

		private void OnClientMouseDown(object sender, MouseEventArgs e)
		{
			Activate();
			if (e.Button == MouseButtons.Right) ShowContextMenu(Control.MousePosition.X, Control.MousePosition.Y);
		}

		/// <summary>Selects in the diagram the shapes given, or the first shape of each model element given.</summary>
		public override void SetSelectedComponents(ICollection components, SelectionTypes selectionType)
		{
			ShapeElement shape = null;
			foreach (object component in components ?? new object[0])
			{
				shape = component as ShapeElement;
				ModelElement element = component as ModelElement;
				if (shape == null && element != null) shape = PresentationViewsSubject.GetPresentation(element).OfType<ShapeElement>().FirstOrDefault();
				if (shape != null) break;
			}
			diagramView.Select(shape);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) diagramView.Dispose();
			base.Dispose(disposing);
		}
	}
}
