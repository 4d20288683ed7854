/*
 * A drop-down editor for the property grid that offers three display mode strings in a sorted list
 * box. EditValue gets the Windows Forms editor service, keeps it in a field so the list's click
 * handler can close the drop-down, shows the list, and returns the item selected when the
 * drop-down closes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Imaging;

namespace SelvoFen.UIProcessDesigner.UIEditors
{
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class DisplayModeTypeUITypeEditor : UITypeEditor
    {
        /// <summary>
        /// Set on each EditValue call and read by List_Click.
        /// </summary>
        private IWindowsFormsEditorService _wfes;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Without a context, the base style of None applies, so no drop-down button appears.
            if (context == null)
                return base.GetEditStyle(context);

            return UITypeEditorEditStyle.DropDown;
        }

        protected void List_Click(object pSender, EventArgs pArgs)
        {
            if (_wfes != null)
                _wfes.CloseDropDown();
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null || provider == null || context.PropertyDescriptor == null)
                return base.EditValue(context, provider, value);

            _wfes = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            ListBox lbox = new ListBox();
            // Sorting shows the items as CenterImage, Normal, StretchImage.
            lbox.Sorted = true;
            lbox.Click += List_Click;
            lbox.Items.Add("Normal");
            lbox.Items.Add("CenterImage");
            lbox.Items.Add("StretchImage");
            lbox.SelectedItem = value;

            // This call blocks until the drop-down closes, so SelectedItem then holds the choice.
            _wfes.DropDownControl(lbox);

            return lbox.SelectedItem;
        }

        private DialogResult ShowForm(IServiceProvider provider, Form form)
        {
            // Shows the form through the designer's UI service when there is one, and otherwise as
            // a plain modal dialog.
            IUIService _uiService = (IUIService)provider.GetService(typeof(IUIService));
            if (_uiService != null)
                return _uiService.ShowDialog(form);
            else
                return form.ShowDialog();
        }
    }
}
