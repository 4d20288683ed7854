namespace SelvoFen.UIProcessDesigner.UIEditors
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// Implements a drop down selector for the form action type.
    /// </summary>
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class FormActionTypeUITypeEditor : UITypeEditor
    {
        /// <summary>
        /// The editor service that hosts the drop down selector.
        /// </summary>
        private IWindowsFormsEditorService _wfes;

        /// <summary>
        /// Gets the edit style.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Without a context there is no property to edit, so the base style (no drop-down) is
            // used.
            if (context == null)
            {
                return base.GetEditStyle(context);
            }

            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Closes the drop down when the list is clicked.
        /// </summary>
        /// <param name="pSender">The sender.</param>
        /// <param name="pArgs">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void List_Click(object pSender, EventArgs pArgs)
        {
            // _wfes is set only once EditValue has run, so a click arriving earlier does nothing.
            if (_wfes != null)
            {
                _wfes.CloseDropDown();
            }
        }

        /// <summary>
        /// Edits the value.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="provider">The provider.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without these there is no host to drop the list into, so the base behaviour leaves
            // the value unchanged.
            if (context == null
                || provider == null
                || context.PropertyDescriptor == null)
            {
                return base.EditValue(context, provider, value);
            }

            _wfes = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            ListBox lListBox = new ListBox();
            // Sorting shows the entries alphabetically, whatever order they are added in below.
            lListBox.Sorted = true;
            lListBox.Click += new EventHandler(this.List_Click);
            
            lListBox.Items.Add("None");
            lListBox.Items.Add("LoadNewForm");
            lListBox.Items.Add("SaveToDisk");
            lListBox.Items.Add("SendToWebService");

            // If value matches none of the four strings, nothing starts selected.
            lListBox.SelectedItem = value;
            // This blocks until the drop-down closes, either through List_Click or by the user
            // dismissing it.
            _wfes.DropDownControl(lListBox);

            // The result is the selected string, or null when nothing is selected.
            return lListBox.SelectedItem;
        }

        /// <summary>
        /// Shows the form.
        /// </summary>
        /// <param name="provider">The provider.</param>
        /// <param name="form">The form.</param>
        /// <returns></returns>
        private DialogResult ShowForm(IServiceProvider provider, System.Windows.Forms.Form form)
        {
            IUIService lIUIService = (IUIService)provider.GetService(typeof(IUIService));

            if (lIUIService != null)
            {
                return lIUIService.ShowDialog(form);
            }

            return form.ShowDialog();
        }
    }

}
