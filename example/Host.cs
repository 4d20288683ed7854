// The example host: plays Visual Studio's part for the UI Process Designer package, and no more.
// It creates the package, sites it, lets Initialize register its parts, opens the .uip named on the
// command line through the registered editor factory, and shows in one window the doc view, the toolbox,
// a property grid for the selection with its F1 keyword, the error list and, on the package's View
// command, the model explorer; the package's commands and Save are on the menu.
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Shell;

namespace UIProcessDesignerHost
{
	internal static class Host
	{
		/// <summary>
		/// Keyed into menu.CommandNames below so that the package's view-explorer command gets a
		/// readable label in the Model menu.
		/// </summary>
		private static readonly CommandID ViewExplorerCommand = new CommandID(new Guid("b9401c0e-ae98-4f25-b04d-25e81322bcf2"), 1);

		[STAThread]
		private static int Main(string[] args)
		{
			// Exit codes are 2 for wrong usage, 1 when the document fails to open, 0 after the
			// window closes, or TemplateRunner's own result for a .tt file.
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: UIProcessDesignerHost file.uip | template.tt");
				return 2;
			}
			// A .tt argument goes straight to TemplateRunner, without visual styles, a package
			// instance or a window.
			if (args[0].EndsWith(".tt", StringComparison.OrdinalIgnoreCase))
			{
				return TemplateRunner.Run(args[0]);
			}
			Application.EnableVisualStyles();

			// Visual Studio finds the package by its registration and creates it; the type is internal.
			Type packageType = Type.GetType("SelvoFen.UIProcessDesigner.UIProcessDesignerPackage, SelvoFen.UIProcessDesigner.DslPackage", true);
			// The true argument lets Activator use a non-public parameterless constructor.
			ModelingPackage package = (ModelingPackage)Activator.CreateInstance(packageType, true);
			package.SetSite(new ServiceContainer());
			// Each service is cast to its concrete class because the host uses members the
			// interfaces lack, such as CommandNames, Items, Changed, F1Keyword and CategoryNames.
			// A service of another class makes the cast throw InvalidCastException.
			OleMenuCommandService menu = (OleMenuCommandService)package.GetService(typeof(IMenuCommandService));
			ErrorList errors = (ErrorList)package.GetService(typeof(ErrorList));
			MonitorSelectionService monitor = (MonitorSelectionService)package.GetService(typeof(IMonitorSelectionService));
			HelpContextService help = (HelpContextService)package.GetService(typeof(IHelpService));
			ToolboxService toolbox = (ToolboxService)package.GetService(typeof(IToolboxService));

			string caption;
			ModelingDocView view;
			try
			{
				// The argument is made absolute before opening, so a relative path given on the
				// command line still names the file.
				view = package.FindEditorFactory(args[0]).CreateEditorInstance(System.IO.Path.GetFullPath(args[0]), null, VSConstants.VSITEMID_NIL, null, null, out caption);
			}
			catch (InvalidOperationException ex)
			{
				// On a load failure, the message box shows the exception text followed by each
				// entry of the error list, one per line.
				MessageBox.Show(ex.Message + Environment.NewLine + string.Join(Environment.NewLine, errors.Items), "UI Process Designer");
				return 1;
			}

			Form window = new Form { Text = "UI Process Designer - " + System.IO.Path.GetFileName(args[0]), Width = 1200, Height = 800 };
			ListBox toolboxList = new ListBox { Dock = DockStyle.Left, Width = 180, IntegralHeight = false };
			// "Pointer" is a plain string, so selecting it makes SelectedItem as ToolboxItem null,
			// and that clears the toolbox selection.
			toolboxList.Items.Add("Pointer");
			foreach (string tab in toolbox.CategoryNames)
			{
				foreach (ToolboxItem item in toolbox.GetToolboxItems(tab)) toolboxList.Items.Add(item);
			}
			toolboxList.DisplayMember = "DisplayName";
			toolboxList.SelectedIndexChanged += (s, e) => toolbox.SetSelectedToolboxItem(toolboxList.SelectedItem as ToolboxItem);
			// When the toolbox selection is cleared from elsewhere, the list moves back to the
			// Pointer entry so that both agree.
			toolbox.SelectedItemChanged += (s, e) => { if (toolbox.GetSelectedToolboxItem() == null) toolboxList.SelectedIndex = 0; };

			PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
			Label keyword = new Label { Dock = DockStyle.Bottom, Height = 20 };
			Panel right = new Panel { Dock = DockStyle.Right, Width = 300 };
			right.Controls.Add(grid);
			right.Controls.Add(keyword);
			monitor.SelectionChanged += (s, e) =>
			{
				// Only the first selected object is shown, and an empty selection clears the grid.
				// For a shape the grid gets its subject, so the model element's properties appear
				// instead of the shape's.
				object selected = monitor.CurrentSelection.Cast<object>().FirstOrDefault();
				PresentationElement shape = selected as PresentationElement;
				grid.SelectedObject = shape != null && shape.Subject != null ? shape.Subject : selected;
				keyword.Text = "F1: " + help.F1Keyword;
			};

			ListBox errorList = new ListBox { Dock = DockStyle.Bottom, Height = 140, IntegralHeight = false };
			// The list is rebuilt whole on each change. The fill after this handler covers
			// messages logged while the document was opening, before the handler existed.
			errors.Changed += (s, e) => { errorList.Items.Clear(); errorList.Items.AddRange(errors.Items.ToArray()); };
			errorList.Items.AddRange(errors.Items.ToArray());

			SplitContainer center = new SplitContainer { Dock = DockStyle.Fill };
			view.Window.Dock = DockStyle.Fill;
			center.Panel1.Controls.Add(view.Window);
			// Panel2 stays hidden until the package shows a tool window. Each ToolWindowShown
			// clears the panel first, so only the latest tool window is shown.
			center.Panel2Collapsed = true;
			package.ToolWindowShown += (s, e) =>
			{
				Control explorer = ((ToolWindow)s).Window;
				explorer.Dock = DockStyle.Fill;
				center.Panel2.Controls.Clear();
				center.Panel2.Controls.Add(explorer);
				center.Panel2Collapsed = false;
			};

			MenuStrip menuStrip = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("File");
			file.DropDownItems.Add("Save", null, (s, e) => Save(view.DocData));
			file.DropDownItems.Add("Exit", null, (s, e) => window.Close());
			ToolStripMenuItem model = new ToolStripMenuItem("Model");
			menu.CommandNames[ViewExplorerCommand] = "View UI Process Designer Explorer";
			menu.CommandNames[CommonModelingCommands.ValidateModel] = "Validate All";
			menu.CommandNames[CommonModelingCommands.Validate] = "Validate";
			menu.CommandNames[StandardCommands.Delete] = "Delete";
			// Builds one menu item per command registered at this point. Each item invokes its
			// command by CommandID through GlobalInvoke, and Delete also gets the Delete key.
			foreach (MenuCommand command in menu.Commands)
			{
				MenuCommand c = command;
				ToolStripMenuItem item = new ToolStripMenuItem(menu.GetName(c), null, (s, e) => menu.GlobalInvoke(c.CommandID));
				if (c.CommandID.Equals(StandardCommands.Delete)) item.ShortcutKeys = Keys.Delete;
				model.DropDownItems.Add(item);
			}
			model.DropDownOpening += (s, e) =>
			{
				foreach (ToolStripMenuItem item in model.DropDownItems)
				{
					// Items are matched back to commands by label, so when two commands share a
					// name, both items follow the first. QueryStatus refreshes Enabled just before
					// the menu drops down.
					MenuCommand c = menu.Commands.First(m => menu.GetName(m) == item.Text);
					OleMenuCommandService.QueryStatus(c);
					item.Enabled = c.Enabled;
				}
			};
			menuStrip.Items.Add(file);
			menuStrip.Items.Add(model);

			window.Controls.Add(center);
			window.Controls.Add(right);
			window.Controls.Add(toolboxList);
			window.Controls.Add(errorList);
			window.Controls.Add(menuStrip);
			window.MainMenuStrip = menuStrip;
			// Closing the window disposes the document data without saving; changes are written
			// only through File > Save.
			window.FormClosed += (s, e) => view.DocData.Dispose();
			Application.Run(window);
			return 0;
		}

		private static void Save(ModelingDocData docData)
		{
			try
			{
				// Only InvalidOperationException is caught and shown in a message box. Any other
				// exception from saving propagates to the caller.
				docData.SaveDocData();
			}
			catch (InvalidOperationException ex)
			{
				MessageBox.Show(ex.Message, "UI Process Designer");
			}
		}
	}
}
