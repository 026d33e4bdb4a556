/*
 * Builds four labelled text boxes with addField, fills them from the active image document's
 * Document, and writes them back from btnOK_Click. When the active document is not a
 * frmImageViewer, the fields and OK are disabled, and the boxes stay empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.model;

namespace com.calnodex.AdvRtMonitor.views.options
{
    /// <summary>
    /// Edits Author, Article, Keywords and Description of the active image document's Document;
    /// OK keeps them (they are written when the document is saved), Cancel leaves them. With no
    /// image document active there is nothing to edit.
    /// </summary>
    public class frmProperties : Form
    {
        private Document document;
        private TextBox txtAuthor;
        private TextBox txtArticle;
        private TextBox txtKeywords;
        private TextBox txtDescription;

        public frmProperties() {
            // The `as` cast gives null both when no document is active and when the active one is
            // another kind of window.
            frmImageViewer viewer = Program.AppMain.ActiveDocument as frmImageViewer;
            document = (viewer != null) ? viewer.document : null;

            // The document must be set before these calls, because addField reads it to enable or
            // disable each box.
            txtAuthor = addField("Author:", 12, 22);
            txtArticle = addField("Article:", 40, 22);
            txtKeywords = addField("Keywords:", 68, 22);
            // Description is 80 pixels tall, so the buttons below start at y = 188, past its
            // bottom at 176.
            txtDescription = addField("Description:", 96, 80);
            txtDescription.Multiline = true;
            txtDescription.ScrollBars = ScrollBars.Vertical;
            Button btnOK = new Button { Text = "OK", Location = new Point(206, 188), DialogResult = DialogResult.OK, Enabled = document != null };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(287, 188), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(374, 223);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Properties";

            if (document != null) {
                txtAuthor.Text = document.Author;
                txtArticle.Text = document.Article;
                txtKeywords.Text = document.Keywords;
                txtDescription.Text = document.Description;
            }
        }

        private TextBox addField(string caption, int y, int height) {
            Controls.Add(new Label { Text = caption, Location = new Point(12, y + 3), AutoSize = true });
            TextBox txt = new TextBox { Location = new Point(100, y), Size = new Size(262, height), Enabled = document != null };
            Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// This writes straight into the shared Document with no copy. It can be reached by
        /// clicking only while a document exists, since OK is otherwise disabled.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            document.Author = txtAuthor.Text;
            document.Article = txtArticle.Text;
            document.Keywords = txtKeywords.Text;
            document.Description = txtDescription.Text;
        }
    }
}
