/*
 * Runs the designer package end to end without a Visual Studio shell. The constructor creates the
 * package by reflection, sites it in a service container that holds only the answering UI service,
 * and takes its menu command service and error list. Open asks the package's editor factory for a
 * document view over a file, and CopySample puts the sample model and diagram in a fresh temporary
 * folder. One test opens, selects, deletes through the menu, validates, shows the model explorer
 * and saves, checking the answer to the save question. The other opens an empty file as a new
 * model and checks that broken XML is refused.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Shell;
using Xunit;

namespace SelvoFen.UIProcessDesigner.Tests
{
	/// <summary>Answers the package's "save anyway?" question as a user would.</summary>
	internal sealed class AnsweringUIService : IUIService
	{
		/// <summary>
		/// Starts as No, so the save question is refused until a test sets Yes.
		/// </summary>
		public DialogResult Answer = DialogResult.No;
		public IDictionary Styles { get { return new Hashtable(); } }
		public bool CanShowComponentEditor(object component) { return false; }
		public IWin32Window GetDialogOwnerWindow() { return null; }
		public void SetUIDirty() { }
		public bool ShowComponentEditor(object component, IWin32Window parent) { return false; }
		/// <summary>
		/// Any dialog is cancelled; only the message-box question gets a real answer.
		/// </summary>
		public DialogResult ShowDialog(Form form) { return DialogResult.Cancel; }
		public void ShowError(string message) { }
		public void ShowError(Exception ex) { }
		public void ShowError(Exception ex, string message) { }
		public void ShowMessage(string message) { }
		public void ShowMessage(string message, string caption) { }
		public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) { return Answer; }
		public bool ShowToolWindow(Guid toolWindow) { return false; }
	}

	/// <summary>The package as the example host starts it: created by its registration, sited, initialized.</summary>
	public class PackageTests
	{
		/// <summary>
		/// A package command that the main test expects to show the model explorer.
		/// </summary>
		private static readonly CommandID ViewExplorer = new CommandID(new Guid("b9401c0e-ae98-4f25-b04d-25e81322bcf2"), 1);
		private readonly AnsweringUIService ui = new AnsweringUIService();
		private readonly ModelingPackage package;
		private readonly OleMenuCommandService menu;
		private readonly ErrorList errors;

		public PackageTests()
		{
			ServiceContainer site = new ServiceContainer();
			// Registered before the package is sited, so it is in the container from the moment
			// the package gets its site.
			site.AddService(typeof(IUIService), ui);
			package = (ModelingPackage)Activator.CreateInstance(Type.GetType("SelvoFen.UIProcessDesigner.UIProcessDesignerPackage, SelvoFen.UIProcessDesigner.DslPackage", true), true);
			package.SetSite(site);
			// The package answers these services itself; the casts fail if it returns other types.
			menu = (OleMenuCommandService)package.GetService(typeof(IMenuCommandService));
			errors = (ErrorList)package.GetService(typeof(ErrorList));
		}

		private SingleDiagramDocView Open(string file)
		{
			string caption;
			// Uses the editor factory that the package finds for the file. The hierarchy arguments
			// are null or VSITEMID_NIL because no project owns the file, and the cast expects a
			// single-diagram view.
			return (SingleDiagramDocView)package.FindEditorFactory(file).CreateEditorInstance(file, null, VSConstants.VSITEMID_NIL, null, null, out caption);
		}

		private static string CopySample()
		{
			// A new folder for each call, so tests and reruns never share or overwrite one
			// another's files.
			string dir = Path.Combine(Path.GetTempPath(), "uip-package-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, "Sample.uip");
			File.Copy(SerializationTests.SamplePath, file);
			// The diagram is copied beside the model under the model's name plus ".diagram", the
			// pair Open expects.
			File.Copy(SerializationTests.SamplePath + ".diagram", file + ".diagram");
			return file;
		}

		[Fact]
		public void OpenEditValidateExploreAndSaveThroughThePackage()
		{
			Assert.Equal(28, package.ToolboxItems.Count);
			string file = CopySample();
			SingleDiagramDocView view = Open(file);
			UIProcessForm form = (UIProcessForm)view.DocData.RootElement;
			Assert.Equal("CustomerSignUp", form.Name);
			// One shape per resource plus one for the form's action; connectors are left out of
			// the count.
			Assert.Equal(form.FormResources.Count + 1, view.Diagram.NestedChildShapes.Count(s => !(s is TransitionConnector)));

			FormResource first = form.FormResources.First();
			// Selecting the element is expected to make its shape the primary selection and set
			// the help keyword to the element's full type name, here a TextEntry.
			view.SetSelectedComponents(new[] { first });
			Assert.Same(first, ((ShapeElement)view.PrimarySelection).Subject);
			Assert.Equal("SelvoFen.UIProcessDesigner.TextEntry", ((HelpContextService)package.GetService(typeof(IHelpService))).F1Keyword);

			// Delete acts on the current selection, so the first resource is removed and the
			// document becomes dirty.
			Assert.True(menu.GlobalInvoke(StandardCommands.Delete));
			Assert.True(first.IsDeleted);
			Assert.True(view.DocData.IsDirty);

			using (Transaction t = form.Store.TransactionManager.BeginTransaction("unname"))
			{
				// Blanks the title of the new first resource so that validation, run next from the
				// menu, puts an error about Title into the error list.
				form.FormResources.First().Title = "";
				t.Commit();
			}
			Assert.True(menu.GlobalInvoke(CommonModelingCommands.ValidateModel));
			Assert.Contains(errors.Items, e => e.Category == TaskErrorCategory.Error && e.Text.Contains("Title"));

			Assert.True(menu.GlobalInvoke(ViewExplorer));
			ModelExplorerToolWindow explorer = package.ToolWindows.OfType<ModelExplorerToolWindow>().Single();
			Assert.True(explorer.IsVisible);
			Assert.Contains(Nodes(explorer.TreeContainer.Tree.Nodes), n => n.Text == "Age");

			// With that error in the model, the save asks first: the answer No refuses it, and Yes
			// lets it through.
			Assert.False(view.DocData.SaveDocData());
			ui.Answer = DialogResult.Yes;
			Assert.True(view.DocData.SaveDocData());
			view.DocData.Dispose();
			UIProcessForm reopened = (UIProcessForm)Open(file).DocData.RootElement;
			Assert.Equal(form.FormResources.Select(r => r.Name), reopened.FormResources.Select(r => r.Name));
			// The empty title was saved as it stood, so the Yes answer wrote the model unchanged.
			Assert.Equal("", reopened.FormResources.First().Title);
		}

		private static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
		{
			// Walks the tree depth first, each node before its children, so nested explorer
			// entries are searched too.
			foreach (TreeNode node in nodes)
			{
				yield return node;
				foreach (TreeNode child in Nodes(node.Nodes)) yield return child;
			}
		}

		[Fact]
		public void EmptyFileOpensAsANewModelAndABrokenFileIsRefused()
		{
			// Only the copy's folder is used, as a place for the two new files.
			string dir = Path.GetDirectoryName(CopySample());
			string empty = Path.Combine(dir, "New.uip");
			// A zero-length file is expected to open as a new model with a form and no shapes.
			File.WriteAllText(empty, "");
			SingleDiagramDocView view = Open(empty);
			Assert.IsType<UIProcessForm>(view.DocData.RootElement);
			Assert.Empty(view.Diagram.NestedChildShapes);

			string broken = Path.Combine(dir, "Broken.uip");
			File.WriteAllText(broken, "<uIProcessForm><oops");
			// An unclosed tag must make opening throw with the localized CannotOpenDocument text
			// and leave an error for that file in the error list.
			InvalidOperationException refused = Assert.Throws<InvalidOperationException>(() => Open(broken));
			Assert.Equal(UIProcessDesignerDomainModel.SingletonResourceManager.GetString("CannotOpenDocument"), refused.Message);
			Assert.Contains(errors.Items, e => e.Document == broken && e.Category == TaskErrorCategory.Error);
		}
	}
}
