namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.Design;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Microsoft.VisualStudio.Modeling.Shell;
	using Microsoft.VisualStudio.Modeling.Validation;
	using Microsoft.VisualStudio.Shell;
	using Microsoft.VisualStudio.Shell.Interop;
	
	/// <summary>
	/// The CommandSet for the UIProcessDesigner package
	/// </summary>
	internal class UIProcessDesignerCommandSet : UIProcessDesignerCommandSetBase
	{
		/// <summary>
		/// Create the command set
		/// </summary>
		/// <param name="serviceProvider">Service Provider</param>
		public UIProcessDesignerCommandSet(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}
	}
	
	/// <summary>
	/// The CommandSet for the UIProcessDesigner package
	/// </summary>
	internal abstract class UIProcessDesignerCommandSetBase : CommandSet
	{
		/// <summary>
		/// Create the command set
		/// </summary>
		/// <param name="serviceProvider">Service Provider</param>
		protected UIProcessDesignerCommandSetBase(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}
		
		/// <summary>
		/// Gets the list of menu commands supported by the UIProcessDesigner environment.
		/// </summary>
		/// <returns>Base list of menu commands.</returns>
		protected override IList<MenuCommand> GetMenuCommands()
		{
			IList<global::System.ComponentModel.Design.MenuCommand> commands = base.GetMenuCommands();
			// The explorer command is bound to this editor's factory GUID, so it only applies
			// while a UIProcessDesigner document is the active context.
			MenuCommand menuCommandViewModelExplorer = new CommandContextBoundMenuCommand(
				this.ServiceProvider,
				new System.EventHandler(OnMenuViewModelExplorer),
				Constants.ViewUIProcessDesignerExplorerCommand,
				new Guid[] { typeof(global::SelvoFen.UIProcessDesigner.UIProcessDesignerEditorFactory).GUID });
			
			commands.Add(menuCommandViewModelExplorer);
			
			// Whole-model validation has a status handler that always enables it.
			MenuCommand menuCommandValidateModel = new DynamicStatusMenuCommand(
				new EventHandler(OnStatusValidateModel),
				new EventHandler(OnMenuValidateModel),
				CommonModelingCommands.ValidateModel);
			commands.Add(menuCommandValidateModel);
			
			// Validating the selection is shown only when the selection holds a validatable
			// element.
			MenuCommand menuCommandValidate = new DynamicStatusMenuCommand(
				new EventHandler(OnStatusValidate),
				new EventHandler(OnMenuValidate),
				CommonModelingCommands.Validate);
			commands.Add(menuCommandValidate);
			
			return commands;
		}
		
		/// <summary>
		/// Handler to show the Model Explorer tool window.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">EvenArgs for the event.</param>
		internal virtual void OnMenuViewModelExplorer(object sender, EventArgs e)
		{
			UIProcessDesignerExplorerToolWindow toolWindow = this.UIProcessDesignerExplorerToolWindow;
			if (toolWindow != null)
				toolWindow.Show();
		}
		
		/// <summary>
		/// Status setter for the ValidateModel handler.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">EventArgs for the event.</param>
		internal virtual void OnStatusValidateModel(object sender, EventArgs e)
		{
			MenuCommand command = sender as MenuCommand;
			// The sender is assumed to be a MenuCommand; any other sender fails here with a null
			// reference.
			command.Enabled = command.Visible = true;
		}
		
		/// <summary>
		/// Handler to validate the entire model.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">EventArgs for the event.</param>
		internal virtual void OnMenuValidateModel(object sender, EventArgs e)
		{	
			UIProcessDesignerDocData docData = CurrentUIProcessDesignerDocData;
			if(docData != null && docData.Store != null)
			{
				docData.ValidationController.Validate(docData.Store, ValidationCategories.Menu);
			}
		}

		/// <summary>
		/// Status setter for the Validate handler.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">EventArgs for the event.</param>
		internal virtual void OnStatusValidate(object sender, EventArgs e)
		{
			MenuCommand command = sender as MenuCommand;
			// Starts hidden and disabled; the first selected object that maps to a model element
			// turns it on and ends the loop.
			command.Visible = command.Enabled = false;
			
			foreach (object componentObject in this.CurrentSelection)
			{
				ModelElement element = GetValidationTarget(componentObject);
				if (element != null)
				{
					command.Visible = command.Enabled = true;
					break;
				}
			}
		}

		/// <summary>
		/// Handler to validate the selected model element.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">EventArgs for the event.</param>
		internal virtual void OnMenuValidate(object sender, EventArgs e)
		{
			UIProcessDesignerDocData docData = CurrentUIProcessDesignerDocData;
			if(docData != null && docData.Store != null)
			{
				List<ModelElement> validationElements = new List<ModelElement>();
							
				// The walker follows embedding links only, so each selected element brings in the
				// elements it embeds but not ones it merely references.
				DepthFirstElementWalker walker =
					new DepthFirstElementWalker(
						new ValidateCommandVisitor(validationElements),
						new EmbeddingVisitorFilter(),
						true);
				
				foreach (Object selectedObject in this.CurrentSelection)
				{
					ModelElement element = GetValidationTarget(selectedObject);
					// An element already gathered while walking an earlier selection is skipped,
					// avoiding a second traversal of the same subtree.
					if (element != null && !validationElements.Contains(element))
					{
						walker.DoTraverse(element);
					}
				}
				
				// The list can still hold duplicates when two separately walked subtrees reach a
				// shared element.
				docData.ValidationController.Validate(validationElements, ValidationCategories.Menu);
			}
			
		}

		/// <summary>
		/// Class to collect all the items for a validation operation; 
		/// NOTE: The DepthFirstElementWalker is used as a helper class to maintain all the infrastructure.
		/// </summary>
		private sealed class ValidateCommandVisitor : IElementVisitor
		{
			private IList<ModelElement> validationList;
		
			/// <summary>
			/// Initialize the visitor
			/// </summary>
			/// <param name="elementList">List for all elements that are added.</param>
			public ValidateCommandVisitor(IList<ModelElement> elementList)
			{
				validationList = elementList;
			}
						
			#region IElementVisitor Members

			/// <summary>
			/// Start the visitor.
			/// </summary>
			/// <param name="walker">Parent walked</param>
			public void StartTraverse(ElementWalker walker){}

			/// <summary>
			/// End the visitor.
			/// </summary>
			/// <param name="walker">Parent walker</param>
			public void EndTraverse(ElementWalker walker){}
			
			/// <summary>
			/// Collect a visited model element.
			/// </summary>
			/// <param name="walker">Parent walker</param>
			/// <param name="element">Element to visit</param>
			/// <returns>Return true to continue the visit</returns>
			public bool Visit(ElementWalker walker, ModelElement element)
			{	
				// Every visited element is collected, the root of each traversal included.
				validationList.Add(element);
				
				//keep visiting other model elements
				return true;
			}
			
			#endregion
			
		}
		
		/// <summary>
		/// Return the open UIProcessDesignerDocData or null if no UIProcessDesigner document tab is active
		/// </summary>
		protected UIProcessDesignerDocData CurrentUIProcessDesignerDocData
		{
			get
			{
				return this.MonitorSelection.CurrentDocument as UIProcessDesignerDocData;
			}
		}
		
		/// <summary>
		/// Return the open UIProcessDesignerDocView or null if no UIProcessDesigner document tab is active 
		/// </summary>
		protected UIProcessDesignerDocView CurrentUIProcessDesignerDocView
		{
			get
			{
				return this.MonitorSelection.CurrentDocumentView as UIProcessDesignerDocView;
			}
		}
		
		/// <summary>
		/// Return the UIProcessDesignerExplorerToolWindow or null if the package is not available
		/// </summary>
		protected UIProcessDesignerExplorerToolWindow UIProcessDesignerExplorerToolWindow
		{
			get
			{
				UIProcessDesignerExplorerToolWindow exToolWindow = null;
				
				ModelingPackage package = ServiceProvider.GetService(typeof(Package)) as ModelingPackage;
				if(package != null)
				{
					// Passing true asks the package to create the tool window when it does not yet
					// exist.
					exToolWindow = package.GetToolWindow(typeof(UIProcessDesignerExplorerToolWindow), true) as UIProcessDesignerExplorerToolWindow;
				}
				return exToolWindow;
			}
		}
		
		/// <summary>
		/// Return the open UIProcessDesignerExplorer current selection value or NULL
		/// </summary>
		protected object ExplorerSelection
		{
			get
			{
				object explorerSelection = null;
				UIProcessDesignerExplorerToolWindow exToolWindow = this.UIProcessDesignerExplorerToolWindow;
				if(exToolWindow != null)
				{
					// Only the first selected component is returned; null when nothing is
					// selected.
					foreach (object selected in exToolWindow.GetSelectedComponents())
					{
						explorerSelection = selected;
						break;
					}
				}
				return explorerSelection;
			}
		}
		
		/// <summary>
		/// Return the model element to validate.
		/// </summary>
		/// <param name="selectedObject">Selected object to validate.</param>
		/// <returns>Element that should be validated.</returns>
		private static ModelElement GetValidationTarget(object selectedObject)
		{
			ModelElement element = null;
			
			// Shapes and connectors stand for the model element they present, so validation
			// targets their Subject.
			PresentationElement presentationElement = selectedObject as PresentationElement;
			
			if (presentationElement != null)
			{
				if (presentationElement.Subject != null)
				{
					// A presentation element with no subject yields null, so it is never
					// validated.
					element = presentationElement.Subject;
				}
			}
			else
			{
				element = selectedObject as ModelElement;
			}
			
			return element;
		}
	}
}
