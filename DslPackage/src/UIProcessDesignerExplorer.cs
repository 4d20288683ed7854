namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Collections;
	using System.ComponentModel.Design;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Shell;
	using Microsoft.VisualStudio.Shell;
	
	/// <summary>
	/// This is the explorer that will attach to the UIProcessDesignerExplorerToolWindow
	/// </summary>
	internal class UIProcessDesignerExplorer : UIProcessDesignerExplorerBase
	{
		/// <summary>
		/// Creates a new UIProcessDesignerExplorer instance
		/// </summary>
		/// <param name="serviceProvider">The service provider</param>
		public UIProcessDesignerExplorer(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}
	}
	
	/// <summary>
	/// This class is the base implementation for the UIProcessDesignerExplorer
	/// </summary>
	internal abstract class UIProcessDesignerExplorerBase : ModelExplorerTreeContainer
	{
		/// <summary>
		/// Creates a new UIProcessDesignerExplorerBase
		/// </summary>
		/// <param name="serviceProvider">The service provider for initializing this explorer</param>
		protected UIProcessDesignerExplorerBase(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		/// <summary>
		/// The context menu command id.
		/// </summary>
		protected override CommandID ContextMenuCommandId
		{
			get
			{
				// This command ID selects which context menu opens on right-click in the explorer
				// tree.
				return Constants.UIProcessDesignerExplorerMenu;
			}
		}

		/// <summary>
		/// Creates an instance of model browser element visitor
		/// </summary>
		/// <returns>Element visitor instance</returns>
		protected override IElementVisitor CreateElementVisitor()
		{
			return new ExplorerElementVisitor(this);
		}

		/// <summary>
		/// Gets the Id for the root element's domain class
		/// </summary>
		protected override Guid RootElementDomainClassId
		{
			get
			{
				// Only elements of this domain class are treated as roots of the explorer tree.
				return global::SelvoFen.UIProcessDesigner.UIProcessForm.DomainClassId;
			}
		}

		/// <summary>
		/// Finds the root element in the given store
		/// </summary>
		/// <param name="store">The store to search for the root element</param>
		/// <returns>An <see cref="IList"/> of the root elements</returns>
		protected override IList FindRootElements(Store store)
		{
			// Every root-class element in the store is returned, so a store holding several forms
			// shows several roots.
			return store.ElementDirectory.FindElements(this.RootElementDomainClassId);
		}
	}
}
