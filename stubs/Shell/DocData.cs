// Stand-in for the Visual Studio modeling SDK's document data (DocData, ModelingDocData and their helpers in
// Microsoft.VisualStudio.Modeling.Shell), which no package registry serves; written from the project's
// callers. LoadDocData makes a store with the document's domain models, runs the derived Load in a
// transaction, lets each view load, then raises OnDocumentLoaded; SaveDocData asks CanSave, runs Save and
// raises OnDocumentSaved. Serialization messages go to the document's list and the shell's error list.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Modeling.Shell
{
	public partial class DocumentSavedEventArgs : EventArgs
	{
		public DocumentSavedEventArgs(string oldFileName, string newFileName)
		{
			OldFileName = oldFileName;
			NewFileName = newFileName;
		}

		public string OldFileName { get; private set; }
		public string NewFileName { get; private set; }
	}

	public abstract partial class DocData : IDisposable
	{
		protected DocData(IServiceProvider serviceProvider, Guid editorFactoryId)
		{
			ServiceProvider = serviceProvider;
			EditorFactoryId = editorFactoryId;
		}

		public IServiceProvider ServiceProvider { get; private set; }
		public Guid EditorFactoryId { get; private set; }
		public string FileName { get; protected set; }
		/// <summary>The document's cookie in the running document table (0 when it is not registered there).</summary>
		public uint Cookie { get; set; }
		public IVsHierarchy Hierarchy { get; set; }
		public uint ItemId { get; set; }
		public virtual bool IsDirty { get; protected set; }

		/// <summary>Marks the document changed, so it counts as unsaved.</summary>
		public virtual void MarkDocumentChangedForBackup()
		{
			IsDirty = true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) { }
	}

	public abstract partial class ModelingDocData : DocData
	{
		private readonly List<ModelingDocView> views = new List<ModelingDocView>();
		private readonly List<ErrorListItem> errorListItems = new List<ErrorListItem>();
		private Store store;
		private ModelElement rootElement;

		protected ModelingDocData(IServiceProvider serviceProvider, Guid editorFactoryId) : base(serviceProvider, editorFactoryId)
		{
			Encoding = Encoding.UTF8;
		}

		public Store Store { get { return store; } }
		public ModelElement RootElement { get { return rootElement; } }
		public Encoding Encoding { get; private set; }
		public bool IsLoaded { get; private set; }


		protected virtual string FormatList { get { return string.Empty; } }

		/// <summary>The model as it would be saved, to compare against.</summary>
		protected virtual string SerializedModel { get { return string.Empty; } }

		protected abstract IList<Type> GetDomainModels();
		protected abstract void Load(string fileName, bool isReload);
		protected abstract void Save(string fileName);
		protected virtual bool CanSave(bool allowUserInterface) { return true; }
		protected virtual void SaveSubordinateFile(DocData subordinateDocument, string fileName) { }
		internal void CallSaveSubordinateFile(DocData subordinateDocument, string fileName) { SaveSubordinateFile(subordinateDocument, fileName); }

		protected void SetRootElement(ModelElement element)
		{
			rootElement = element;
		}

		internal void AddView(ModelingDocView view) { views.Add(view); }
		internal void RemoveView(ModelingDocView view) { views.Remove(view); }

		public void LoadDocData(string fileName)
		{
			LoadDocData(fileName, false);
		}

		private void LoadDocData(string fileName, bool isReload)
		{
			ClearErrorListItems();
			IsLoaded = false;
			if (store != null) store.Dispose();
			rootElement = null;
			FileName = fileName;
			Encoding = DetectEncoding(fileName);
			store = new Store(ServiceProvider);
			store.LoadDomainModels(GetDomainModels().ToArray());
			using (Transaction transaction = store.TransactionManager.BeginTransaction("Load " + Path.GetFileName(fileName), true))
			{
				Load(fileName, isReload);
				if (transaction.IsActive) transaction.Commit();
			}
			foreach (ModelingDocView view in views.ToList())
			{
				if (!view.CallLoadView()) throw new InvalidOperationException("The view has nothing to show for " + fileName + ".");
			}
			store.TransactionManager.TransactionCommitted += (sender, e) => IsDirty = true;
			IsDirty = false;
			IsLoaded = true;
			if (isReload) OnDocumentReloaded(EventArgs.Empty);
			else OnDocumentLoaded(EventArgs.Empty);
		}

		private static Encoding DetectEncoding(string fileName)
		{
			if (!File.Exists(fileName) || new FileInfo(fileName).Length == 0) return Encoding.UTF8;
			using (StreamReader reader = new StreamReader(fileName, Encoding.UTF8, true))
			{
				reader.Peek();
				return reader.CurrentEncoding;
			}
		}

		protected virtual void OnDocumentLoaded(EventArgs e) { }
		protected virtual void OnDocumentReloaded(EventArgs e) { }
		protected virtual void OnDocumentSaved(EventArgs e) { }

		public bool SaveDocData()
		{
			return SaveDocData(FileName);
		}

		/// <summary>Saves to the file unless CanSave refuses; false when refused.</summary>
		public bool SaveDocData(string fileName)
		{
			if (!CanSave(true)) return false;
			string oldFileName = FileName;
			ClearErrorListItems();
			Save(fileName);
			FileName = fileName;
			IsDirty = false;
			OnDocumentSaved(new DocumentSavedEventArgs(oldFileName, fileName));
			return true;
		}

		#region Error list
		private ErrorList SharedErrorList { get { return ServiceProvider != null ? ServiceProvider.GetService(typeof(ErrorList)) as ErrorList : null; } }

		public void AddErrorListItem(ErrorListItem item)
		{
			errorListItems.Add(item);
			if (SharedErrorList != null) SharedErrorList.Add(item);
		}

		private void ClearErrorListItems()
		{
			if (errorListItems.Count == 0) return;
			SuspendErrorListRefresh();
			foreach (ErrorListItem item in errorListItems)
			{
				if (SharedErrorList != null) SharedErrorList.Remove(item);
			}
			errorListItems.Clear();
			ResumeErrorListRefresh();
		}

		protected void SuspendErrorListRefresh()
		{
			if (SharedErrorList != null) SharedErrorList.SuspendRefresh();
		}

		protected void ResumeErrorListRefresh()
		{
			if (SharedErrorList != null) SharedErrorList.ResumeRefresh();
		}
		#endregion

		/// <summary>Has the shell's file change service ignore the file while the document writes it.</summary>
		protected void SuspendFileChangeNotification(string fileName)
		{
			IVsFileChangeEx fileChange = ServiceProvider != null ? ServiceProvider.GetService(typeof(SVsFileChangeEx)) as IVsFileChangeEx : null;
			if (fileChange != null) fileChange.IgnoreFile(0, fileName, 1);
		}

		protected void ResumeFileChangeNotification(string fileName)
		{
			IVsFileChangeEx fileChange = ServiceProvider != null ? ServiceProvider.GetService(typeof(SVsFileChangeEx)) as IVsFileChangeEx : null;
			if (fileChange != null) fileChange.IgnoreFile(0, fileName, 0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (ModelingDocView view in views.ToList()) view.Dispose();
				ClearErrorListItems();
				if (store != null) store.Dispose();
				store = null;
				rootElement = null;
				IsLoaded = false;
			}
			base.Dispose(disposing);
		}
	}

	public partial class SerializationErrorListItem : ErrorListItem
	{
		public SerializationErrorListItem(IServiceProvider serviceProvider, SerializationMessage message)
			: base(message.Message, CategoryOf(message.Kind), message.Location, message.Line, message.Column)
		{
			Message = message;
		}

		public SerializationMessage Message { get; private set; }

		private static TaskErrorCategory CategoryOf(SerializationMessageKind kind)
		{
			return kind == SerializationMessageKind.Error ? TaskErrorCategory.Error : kind == SerializationMessageKind.Warning ? TaskErrorCategory.Warning : TaskErrorCategory.Message;
		}
	}

	/// <summary>Finds the schemas for a namespace among the .xsd files of the shell's schema folder
	/// (Xml/Schemas beside the host).</summary>
	public partial class ModelingSchemaResolver : ISchemaResolver
	{
		private readonly IServiceProvider serviceProvider;

		public ModelingSchemaResolver(IServiceProvider serviceProvider)
		{
			this.serviceProvider = serviceProvider;
		}

		public IList<string> ResolveSchema(string targetNamespace)
		{
			string folder = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml"), "Schemas");
			if (!Directory.Exists(folder)) return new string[0];
			return Directory.GetFiles(folder, "*.xsd").Where(f => TargetNamespaceOf(f) == targetNamespace).ToList();
		}

		private static string TargetNamespaceOf(string schemaFile)
		{
			try
			{
				using (XmlReader reader = XmlReader.Create(schemaFile))
				{
					reader.MoveToContent();
					return reader.GetAttribute("targetNamespace");
				}
			}
			catch (XmlException)
			{
				return null;
			}
		}
	}

	/// <summary>A subordinate file's document (the diagram beside a model), saved through its primary document.</summary>
	public partial class SubordinateDocData : DocData
	{
		private readonly ModelingDocData primary;

		public SubordinateDocData(IServiceProvider serviceProvider, ModelingDocData primary, string fileName, uint itemId) : base(serviceProvider, Guid.Empty)
		{
			this.primary = primary;
			FileName = fileName;
			ItemId = itemId;
			Hierarchy = primary.Hierarchy;
		}

		public void Save()
		{
			primary.CallSaveSubordinateFile(this, FileName);
			IsDirty = false;
		}
	}

	public sealed partial class SubordinateDocumentLockHolder : IDisposable
	{
		public SubordinateDocumentLockHolder(SubordinateDocData subordinateDocData) { SubordinateDocData = subordinateDocData; }

		public SubordinateDocData SubordinateDocData { get; private set; }

		public void Dispose()
		{
			if (SubordinateDocData != null) SubordinateDocData.Dispose();
			SubordinateDocData = null;
		}
	}

	public static partial class SubordinateFileHelper
	{
		/// <summary>The item id of the child of the project item whose name ends with the extension, or VSITEMID_NIL.</summary>
		public static uint GetChildProjectItemId(IVsHierarchy hierarchy, uint itemId, string extension)
		{
			object value;
			if (hierarchy.GetProperty(itemId, (int)__VSHPROPID.VSHPROPID_FirstChild, out value) != VSConstants.S_OK) return VSConstants.VSITEMID_NIL;
			for (uint child = ToItemId(value); child != VSConstants.VSITEMID_NIL; child = ToItemId(value))
			{
				object name;
				if (hierarchy.GetProperty(child, (int)__VSHPROPID.VSHPROPID_Name, out name) == VSConstants.S_OK && name is string && ((string)name).EndsWith(extension, StringComparison.OrdinalIgnoreCase)) return child;
				if (hierarchy.GetProperty(child, (int)__VSHPROPID.VSHPROPID_NextSibling, out value) != VSConstants.S_OK) break;
			}
			return VSConstants.VSITEMID_NIL;
		}

		private static uint ToItemId(object value)
		{
			return value is int ? unchecked((uint)(int)value) : value is uint ? (uint)value : VSConstants.VSITEMID_NIL;
		}

		/// <summary>Holds the subordinate file's document for the primary one, so it is saved through it.</summary>
		public static SubordinateDocumentLockHolder LockSubordinateDocument(IServiceProvider serviceProvider, ModelingDocData primary, string fileName, uint itemId)
		{
			return new SubordinateDocumentLockHolder(new SubordinateDocData(serviceProvider, primary, fileName, itemId));
		}
	}
}
