// Stand-in for the Visual Studio modeling SDK's command set and menu command classes
// (Microsoft.VisualStudio.Modeling.Shell.CommandSet, DynamicStatusMenuCommand, CommandContextBoundMenuCommand,
// CommonModelingCommands), which no package registry serves; written from the project's callers. Initialize
// adds the set's commands to the IMenuCommandService of its service provider.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Microsoft.VisualStudio.Modeling.Shell
{
	public static partial class CommonModelingCommands
	{
		private static readonly Guid ModelingCommandSet = new Guid("5a8b8d1e-3c61-4b6e-9a1d-8f0c2b7e4d10");
		public static readonly CommandID ValidateModel = new CommandID(ModelingCommandSet, 1);
		public static readonly CommandID Validate = new CommandID(ModelingCommandSet, 2);
	}

	/// <summary>A command whose status handler runs each time its status is asked for.</summary>
	public partial class DynamicStatusMenuCommand : MenuCommand
	{
		private readonly EventHandler statusHandler;

		public DynamicStatusMenuCommand(EventHandler statusHandler, EventHandler invokeHandler, CommandID id) : base(invokeHandler, id)
		{
			this.statusHandler = statusHandler;
		}

		public override int OleStatus
		{
			get
			{
				if (statusHandler != null) statusHandler(this, EventArgs.Empty);
				return base.OleStatus;
			}
		}
	}

	/// <summary>A command that is visible and enabled only while the active document belongs to one of the
	/// given editor factories (the UI contexts those editors switch on).</summary>
	public partial class CommandContextBoundMenuCommand : MenuCommand
	{
		private readonly IServiceProvider serviceProvider;
		private readonly Guid[] commandContexts;

		public CommandContextBoundMenuCommand(IServiceProvider serviceProvider, EventHandler invokeHandler, CommandID id, Guid[] commandContexts) : base(invokeHandler, id)
		{
			this.serviceProvider = serviceProvider;
			this.commandContexts = commandContexts ?? new Guid[0];
		}

		public override int OleStatus
		{
			get
			{
				IMonitorSelectionService monitor = serviceProvider.GetService(typeof(IMonitorSelectionService)) as IMonitorSelectionService;
				ModelingDocData docData = monitor != null ? monitor.CurrentDocument as ModelingDocData : null;
				Visible = Enabled = docData != null && commandContexts.Contains(docData.EditorFactoryId);
				return base.OleStatus;
			}
		}
	}

	public abstract partial class CommandSet
	{
		private readonly IServiceProvider serviceProvider;

		protected CommandSet(IServiceProvider serviceProvider)
		{
			if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
			this.serviceProvider = serviceProvider;
		}

		protected IServiceProvider ServiceProvider { get { return serviceProvider; } }

		protected IMonitorSelectionService MonitorSelection
		{
			get { return (IMonitorSelectionService)serviceProvider.GetService(typeof(IMonitorSelectionService)); }
		}

		/// <summary>What the active window has selected.</summary>
		protected ICollection CurrentSelection
		{
			get
			{
				ISelectionService container = MonitorSelection.CurrentSelectionContainer as ISelectionService;
				return container != null ? container.GetSelectedComponents() : new object[0];
			}
		}

		public void Initialize()
		{
			IMenuCommandService menuService = (IMenuCommandService)serviceProvider.GetService(typeof(IMenuCommandService));
			if (menuService == null) throw new InvalidOperationException("No IMenuCommandService to add the commands to.");
			foreach (MenuCommand command in GetMenuCommands()) menuService.AddCommand(command);
		}

		protected virtual IList<MenuCommand> GetMenuCommands()
		{
			return new List<MenuCommand> { new DynamicStatusMenuCommand(OnStatusDelete, OnMenuDelete, StandardCommands.Delete) };
		}

		/// <summary>The model elements of the selection that Delete may remove: not the document's root, nor
		/// what the diagram itself presents.</summary>
		private List<ModelElement> DeletableSelection()
		{
			ModelingDocData docData = MonitorSelection.CurrentDocument as ModelingDocData;
			List<ModelElement> elements = new List<ModelElement>();
			if (docData == null || docData.Store == null) return elements;
			foreach (object selected in CurrentSelection)
			{
				PresentationElement presentation = selected as PresentationElement;
				ModelElement element = presentation != null ? (presentation is Diagram ? null : presentation.Subject) : selected as ModelElement;
				if (element == null && presentation != null && !(presentation is Diagram)) element = presentation;
				if (element != null && !element.IsDeleted && element.Store == docData.Store && element != docData.RootElement && !elements.Contains(element)) elements.Add(element);
			}
			return elements;
		}

		private void OnStatusDelete(object sender, EventArgs e)
		{
			MenuCommand command = (MenuCommand)sender;
			command.Visible = true;
			command.Enabled = DeletableSelection().Count > 0;
		}

		private void OnMenuDelete(object sender, EventArgs e)
		{
			List<ModelElement> elements = DeletableSelection();
			if (elements.Count == 0) return;
			Store store = elements[0].Store;
			using (Transaction transaction = store.TransactionManager.BeginTransaction("Delete"))
			{
				foreach (ModelElement element in elements)
				{
					if (!element.IsDeleted) element.Delete();
				}
				transaction.Commit();
			}
		}
	}
}
