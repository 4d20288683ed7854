/*
 * Exercises the designer's property editors the way the property grid does. GridContext plays the
 * grid's descriptor context and its services: it fetches the property's UITypeEditor, runs it, and
 * writes the returned value back through the property descriptor. A drop-down editor gets its
 * choice from the pick string, and a dialog editor gets the dialogUser callback, which drives the
 * form's controls by name. Each test then checks that the model property holds what the simulated
 * user chose.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using SelvoFen.UIProcessDesigner.UIEditors;
using Xunit;

namespace SelvoFen.UIProcessDesigner.Tests
{
	/// <summary>Plays the property grid: its context and services, with a user who picks or types a value.</summary>
	internal sealed class GridContext : ITypeDescriptorContext, IServiceProvider, IWindowsFormsEditorService, IUIService
	{
		/// <summary>
		/// Plays the user at a modal dialog. It is read only by ShowDialog, so it may be null for
		/// editors that only drop down a list.
		/// </summary>
		private readonly Func<Form, DialogResult> dialogUser;
		/// <summary>
		/// The list item a drop-down editor should end with selected; null for dialog editors.
		/// </summary>
		private readonly string pick;

		public GridContext(ModelElement element, string property, string pick, Func<Form, DialogResult> dialogUser)
		{
			Instance = element;
			// Looked up by name through TypeDescriptor; an unknown name leaves this null, and Edit
			// then throws.
			PropertyDescriptor = TypeDescriptor.GetProperties(element)[property];
			this.pick = pick;
			this.dialogUser = dialogUser;
		}

		public object Instance { get; private set; }
		public PropertyDescriptor PropertyDescriptor { get; private set; }
		public IContainer Container { get { return null; } }

		/// <summary>Edits the property with its [Editor] as the grid does and stores the result through the descriptor.</summary>
		public void Edit()
		{
			// A property with no editor leaves null here, and the next line then throws.
			UITypeEditor editor = (UITypeEditor)PropertyDescriptor.GetEditor(typeof(UITypeEditor));
			// This object is passed as both the context and the service provider, so every service
			// the editor asks for comes from GetService.
			object value = editor.EditValue(this, this, PropertyDescriptor.GetValue(Instance));
			PropertyDescriptor.SetValue(Instance, value);
		}

		/// <summary>
		/// Returns this object for any interface it implements, including
		/// IWindowsFormsEditorService and IUIService, and null for anything else.
		/// </summary>
		public object GetService(Type serviceType) { return serviceType.IsInstanceOfType(this) ? this : null; }
		public bool OnComponentChanging() { return true; }
		public void OnComponentChanged() { }

		public void DropDownControl(Control control)
		{
			// Stands in for the user's choice: the item is selected before the call returns. The
			// cast means an editor that drops anything other than a ListBox makes this throw.
			ListBox list = (ListBox)control;
			list.SelectedItem = pick;
		}
		public void CloseDropDown() { }
		public DialogResult ShowDialog(Form dialog) { return dialogUser(dialog); }

		public IDictionary Styles { get { return new Hashtable(); } }
		public bool CanShowComponentEditor(object component) { return false; }
		public IWin32Window GetDialogOwnerWindow() { return null; }
		public void SetUIDirty() { }
		public bool ShowComponentEditor(object component, IWin32Window parent) { return false; }
		public void ShowError(string message) { }
		public void ShowError(Exception ex) { }
		public void ShowError(Exception ex, string message) { }
		public void ShowMessage(string message) { }
		public void ShowMessage(string message, string caption) { }
		public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) { return DialogResult.OK; }
		public bool ShowToolWindow(Guid toolWindow) { return false; }
	}

	public class EditorTests
	{
		private static T Control<T>(Form form, string name) where T : Control
		{
			// Searches the dialog and all nested controls by name; Single fails if the name is
			// missing or repeated.
			return (T)form.Controls.Find(name, true).Single();
		}

		[Fact]
		public void DropDownEditorsStoreTheChosenValueInTheModel()
		{
			using (Store store = StoreTests.NewStore())
			{
				FormAction action;
				GraphicDisplay graphic;
				using (Transaction t = store.TransactionManager.BeginTransaction("new"))
				{
					action = new FormAction(store) { Name = "Go", ActionType = "None" };
					graphic = new GraphicDisplay(store) { Name = "Logo" };
					t.Commit();
				}
				// The dialog user is null because these editors only drop down a list.
				new GridContext(action, "ActionType", "SendToWebService", null).Edit();
				new GridContext(graphic, "DisplayMode", "StretchImage", null).Edit();
				Assert.Equal("SendToWebService", action.ActionType);
				Assert.Equal("StretchImage", graphic.DisplayMode);
			}
		}

		[Fact]
		public void SelectEntryEditorAddsAndRemovesOptions()
		{
			using (Store store = StoreTests.NewStore())
			{
				SingleSelectEntry entry;
				using (Transaction t = store.TransactionManager.BeginTransaction("new"))
				{
					// Options hold one colon-terminated item per choice, here Red and Green.
					entry = new SingleSelectEntry(store) { Name = "Colour", Options = "Red:Green:" };
					t.Commit();
				}
				new GridContext(entry, "Options", null, dialog =>
				{
					// The form is shown first because Button.PerformClick raises no click for a
					// control that cannot be selected, as on a hidden form.
					dialog.Show();
					Control<TextBox>(dialog, "txtEntry").Text = "Blue";
					// Adding Blue gives Red, Green, Blue; removing index 0 then drops Red, so the
					// stored value should be "Green:Blue:".
					Control<Button>(dialog, "btnAdd").PerformClick();
					Control<ListBox>(dialog, "lbItems").SelectedIndex = 0;
					Control<Button>(dialog, "btnRemove").PerformClick();
					Control<Button>(dialog, "btnOK").PerformClick();
					// The DialogResult the OK button leaves on the form becomes what ShowDialog
					// returns to the editor.
					return dialog.DialogResult;
				}).Edit();
				Assert.Equal("Green:Blue:", entry.Options);
			}
		}
	}
}
