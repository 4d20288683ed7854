/*
 * Edits a string property through a modal dialog: the form starts with the current value, and the
 * value the user enters is returned only when they confirm with OK.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling;
using System.Windows.Forms;
using System.Security.Permissions;

namespace SelvoFen.UIProcessDesigner.UIEditors
{
    /// <summary>
    /// Custom Type for use in the ObjectRecord Value field
    /// </summary>
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class FormPromptUITypeEditor : UITypeEditor
    {
        /// <summary>
        /// Get Edit Style
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button whose click calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Edit Value
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {

            // The context must be non-null and its descriptor an ElementPropertyDescriptor,
            // otherwise the next line throws.
            ElementPropertyDescriptor propertyDescriptor = context.PropertyDescriptor as ElementPropertyDescriptor;
            ModelElement modelElement = propertyDescriptor.ModelElement;
            object instance = context.Instance;

            FormPromptUITypeEditorForm form = new FormPromptUITypeEditorForm();
            // The value must be a string or null, or this cast throws.
            form.Value = (string)value;
            // On Cancel or any other result, the original value is returned unchanged.
            if (form.ShowDialog() == DialogResult.OK)
            {
                value = form.Value;
            }

            return value;

        }

    }
}
