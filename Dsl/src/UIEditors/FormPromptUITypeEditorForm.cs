/*
 * A modal dialog for editing a block of text: a multiline text box above OK and Cancel buttons.
 * The caller sets Value to the current prompt, shows the dialog, and reads Value back when the
 * result is OK. Value reads and writes the text box directly, so it holds whatever was typed even
 * after Cancel.
 */
using System;
using System.Windows.Forms;

namespace SelvoFen.UIProcessDesigner.UIEditors
{
    /// <summary>
    /// The dialog in which FormPromptUITypeEditor edits a form resource's prompt.
    /// </summary>
    public class FormPromptUITypeEditorForm : Form
    {
        private TextBox txtPrompt;
        private Button btnOK;
        private Button btnCancel;

        public FormPromptUITypeEditorForm()
        {
            this.txtPrompt = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // AcceptsReturn stays false, so in this multiline box Enter presses OK (the
            // AcceptButton) instead of starting a new line, while Ctrl+Enter still inserts a line
            // break.
            this.txtPrompt.Multiline = true;
            this.txtPrompt.ScrollBars = ScrollBars.Vertical;
            this.txtPrompt.Location = new System.Drawing.Point(8, 8);
            this.txtPrompt.Size = new System.Drawing.Size(328, 120);
            this.txtPrompt.Name = "txtPrompt";
            this.btnOK.Location = new System.Drawing.Point(180, 136);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Name = "btnOK";
            // A button's DialogResult closes the modal dialog. A click sets the form's
            // DialogResult, which ShowDialog returns, so no click handlers are needed.
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new System.Drawing.Point(261, 136);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            // Esc works like the Cancel button.
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 167);
            this.Controls.Add(this.txtPrompt);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormPromptUITypeEditorForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Prompt";
            this.ResumeLayout(false);
        }

        public string Value
        {
            get { return txtPrompt.Text; }
            set { txtPrompt.Text = value; }
        }
    }
}
