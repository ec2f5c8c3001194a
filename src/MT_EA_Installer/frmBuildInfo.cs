/*
 * Read-only dialog that shows the title, subtitle and RTF passed to its constructor, using the
 * title as both window caption and heading; its one button just closes it.
 */
using System;
using System.Windows.Forms;

namespace STIM
{
    public partial class frmBuildInfo : Form
    {
        public frmBuildInfo(string title, string subtitle, string rtf, string closetext)
        {
            InitializeComponent();
            this.Text = title;
            this.info_title.Text = title;
            this.info_subtitle.Text = subtitle;
            // Rtf expects RTF markup; RichTextBox throws on text that is not valid RTF.
            this.info_rtf.Rtf = rtf;
            this.btnClose.Text = closetext;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
