/*
 * Asks the user for a folder, typed or picked in a folder browser, and hands it back in the public
 * Folder field. Add (also Enter) copies the text box into Folder, and Cancel (also Escape) sets it
 * to null; both close the form. Captions overwrites the designer texts, so callers set their own
 * wording with it.
 */
using System;
using System.Windows.Forms;

namespace STIM
{
    public partial class AddFolder : Form
    {
        // folder chosen by the user, null when cancelled
        public string Folder;

        public AddFolder()
        {
            InitializeComponent();
        }

        public void Captions(string title, string label, string browse, string add, string cancel)
        {
            this.Text = title;
            this.lblFolder.Text = label;
            this.btnBrowse.Text = browse;
            this.btnAdd.Text = add;
            this.btnCancel.Text = cancel;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // Seeding the browser with the typed path opens it there; if the browser is not
            // confirmed, the text box keeps its value.
            dlg.SelectedPath = this.tbFolder.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
                this.tbFolder.Text = dlg.SelectedPath;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Folder = this.tbFolder.Text;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Folder = null;
            this.Close();
        }
    }
}
