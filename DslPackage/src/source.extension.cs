namespace SelvoFen.UIProcessDesigner
{
	#region Constants
	/// <summary>
	/// Generated constant values used across the package.
	/// </summary>
	static internal class Constants
	{
		/// <summary>File extension for files containing the designed Layer.</summary>
		public const string DesignerFileExtension = "uip";
		/// <summary>Product name in the About dialog box.</summary>
		public const string ProductName = "UI Process Designer";
		/// <summary>Company name in the About dialog box.</summary>
		public const string CompanyName = "SelvoFen";
		/// <summary>Product version in the About dialog box.</summary>
		public const string ProductVersion = "1.0.0.0";
		
		/// <summary>Guid for UIProcessDesigner package</summary>
		public const string UIProcessDesignerPackageId = "00d62b5e-a2f0-4128-bfeb-d08785db9139";
		
		/// <summary>Guid for UIProcessDesigner editor factory</summary>
		public const string UIProcessDesignerEditorFactoryId = "75b795d9-2051-4b19-b36e-5b3c33b5de60";
		/// <summary>
		/// Default extension for diagrams.
		/// </summary>
		public const string DefaultDiagramExtension = ".diagram";
		/// <summary>
		/// The Model Explorer tool window ID to show Model Explorer tool window
		/// </summary>
		public const string UIProcessDesignerModelExplorerToolWindowId = "1382beb7-34b5-42d5-99c4-76df90dcee9d";

		#region Command IDs
		/// <summary>
		/// Command set guid for our commands (used with IMenuCommandService).
		/// </summary>
		public const string UIProcessDesignerCommandSetId = "b9401c0e-ae98-4f25-b04d-25e81322bcf2";
		/// <summary>Menu Group ID for the context menu on UIProcessDesigner diagram.</summary>
		public static readonly System.ComponentModel.Design.CommandID UIProcessDesignerDiagramMenu = new System.ComponentModel.Design.CommandID(new System.Guid(Constants.UIProcessDesignerCommandSetId), 0x10000);
		/// <summary>Menu Group ID for the context menu in the Model Explorer.</summary>
		public static readonly System.ComponentModel.Design.CommandID UIProcessDesignerExplorerMenu = new System.ComponentModel.Design.CommandID(new System.Guid(Constants.UIProcessDesignerCommandSetId), 0x10001);
		/// <summary>Showing Model Explorer tool window command</summary>
		public static readonly System.ComponentModel.Design.CommandID ViewUIProcessDesignerExplorerCommand = new System.ComponentModel.Design.CommandID(new System.Guid(Constants.UIProcessDesignerCommandSetId), 1);
		#endregion
	}
	#endregion
}
