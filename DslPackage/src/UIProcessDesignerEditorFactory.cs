namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Runtime.InteropServices;
	using Microsoft.VisualStudio.Modeling.Shell;
	using Microsoft.VisualStudio.Shell;
	using Microsoft.VisualStudio.Shell.Interop;
	
	/// <summary>
	/// This class implements the factory for the UIProcessDesigner editor.
	/// </summary>
	[Guid("75b795d9-2051-4b19-b36e-5b3c33b5de60")]
	internal class UIProcessDesignerEditorFactory : UIProcessDesignerEditorFactoryBase
	{
		/// <summary>
		/// Creates a new UIProcessDesignerEditorFactory Instance
		/// </summary>
		/// <param name="serviceProvider">Service Provider</param>
		public UIProcessDesignerEditorFactory(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}
	}
	
	/// <summary>
	/// This class provides the factory to create UIProcessDesignerDocData, and UIProcessDesignerDocView instances.
	/// </summary>
	internal abstract class UIProcessDesignerEditorFactoryBase : ModelingEditorFactory
	{
		/// <summary>
		/// Creates a new UIProcessDesignerEditorFactory Instance
		/// </summary>
		/// <param name="serviceProvider">Service Provider</param>
		protected UIProcessDesignerEditorFactoryBase(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		/// <summary>
		/// Create a document data instance
		/// </summary>
		/// <param name="fileName">File name</param>
		/// <param name="hierarchy">Hierarchy that owns the document</param>
		/// <param name="itemId">ItemId of document item</param>
		/// <returns>UIProcessDesignerDocData instance</returns>		
		protected override ModelingDocData CreateDocData(string fileName, IVsHierarchy hierarchy, uint itemId)
		{
			// The doc data is keyed by the derived factory's GUID, the one registered for ".uip"
			// files, not by this base class.
			return new UIProcessDesignerDocData(base.ServiceProvider, typeof(UIProcessDesignerEditorFactory).GUID);
		}

		/// <summary>
		/// Create a document view instance
		/// </summary>
		/// <param name="docData">Document data</param>
		/// <param name="physicalView">Physical view</param>
		/// <param name="editorCaption">Caption of the editor tab</param>
		/// <returns>UIProcessDesignerDocView instance</returns>		
		protected override ModelingDocView CreateDocView(ModelingDocData docData, string physicalView, out string editorCaption)
		{
			// An empty caption leaves the tab title to the shell's default for the document.
			editorCaption = string.Empty;
			return new UIProcessDesignerDocView(docData, base.ServiceProvider);
		}
	}
}
