/*
 * Registers the designer with the host through its attributes: an editor factory for ".uip" files
 * with a related ".diagram" file, the explorer tool window, menu and toolbox resources, and a
 * directive processor. At start-up, Initialize registers the editor factory, builds the command
 * set and adds the explorer window. It then sets up the dynamic toolbox, but only in design-time
 * run mode. Toolbox items come from a helper class, and any exception it raises passes on to the
 * caller.
 */
namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Shell;
	using Microsoft.VisualStudio.Shell;
	using Microsoft.VisualStudio.TextTemplating.VSHost;
	
	/// <summary>
	/// The package that hosts the UIProcessDesigner editor.
	/// </summary>
	[Guid("00d62b5e-a2f0-4128-bfeb-d08785db9139")]
	[ProvideMenuResource("1000.ctmenu", 1)]
	[ProvideToolboxItems( 1 )]
	[ProvideDirectiveProcessor( typeof( UIProcessDesignerDirectiveProcessor ), "UIProcessDesignerDirectiveProcessor", "A directive processor that provides access to UIProcessDesigner files" )]
	internal sealed class UIProcessDesignerPackage : UIProcessDesignerPackageBase
	{
	}

	/// <summary>
	/// Base Class for the UIProcessDesigner package providing all of the services and factories 
	/// required to host the UIProcessDesigner editor
	/// </summary>
	[ComVisible(true)]
	[DefaultRegistryRoot(@"Software\Microsoft\VisualStudio\9.0")]
	[PackageRegistration( RegisterUsing = RegistrationMethod.CodeBase, UseManagedResourcesOnly=true )]
	[ProvideEditorFactory(typeof(UIProcessDesignerEditorFactory), 103, TrustLevel = Microsoft.VisualStudio.Shell.Interop.__VSEDITORTRUSTLEVEL.ETL_AlwaysTrusted)]
	[ProvideEditorExtension(typeof(UIProcessDesignerEditorFactory), ".uip", 32)]
	[ProvideRelatedFile(".uip", ".diagram", ProjectSystem="{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}", FileOptions=RelatedFileType.FileName)]
	[ProvideRelatedFile(".uip", ".diagram", ProjectSystem="{F184B08F-C81C-45F6-A57F-5ABD9991F28F}", FileOptions=RelatedFileType.FileName)]
	[RegisterAsDslToolsEditor]
	[ProvideToolWindow( typeof( UIProcessDesignerExplorerToolWindow ), MultiInstances = false, Style = VsDockStyle.Tabbed, Orientation = ToolWindowOrientation.Right, Window = "{3AE79031-E1BC-11D0-8F78-00A0C9110057}" )]
	[ProvideToolWindowVisibility( typeof( UIProcessDesignerExplorerToolWindow ), "75b795d9-2051-4b19-b36e-5b3c33b5de60" )]
	internal abstract class UIProcessDesignerPackageBase : ModelingPackage
	{
		/// <summary>
		/// UIProcessDesigner package initialization.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();
			// Register editor factory
			this.RegisterEditorFactory(new UIProcessDesignerEditorFactory(this));
			// Register command set
			UIProcessDesignerCommandSet commandSet = new UIProcessDesignerCommandSet(this);
			// The command set gets this package as its service provider. Its Validate,
			// ValidateModel and explorer commands come from its GetMenuCommands override and are
			// put in place by this call.
			commandSet.Initialize();
			// Adds the explorer window type here. The command set later asks the package for this
			// same type through GetToolWindow to show the explorer.
			this.AddToolWindow(typeof(UIProcessDesignerExplorerToolWindow));
			
			if (this.DesignTimeRunMode)
			{
				this.SetupDynamicToolbox();
			}
		}
		
		#region Authored Code
		
		/// <summary>
		/// Create Toolbox items for display in the Toolbox
		/// </summary>
		protected override IList<ModelingToolboxItem> CreateToolboxItems()
		{
			UIProcessDesignerToolboxHelper helper = new UIProcessDesignerToolboxHelper(this);
			try 
			{
				// The helper is built with this package as its argument. The bare throw rethrows
				// any exception with its original stack trace.
				return helper.CreateToolboxItems();
			}
			catch (Exception)
			{
				throw;
			}			
		}
		
		
		#endregion
	}
}
