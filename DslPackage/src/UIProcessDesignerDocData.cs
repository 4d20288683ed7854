namespace SelvoFen.UIProcessDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Windows.Forms;
	using Microsoft.VisualStudio;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Microsoft.VisualStudio.Modeling.Shell;
	using Microsoft.VisualStudio.Modeling.Validation;
	using Microsoft.VisualStudio.Shell;
	using Microsoft.VisualStudio.Shell.Interop;
	
	/// <summary>
	/// DocData implementation for UIProcessDesigner designer.
	/// </summary>
	internal class UIProcessDesignerDocData : UIProcessDesignerDocDataBase
	{
		/// <summary>
		/// Constructor for document data.
		/// </summary>
		public UIProcessDesignerDocData(IServiceProvider serviceProvider, Guid editorFactoryId) : base(serviceProvider, editorFactoryId)
		{
		}
	}
	
	/// <summary>
	/// Base class for DocData for UIProcessDesigner designer.
	/// </summary>
	internal abstract class UIProcessDesignerDocDataBase : ModelingDocData
	{
		#region Fields
		private VsValidationController validationController;
		private ErrorListObserver errorListObserver;
		private SubordinateDocumentLockHolder diagramDocumentLockHolder;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Constructor for document data.
		/// </summary>
		/// <param name="serviceProvider">Service provider</param>
		protected UIProcessDesignerDocDataBase(IServiceProvider serviceProvider, Guid editorFactoryId) : base(serviceProvider, editorFactoryId)
		{
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Returns the error format string to use for error messages.
		/// </summary>
		protected override string FormatList
		{
			get
			{
				return UIProcessDesignerDomainModel.SingletonResourceManager.GetString("FormatList");
			}
		}
	
		/// <summary>
		/// Return a new or active validation controller for the UIProcessDesigner designer.
		/// </summary>
		public VsValidationController ValidationController
		{
			get
			{
				if (validationController == null)
				{
					// Created lazily on first use; the error list observer is attached once here
					// so every later validation reports to the error list.
					validationController = this.CreateValidationController();
					// Listen to validation (error and warning) messages
					errorListObserver = new ErrorListObserver(this.ServiceProvider);
					validationController.AddObserver(errorListObserver);
				}
				return validationController;
			}
		}
		#endregion
		
		#region Methods Implemented/Overridden
		/// <summary>
		/// Create a controller that is used for validation.
		/// </summary>
		protected virtual VsValidationController CreateValidationController()
		{
			return new VsValidationController(this.ServiceProvider, typeof(UIProcessDesignerExplorerToolWindow));
		}
	
		/// <summary>
		/// Perform all necessary disposing.
		/// </summary>
		/// <param name="disposing">If true, Dispose() was called explicitly</param>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (validationController != null)
				{
					// Messages are cleared before the observer is detached so this document's
					// entries leave the error list.
					validationController.ClearMessages();
					validationController.RemoveObserver(errorListObserver);
					validationController = null;
					if( errorListObserver != null )
					{
						errorListObserver.Dispose();
						errorListObserver = null;
					}
				}
			
				if( diagramDocumentLockHolder != null )
				{
					diagramDocumentLockHolder.Dispose();
					diagramDocumentLockHolder = null;
				}
			}
			finally
			{
				// The base dispose runs even if releasing the controller or diagram lock throws.
				base.Dispose( disposing );
			}
		}
	
		/// <summary>
		/// Gets a collection of the DomainModel classes that make up the models that are created, loaded, saved and 
		/// displayed using this document.
		/// </summary>
		/// <returns>A list of the required DomainModels</returns>
		protected override IList<Type> GetDomainModels()
		{
			// The core design surface model is needed alongside this domain model so diagrams load
			// and save with the model.
			return new Type[] { typeof(CoreDesignSurfaceDomainModel), typeof(UIProcessDesignerDomainModel) };
		}
		#endregion

		#region Load methods
		/// <summary>
		/// Load the model file.
		/// </summary>
		/// <param name="fileName">Model file name</param>
		/// <param name="isReload">Is reloading the file</param>
		protected override void Load(string fileName, bool isReload)
		{
			SerializationResult serializationResult = new SerializationResult();
			UIProcessForm rootElement = null;
			ISchemaResolver schemaResolver = new ModelingSchemaResolver(ServiceProvider);

			// Diagram rules must be on before loading so the diagram file's shapes are kept in
			// step with the model.
			UIProcessDesignerDomainModel.EnableDiagramRules(this.Store);
			// The diagram file sits beside the model with the extension appended, e.g. "Form.uip"
			// pairs with "Form.uip.diagram".
			string diagramFileName = fileName + DiagramExtension;
			rootElement = UIProcessDesignerSerializationHelper.Instance.LoadModelAndDiagram(serializationResult, this.Store, fileName, diagramFileName, schemaResolver, null);

			// Check for errors
			this.SuspendErrorListRefresh();
			try
			{
				// All serialization messages, warnings included, go to the error list before a
				// failure is thrown, so the user sees why opening failed.
				foreach (SerializationMessage message in serializationResult)
				{
					this.AddErrorListItem(new SerializationErrorListItem(this.ServiceProvider, message));
				}
			}
			finally
			{
				this.ResumeErrorListRefresh();
			}
			if (serializationResult.Failed)
			{
				throw new System.InvalidOperationException(UIProcessDesignerDomainModel.SingletonResourceManager.GetString("CannotOpenDocument"));
			}
			
			// The root element is set only after a successful load; a failed load throws before
			// this.
			this.SetRootElement(rootElement);
			// Lock the subordinate diagram file to prevent the editor from adding an entry for it in the MRU list
			if (this.Hierarchy != null && System.IO.File.Exists(diagramFileName) && diagramDocumentLockHolder == null)
			{
				// The lock is taken only when the diagram is a child item of the model in the
				// project; otherwise it is left unlocked.
				uint childItemId = SubordinateFileHelper.GetChildProjectItemId(this.Hierarchy, this.ItemId, DiagramExtension);
				if (childItemId != VSConstants.VSITEMID_NIL)
				{
					// Lock the document so that the diagram editor does not add an entry for this document in the MRU list
					diagramDocumentLockHolder = SubordinateFileHelper.LockSubordinateDocument(this.ServiceProvider, this, diagramFileName, childItemId);
					if (diagramDocumentLockHolder == null)
					{
						throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, UIProcessDesignerDomainModel.SingletonResourceManager.GetString("CannotCloseExistingDiagramDocument"), diagramFileName));
					}
				}
			}
		}

		/// <summary>
		/// Do extra initializations.
		/// </summary>
		/// <param name="e">Event args.</param>
		protected override void OnDocumentLoaded(EventArgs e)
		{
			// Do extra initializations.
			base.OnDocumentLoaded(e);
			// Both first load and reload run the same open-time validation.
			this.OnDocumentLoaded();
		}

		/// <summary>
		/// Do extra initializations.
		/// </summary>
		/// <param name="e">Event args.</param>
		protected override void OnDocumentReloaded(EventArgs e)
		{
			// Do extra initializations.
			base.OnDocumentReloaded(e);
			this.OnDocumentLoaded();
		}

		/// <summary>
		/// Do extra initializations.
		/// </summary>
		protected virtual void OnDocumentLoaded()
		{
			this.ValidationController.Validate(this.Store, ValidationCategories.Open);
		}
		#endregion
		
		#region Save Methods
		/// <summary>
		/// Determines whether the document can be saved
		/// </summary>
		/// <param name="allowUserInterface">If true then an invalid model can put up user interface to inform the user; otherwise, it must fail silently.</param>
		/// <returns>Whether Document Model can save</returns>
		protected override bool CanSave(bool allowUserInterface)
		{
			// Without UI a separate controller is used, so silent checks leave this document's
			// error list untouched.
			VsValidationController validationController = allowUserInterface ? this.ValidationController : this.CreateValidationController();
			if (validationController == null)
			{
				return true;
			}
			// Load rules are checked first; a model that fails them could not be reopened once
			// saved.
			bool loadValidationFailed = !validationController.Validate(this.Store, ValidationCategories.Load) && validationController.ErrorMessages.Count > 0;
			if(allowUserInterface)
			{
				bool saveValidationFailed = false;
				// Save rules are run only when load rules pass, so the user sees a single warning
				// naming the worse problem.
				if(!loadValidationFailed)
				{
					validationController.Validate(this.Store, ValidationCategories.Save);
					saveValidationFailed = !(validationController.ErrorMessages.Count == 0);
				}
				
				if(loadValidationFailed || saveValidationFailed)
				{
					string msg = loadValidationFailed ? "UnloadableSaveValidationFailed" : "SaveValidationFailed";
					DialogResult dlgResult = PackageUtility.ShowMessageBox(this.ServiceProvider, UIProcessDesignerDomainModel.SingletonResourceManager.GetString(msg),
						OLEMSGBUTTON.OLEMSGBUTTON_YESNO, OLEMSGDEFBUTTON.OLEMSGDEFBUTTON_SECOND, OLEMSGICON.OLEMSGICON_WARNING);
					// With UI the user may choose to save anyway, even an unloadable model; "No"
					// is the default button.
					return (dlgResult == DialogResult.Yes);
				}
			}
			
			//If we cannot load it, we should not allow saving - doing so can only cause data loss.
			return !loadValidationFailed;
		}
		
		/// <summary>
		/// Perform extra post save actions
		/// </summary>
		/// <param name="e">Document save options</param>
		protected override void OnDocumentSaved(EventArgs e)
		{
			base.OnDocumentSaved(e);

			// Notify the diagram docdata that the document has been saved
			// so that the new name is used for the diagram file next time the
			// diagram document is saved.
			DocumentSavedEventArgs docSavedArgs = e as DocumentSavedEventArgs;
			if (docSavedArgs != null)
			{
				// Skip renamings
				if (this.ServiceProvider != null && String.Compare(docSavedArgs.OldFileName, docSavedArgs.NewFileName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					IVsRunningDocumentTable runningDocTable = (IVsRunningDocumentTable)(this.ServiceProvider.GetService(typeof(IVsRunningDocumentTable)));
					if (runningDocTable != null && this.diagramDocumentLockHolder != null && this.diagramDocumentLockHolder.SubordinateDocData != null)
					{
						ErrorHandler.ThrowOnFailure(runningDocTable.NotifyOnAfterSave(this.diagramDocumentLockHolder.SubordinateDocData.Cookie));
					}
				}
			}
		}
		
		/// <summary>
		/// Perform model file save.
		/// </summary>
		/// <param name="fileName">Model file name</param>
		protected override void Save(string fileName)
		{
			SerializationResult serializationResult = new SerializationResult();
			UIProcessForm rootElement = (UIProcessForm)this.RootElement;
			// Names that differ only by case count as the same file, as Windows paths do.
			bool isDifferentFile = String.Compare(fileName, FileName, StringComparison.OrdinalIgnoreCase) != 0;
			IList<PresentationElement> presentationRoots = PresentationViewsSubject.GetPresentation(this.RootElement);
		
			// The diagram is written with the model when saving in place or when no diagram lock
			// is held; a save-as with a held lock writes only the model.
			if (presentationRoots.Count > 0 && (!isDifferentFile || diagramDocumentLockHolder == null))
			{
				// Only the first presentation of the root is saved, and only if it is this
				// designer's diagram type.
				UIProcessDesignerDiagram diagram = presentationRoots[0] as UIProcessDesignerDiagram;
				if (diagram != null)
				{
					string diagramFileName = fileName + DiagramExtension;
					try
					{
						// File change notifications are paused so writing the diagram does not
						// prompt a reload of the document's own file.
						this.SuspendFileChangeNotification(diagramFileName);
						UIProcessDesignerSerializationHelper.Instance.SaveModelAndDiagram(serializationResult, rootElement, fileName, diagram, diagramFileName, this.Encoding, false);
					}
					finally
					{
						this.ResumeFileChangeNotification(diagramFileName);
					}
				}
			}
			else
			{
				// With no diagram to save, only the model file is written and any existing diagram
				// file is left as it is.
				UIProcessDesignerSerializationHelper.Instance.SaveModel(serializationResult, rootElement, fileName, this.Encoding, false);
			}
			// Check for errors
			this.SuspendErrorListRefresh();
			try
			{
				foreach (SerializationMessage message in serializationResult)
				{
					this.AddErrorListItem(new SerializationErrorListItem(this.ServiceProvider, message));
				}
			}
			finally
			{
				this.ResumeErrorListRefresh();
			}
			// The error list is filled before throwing so the failure's messages stay visible.
			if (serializationResult.Failed)
			{
				throw new InvalidOperationException(UIProcessDesignerDomainModel.SingletonResourceManager.GetString("CannotSaveDocument"));
			}
		}
		
		/// <summary>
		/// Marks the document as changed, even though the change might affect the model in a way that makes it unrecoverable in the backup.
		/// </summary>
		public override void MarkDocumentChangedForBackup()
		{
			base.MarkDocumentChangedForBackup();
			if( diagramDocumentLockHolder != null && diagramDocumentLockHolder.SubordinateDocData != null )
			{
				// The subordinate diagram is marked too, so its backup follows the model's.
				diagramDocumentLockHolder.SubordinateDocData.MarkDocumentChangedForBackup();
			}
		}
		
		/// <summary>
		/// Saves the subordinate file of the specified document.
		/// </summary>
		/// <param name="subordinateDocument">The subordinate document to save.</param>
		/// <param name="fileName">The name of the subordinate file.</param>
		protected override void SaveSubordinateFile(DocData subordinateDocument, string fileName)
		{
			SerializationResult serializationResult = new SerializationResult();
			IList<PresentationElement> presentationRoots = PresentationViewsSubject.GetPresentation(this.RootElement);
			if (presentationRoots.Count > 0)
			{
				UIProcessDesignerDiagram diagram = presentationRoots[0] as UIProcessDesignerDiagram;
				if (diagram != null)
				{
					try
					{
						this.SuspendFileChangeNotification(fileName);
						UIProcessDesignerSerializationHelper.Instance.SaveDiagram(serializationResult, diagram, fileName, this.Encoding, false);
					}
					finally
					{
						this.ResumeFileChangeNotification(fileName);
					}
				}
			}
			// Check for errors
			this.SuspendErrorListRefresh();
			try
			{
				foreach (SerializationMessage message in serializationResult)
				{
					this.AddErrorListItem(new SerializationErrorListItem(this.ServiceProvider, message));
				}
			}
			finally
			{
				this.ResumeErrorListRefresh();
			}
			// The running document table learns of the diagram save only on success; failure
			// throws after the messages are listed.
			if (!serializationResult.Failed)
			{
				if (this.ServiceProvider != null)
				{
					IVsRunningDocumentTable runningDocTable = (IVsRunningDocumentTable)(this.ServiceProvider.GetService(typeof(IVsRunningDocumentTable)));
					if (runningDocTable != null && this.diagramDocumentLockHolder != null && this.diagramDocumentLockHolder.SubordinateDocData != null)
					{
						ErrorHandler.ThrowOnFailure(runningDocTable.NotifyOnAfterSave(this.diagramDocumentLockHolder.SubordinateDocData.Cookie));
					}
				}
			}
			else
			{
				throw new InvalidOperationException(UIProcessDesignerDomainModel.SingletonResourceManager.GetString("CannotSaveDocument"));
			}
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Get the extension that is used for diagram files
		/// </summary>
		protected virtual string DiagramExtension
		{
			get
			{
				return (".diagram");
			}
		}
	
		/// <summary>
		/// Gets the serialized model for comparing
		/// </summary>
		protected override string SerializedModel
		{
			get
			{
				UIProcessForm rootElement = this.RootElement as UIProcessForm;
				string xmlString = string.Empty;
				if (rootElement != null)
				{
					// A root that is not a UIProcessForm yields an empty string, not an exception.
					xmlString = UIProcessDesignerSerializationHelper.Instance.GetSerializedModelString(rootElement, this.Encoding);
				}
				return xmlString;
			}
		}
		#endregion
	}
}
