/*
 * Builds a list of mailbox paths, either from a multi-select file dialog or from a search of the
 * Thunderbird folder chosen in a separate dialog, and both routes go through AddFiles. OK needs at
 * least one entry. It then writes every path, with separators turned into backslashes, into the
 * MainForm given to the constructor, marks that form loaded and closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MBoxToPST
{
    /// <summary>
    /// The mailbox chooser: collects MBox files, picked one by one or found in a Thunderbird
    /// profile folder, and hands them to the main form on OK.
    /// </summary>
    public class BrowseForm : Form
    {
        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnThunderbird;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The form returns nothing: on OK it writes into this form's GMBoxFileNames list and
        /// isFileLoaded flag.
        /// </summary>
        private MainForm mainForm;

        public BrowseForm(MainForm mainForm)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.mainForm = mainForm;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Any exception here is swallowed, so a failure shows no message and adds nothing.
            try
            {
                if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                    AddFiles(this.openFileDialog1.FileNames);
            }
            catch { }
        }

        private void btnThunderbird_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder is read only through Program.thunderbirdLocation after the dialog
                // closes, whichever button was pressed. A null or missing folder makes
                // Directory.GetFiles throw, and the catch then leaves the list unchanged.
                thunderbird dlg = new thunderbird();
                dlg.ShowDialog();
                AddFiles(ThunderbirdMailboxes(Program.thunderbirdLocation));
            }
            catch { }
        }

        /// <summary>
        /// Thunderbird keeps each mailbox as a file with its index "&lt;name&gt;.msf" beside it,
        /// in the profile folder or its subfolders.
        /// </summary>
        private List<string> ThunderbirdMailboxes(string folder)
        {
            List<string> mailboxes = new List<string>();
            // Searches all subfolders, so every account in the profile is found. For example,
            // Inbox.msf gives the path Inbox, which is kept only if that file exists.
            foreach (string index in Directory.GetFiles(folder, "*.msf", SearchOption.AllDirectories))
            {
                string mailbox = index.Substring(0, index.Length - ".msf".Length);
                if (File.Exists(mailbox))
                    mailboxes.Add(mailbox);
            }
            return mailboxes;
        }

        private void AddFiles(IEnumerable<string> files)
        {
            foreach (string file in files)
            {
                // Items.Contains compares strings exactly. A file picked twice, by hand or from
                // the profile, is listed once, but paths that differ only in letter case count as
                // different.
                if (!this.lstFiles.Items.Contains(file))
                    this.lstFiles.Items.Add(file);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With an empty list the form stays open and mainForm is left untouched.
            if (this.lstFiles.Items.Count == 0)
            {
                MessageBox.Show("Please choose at least one MBox file.");
                return;
            }

            // The program splits paths at backslashes, as on Windows; under Mono, MONO_IOMAP=all
            // maps them back to the real folders.
            foreach (string file in this.lstFiles.Items)
                this.mainForm.GMBoxFileNames.Add(file.Replace(Path.DirectorySeparatorChar, '\\'));
            // The paths above are appended to GMBoxFileNames, not swapped in, so this form adds to
            // whatever that list already held.
            this.mainForm.isFileLoaded = true;
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnThunderbird = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lstFiles
            // 
            this.lstFiles.HorizontalScrollbar = true;
            this.lstFiles.Location = new System.Drawing.Point(12, 12);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(530, 173);
            this.lstFiles.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(12, 195);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(118, 25);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnThunderbird
            // 
            this.btnThunderbird.Location = new System.Drawing.Point(136, 195);
            this.btnThunderbird.Name = "btnThunderbird";
            this.btnThunderbird.Size = new System.Drawing.Size(118, 25);
            this.btnThunderbird.TabIndex = 2;
            this.btnThunderbird.Text = "Thunderbird";
            this.btnThunderbird.UseVisualStyleBackColor = true;
            this.btnThunderbird.Click += new System.EventHandler(this.btnThunderbird_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(424, 195);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(118, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "MBox Files (*.mbox;*.mbx)|*.mbox;*.mbx|All Files (*.*)|*.*";
            this.openFileDialog1.Multiselect = true;
            // 
            // BrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(554, 232);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnThunderbird);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lstFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select MBox Files";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
