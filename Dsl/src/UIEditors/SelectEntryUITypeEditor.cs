/*
 * A modal property-grid editor for a string value. It opens a SelectEntryUITypeEditorForm on the
 * value and returns the edited text only when the dialog ends with OK; otherwise the original
 * value goes back unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SelvoFen.UIProcessDesigner.UIEditors
{
    /// <summary>
    /// Edits a select entry's Options or Selections, a list kept as text with ':' after each item,
    /// in a SelectEntryUITypeEditorForm.
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class SelectEntryUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (SelectEntryUITypeEditorForm form = new SelectEntryUITypeEditorForm())
            {
                // A null value opens the dialog with empty text. A value that is not a string
                // makes the cast throw.
                form.Values = (string)value ?? "";
                IUIService uiService = provider == null ? null : (IUIService)provider.GetService(typeof(IUIService));
                // Showing the form through IUIService lets the host parent the dialog. With no
                // provider, or no such service, the form shows by itself.
                DialogResult result = uiService != null ? uiService.ShowDialog(form) : form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    value = form.Values;
                }
            }
            return value;
        }
    }
}
