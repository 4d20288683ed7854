namespace SelvoFen.UIProcessDesigner
{
	#region Using Directives
	
	using System;
	using System.Collections.ObjectModel;
	using System.ComponentModel.Design;

	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Microsoft.VisualStudio.Modeling.Shell;
	#endregion

	/// <summary>
	/// View for UIProcessDesigner
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("DslDirectiveProcessor", "1.0.0.0")]
	internal abstract class UIProcessDesignerDocViewBase : SingleDiagramDocView
	{
		#region Constructors
		/// <summary>
		/// UIProcessDesignerDocView Constructor.
		/// </summary>
		/// <param name='docData'>Document data to which this view is associated.</param>
		/// <param name='serviceProvider'>Service Provider</param>
		protected UIProcessDesignerDocViewBase(ModelingDocData docData, IServiceProvider serviceProvider)
			: base(docData, serviceProvider)
		{
		}
		#endregion

		#region SingleDiagramDocView Loading
		/// <summary>
		/// Extension point for loading SingleDiagramDocView. This method is invoked after the Diagram is loaded, but
		/// before the ModelingDocData is marked as "Loaded". 
		/// </summary>
		/// <returns>True if a diagram was found and assigned to the view.</returns>
		protected override bool LoadView()
		{
			base.LoadView();
			if (DocData.RootElement == null)
			{
				return false;
			}
			ReadOnlyCollection<UIProcessDesignerDiagram> diagrams = DocData.Store.ElementDirectory.FindElements<UIProcessDesignerDiagram>();
			if( diagrams.Count > 0 )
				this.Diagram = diagrams[0];
			else
				return false;

			return true;
		}
		#endregion

		#region Toolbox
		/// <summary>
		/// Returns the name of the toolbox tab for this view.
		/// </summary>
		protected override string DefaultToolboxTabName
		{
			get
			{
				return UIProcessDesignerToolboxHelperBase.DefaultToolboxTabName;
			}
		}
		/// <summary>
		/// Returns the minimum number of toolbox items that this view's page supports as drag and drop elements.
		/// </summary>
		protected override int DefaultToolboxTabToolboxItemsCount
		{
			get
			{
				return UIProcessDesignerToolboxHelperBase.DefaultToolboxTabToolboxItemsCount;
			}
		}
		#endregion
		#region Menus
		/// <summary>
		/// Returns command ID for context menu used by this view.
		/// </summary>
		protected override CommandID ContextMenuId
		{
			get { return Constants.UIProcessDesignerDiagramMenu; }
		}
		#endregion

		#region Selection / External Properties Window support
		/// <summary>
		/// Extension point to allow updating of the IPropertiesService with the current selection state.
		/// </summary>
		/// <param name="e">arguments</param>
		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);

			// Update context help for new selection
			if (null != UIProcessDesignerHelpKeywordHelper.Instance)
			{
				ModelElement primaryModelElement = this.PrimarySelection as ModelElement;
				if (null != primaryModelElement)
				{
					string keyword = UIProcessDesignerHelpKeywordHelper.Instance.GetHelpKeyword(primaryModelElement);

					PresentationElement primaryPresentationElement = this.PrimarySelection as PresentationElement;
					if (null != primaryPresentationElement)
					{
						primaryModelElement = primaryPresentationElement.ModelElement;
						if (null != primaryModelElement)
						{
							String secondaryKeyword = UIProcessDesignerHelpKeywordHelper.Instance.GetHelpKeyword(primaryModelElement);
							// If there is a secondary keyword, then use the presentation element
							// keyword as F1, and add the domain model element keyword as general text.
							if (string.IsNullOrEmpty(keyword))
							{
								keyword = secondaryKeyword;
							}
							else if (!string.IsNullOrEmpty(secondaryKeyword) && this.SelectionHelpService != null)
							{
								this.SelectionHelpService.AddContextAttribute(String.Empty, secondaryKeyword, HelpKeywordType.GeneralKeyword);
							}
						}
					}
					// Do not set the context help if there is not a keyword we know about
					if (!string.IsNullOrEmpty(keyword) && this.SelectionHelpService != null)
					{
						this.SelectionHelpService.AddContextAttribute(String.Empty, keyword, HelpKeywordType.F1Keyword);
					}
				}
			}
		}
		#endregion
	}
}
