namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.ComponentModel.Design;
	using System.Runtime.InteropServices;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Shell;
	
	/// <summary>
	/// The Tool Window that attaches the UIProcessDesignerExplorer to the explorer tool window container
	/// </summary>
	[Guid("1382beb7-34b5-42d5-99c4-76df90dcee9d")]
	internal class UIProcessDesignerExplorerToolWindow : UIProcessDesignerExplorerToolWindowBase
	{
		/// <summary>
		/// Constructor for the tool window. 
		/// </summary>
		/// <param name="serviceProvider">The service provider for initializing the base class.</param>
		public UIProcessDesignerExplorerToolWindow(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}
	}
	
	/// <summary>
	/// Base class for the Tool Window that attaches the UIProcessDesignerExplorer to the explorer tool window container
	/// </summary>
	internal abstract class UIProcessDesignerExplorerToolWindowBase : ModelExplorerToolWindow
	{
		/// <summary>
		/// Constructor for the tool window. 
		/// </summary>
		/// <param name="serviceProvider">The service provider for initializing the base class.</param>
		protected UIProcessDesignerExplorerToolWindowBase(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		/// <summary>
		/// Window title associated to the toolwindow.
		/// </summary>
		public override string WindowTitle
		{
			get
			{
				System.Resources.ResourceManager UIProcessDesignerResource = UIProcessDesignerDomainModel.SingletonResourceManager;
				// The title comes from the domain model's resources, so it follows the resource
				// culture.
				return UIProcessDesignerResource.GetString("ModelExplorerTitle");
			}
		}

		/// <summary>
		/// Return the resource ID of the bitmap associated with the tool window.
		/// </summary>
		protected override int BitmapResource
		{
			get
			{
				// This resource ID must match the bitmap strip compiled into the package
				// resources.
				return 104;
			}
		}
		
		/// <summary>
		/// Return the index of the bitmap associated with the tool window.
		/// </summary>
		protected override int BitmapIndex
		{
			get
			{
				// This method returns the index of an image in the shared image strip resource
				// We really only need one image so hard-code it to the first one.
				return 0;
			}
		}

		/// <summary>
		/// Create the UIProcessDesignerExplorer behind the tool window.
		/// </summary>
		/// <returns>ModelBrowserTreeContainer instance specific for the UIProcessDesigner package.</returns>		
		protected override ModelExplorerTreeContainer CreateTreeContainer()
		{
			return new UIProcessDesignerExplorer(this);
		}

		/// <summary>
		/// Called when the tool window selection is changed.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnSelectionChanged(EventArgs e)
		{
 			// The base handles the selection change first; the help keyword is then added on top
 			// of it.
 			base.OnSelectionChanged(e);

			// Need to call a UIProcessDesignerHelpKeywordHelper method to find the specific keyword of the current selection
			// It will return String.Empty if the selection is not a shape, connector, model, etc.
			if (UIProcessDesignerHelpKeywordHelper.Instance != null)
			{
				// Only model elements get an F1 keyword; other selections add no help context.
				ModelElement currentElement = this.PrimarySelection as ModelElement;
				if (currentElement != null)
				{
					string helpKeyword = UIProcessDesignerHelpKeywordHelper.Instance.GetHelpKeyword(currentElement);
					// An empty keyword is skipped, so a selection without one leaves the help
					// context unchanged.
					if (!String.IsNullOrEmpty(helpKeyword) && this.SelectionHelpService != null)
					{
						this.SelectionHelpService.AddContextAttribute(string.Empty, helpKeyword, System.ComponentModel.Design.HelpKeywordType.F1Keyword);
					}
				}
			}
		}
	}
}
