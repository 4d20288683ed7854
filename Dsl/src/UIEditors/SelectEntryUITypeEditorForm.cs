/*
 * Two editors for string-valued properties. The form edits a list held as one colon-separated
 * string: Values is set before showing, Load splits it into list items, Add and Remove change the
 * list, and OK joins the items back and closes with DialogResult.OK. The graphic editor shows a
 * modal open-file dialog and returns the chosen file's bytes as a Base64 string, or the incoming
 * value when the dialog is cancelled or the read fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SelvoFen.UIProcessDesigner.UIEditors
{
    public class SelectEntryUITypeEditorForm : Form
    {
        /// <summary>
        /// Holds the entries joined by ':'; after btnOK_Click it ends with a trailing colon, for
        /// example "Red:Blue:".
        /// </summary>
        private string strValue;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblEntry;
        private System.Windows.Forms.ListBox lbItems;
        private System.Windows.Forms.TextBox txtEntry;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnOK;

        public SelectEntryUITypeEditorForm()
        {
            InitializeComponent();

            strValue = "";
        }

        /// <summary>
        /// Set this before the form is shown, because Load reads it once to fill the list; read it
        /// back after the form closes with DialogResult.OK.
        /// </summary>
        public string Values
        {
            get { return strValue; }
            set { strValue = value; }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Empty text is ignored; duplicates are accepted, since nothing checks the existing
            // items.
            if (txtEntry.Text.Length > 0)
            {
                lbItems.Items.Add(txtEntry.Text);
                txtEntry.Text = "";
            }
        }

        private void SelectEntryUITypeEditorForm_Load(object sender, EventArgs e)
        {
            lbItems.Items.Clear();
            // Empty parts from the trailing colon or from "::" are skipped below, so "Red:Blue:"
            // gives the two items Red and Blue, and an empty string gives no items.
            string[] strItems = strValue.Split(':')
                ;
            for (int i = 0; i < strItems.Length; i++)
            {
                if(strItems[i].Length > 0)
                {
                    lbItems.Items.Add(strItems[i]);
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            int nSelItem = lbItems.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, so the range check turns Remove into a
            // no-op then.
            if (nSelItem >= 0 && nSelItem < lbItems.Items.Count)
            {
                lbItems.Items.RemoveAt(nSelItem);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            StringBuilder sbValue = new StringBuilder();
            // Every item, the last included, is followed by ':', which Load's empty-part skip
            // undoes; an empty list yields an empty string.
            for(int i=0; i < lbItems.Items.Count;i++)
            {
                sbValue.Append(lbItems.Items[i]);
                sbValue.Append(":");
            }

            strValue = sbValue.ToString();

            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblEntry = new System.Windows.Forms.Label();
            this.lbItems = new System.Windows.Forms.ListBox();
            this.txtEntry = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEntry
            // 
            this.lblEntry.AutoSize = true;
            this.lblEntry.Location = new System.Drawing.Point(8, 8);
            this.lblEntry.Name = "lblEntry";
            this.lblEntry.Size = new System.Drawing.Size(34, 13);
            this.lblEntry.TabIndex = 0;
            this.lblEntry.Text = "Entry:";
            // 
            // lbItems
            // 
            this.lbItems.FormattingEnabled = true;
            this.lbItems.Location = new System.Drawing.Point(7, 36);
            this.lbItems.Name = "lbItems";
            this.lbItems.Size = new System.Drawing.Size(328, 160);
            this.lbItems.TabIndex = 1;
            // 
            // txtEntry
            // 
            this.txtEntry.Location = new System.Drawing.Point(42, 4);
            this.txtEntry.Name = "txtEntry";
            this.txtEntry.Size = new System.Drawing.Size(293, 20);
            this.txtEntry.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(342, 36);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(342, 66);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(342, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "Exit";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // SelectEntryUITypeEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 204);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtEntry);
            this.Controls.Add(this.lbItems);
            this.Controls.Add(this.lblEntry);
            this.Name = "SelectEntryUITypeEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Entry Editor";
            this.Load += new System.EventHandler(this.SelectEntryUITypeEditorForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class GraphicDisplayUITypeEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// Modal makes the property grid show a button that opens EditValue.
        /// </summary>
        public override System.Drawing.Design.UITypeEditorEditStyle
                GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
			return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}

		public override Object EditValue(
				  System.ComponentModel.ITypeDescriptorContext context,
				  System.IServiceProvider provider, Object value)
		{
			//	Get the PropertyDescriptor, the ModelElement, and the model instance.
			global::Microsoft.VisualStudio.Modeling.Design.ElementPropertyDescriptor desc =
				(context.PropertyDescriptor as Microsoft.VisualStudio.Modeling.Design.ElementPropertyDescriptor);
			global::Microsoft.VisualStudio.Modeling.ModelElement element = desc.ModelElement;
			Object obj = context.Instance;

			OpenFileDialog fileDlg = new OpenFileDialog();
			fileDlg.InitialDirectory = "c:\\";
			fileDlg.Filter = "JPEG files (*.jpg)|*.jpg|PNG files (*.png)|*.png|BMP files (*.bmp)|*.bmp|All files (*.*)|*.*";
			// FilterIndex counts from 1, so 4 selects the fourth filter pair, all files.
			fileDlg.FilterIndex = 4;
			fileDlg.RestoreDirectory = true;

			if(fileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileDlg.FileName);
					System.IO.BinaryReader imageReader = new System.IO.BinaryReader(System.IO.File.Open(fileDlg.FileName,
						System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite));
					// The whole file is read in one call, sized by the length taken from FileInfo.
					Byte[] imageBinary = imageReader.ReadBytes((int)fileInfo.Length);
					imageReader.Close();

					// Base64 turns every three bytes into four characters, so a 300-byte image
					// becomes a 400-character string stored in the property.
					value = Convert.ToBase64String(imageBinary);
				}
				catch (Exception myException)
				{
					// After a failure value is left as it came in, so the property keeps its
					// previous content.
					System.Windows.Forms.MessageBox.Show("Error: Could not read file from disk. Original error: " + myException.Message);
				}
			}

			return value;
		}
	}
}
