/*
 * Tests the main window, the file chooser and the About box. They call private handlers and read
 * private fields through the reflection helpers instead of going through modal dialogs. Most tests
 * use NewMainForm, so timer1 cannot open the chooser. The one test that builds MainForm directly
 * checks that timer1 starts enabled and then turns it off itself. Chosen files flow from
 * BrowseForm into the main window's list, timer2_Tick builds the tree from that list, and
 * CallRecursive gathers the checked nodes that the Export dialog receives.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static MBoxToPST.Tests.Helpers;

namespace MBoxToPST.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartLoadsTheMainWindowInDemoModeWithTheChooserTimerOn()
        {
            // A plain MainForm is built here, so timer1 is still on when the test checks it.
            using (MainForm main = new MainForm())
            {
                System.Windows.Forms.Timer timer1 = Get<System.Windows.Forms.Timer>(main, "timer1");
                Assert.True(timer1.Enabled);
                // Turned off at once so the modal chooser never opens while the test runs.
                timer1.Enabled = false;
                Assert.EndsWith("Demo Version", main.Text);
                Assert.Equal(7, Get<ImageList>(main, "imageList1").Images.Count);
            }
        }

        [Fact]
        public void ChosenFilesReachTheMainWindowTreeAllChecked()
        {
            string folder = NewFolder();
            using (MainForm main = NewMainForm())
            using (BrowseForm browse = new BrowseForm(main))
            {
                string work = Path.Combine(folder, "work.mbox");
                string home = Path.Combine(folder, "home.mbx");
                // The paths are never written to disk. Only the list of names is passed on, with
                // '/' turned into '\\', just as the Mbox helper returns its paths.
                Call(browse, "AddFiles", new List<string> { work, home });
                Call(browse, "btnOK_Click", null, null);

                Assert.True(main.isFileLoaded);
                Assert.Equal(new[] { work.Replace('/', '\\'), home.Replace('/', '\\') }, main.GMBoxFileNames.Cast<string>());

                // timer2_Tick fills the tree from GMBoxFileNames. Each node shows the bare file
                // name and starts checked.
                Call(main, "timer2_Tick", null, null);
                TreeView tree = Get<TreeView>(main, "treeViewLeftMenu");
                Assert.Equal(new[] { "work.mbox", "home.mbx" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.All(tree.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));
            }
        }

        /// <summary>
        /// The folder layout here: a mailbox with its .msf index, a second one inside the .sbd
        /// subfolder, and an unrelated prefs.js. Only "Inbox" and "Work" are expected back, and no
        /// .msf file itself.
        /// </summary>
        [Fact]
        public void ThunderbirdFolderGivesTheMailboxesThatHaveAnIndex()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "Inbox.sbd"));
            foreach (string file in new[] { "Inbox", "Inbox.msf", "Inbox.sbd/Work", "Inbox.sbd/Work.msf", "prefs.js" })
                File.WriteAllText(Path.Combine(folder, file), string.Empty);
            // This is a static setting. It is not disturbed by other tests because they never run
            // in parallel.
            Program.thunderbirdLocation = folder;

            using (MainForm main = NewMainForm())
            using (BrowseForm browse = new BrowseForm(main))
            {
                List<string> found = (List<string>)Call(browse, "ThunderbirdMailboxes", Program.thunderbirdLocation);
                Assert.Equal(new[] { "Inbox", "Work" }, found.Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void ViewingAMailboxListsItsMessagesInTheGrid()
        {
            string mbox = Mbox(NewFolder(), "work.mbox", 3);
            using (MainForm main = NewMainForm())
            {
                Set(main, "TreeViewNode", mbox);
                Call(main, "ReadMBox");

                DataGridView grid = Get<DataGridView>(main, "dataGridView1");
                Assert.Equal(3, grid.Rows.Count);
                for (int i = 0; i < 3; i++)
                {
                    int n = i + 1;
                    // The From cell holds the bare address, without the "Sender n" display name
                    // written in the header.
                    Assert.Equal("rcpt" + n + "@example.com", grid.Rows[i].Cells["To"].Value);
                    Assert.Equal("sender" + n + "@example.com", grid.Rows[i].Cells["From"].Value);
                    Assert.Equal("Message " + n, grid.Rows[i].Cells["Subject"].Value);
                }

                // A mailbox that another program has open is read all the same.
                using (new FileStream(mbox, FileMode.Open, FileAccess.Read, FileShare.Read))
                    Call(main, "ReadMBox");
                // Still 3 rows, not 6, so reading again replaces the grid rather than appending to
                // it.
                Assert.Equal(3, grid.Rows.Count);
            }
        }

        [Fact]
        public void SelectingARowPreviewsItsBody()
        {
            string mbox = Mbox(NewFolder(), "work.mbox", 3);
            using (MainForm main = NewMainForm())
            {
                Set(main, "TreeViewNode", mbox);
                Call(main, "ReadMBox");
                // The arguments are column 0 and row 1, so this is the second message, whose body
                // is "Body 2".
                Call(main, "dataGridView1_CellEnter", null, new DataGridViewCellEventArgs(0, 1));

                Assert.Contains("Body 2", Get<string>(main, "MPreview"));
            }
        }

        [Fact]
        public void AddClearsTheFilesAndOpensTheChooserAgain()
        {
            using (MainForm main = NewMainForm())
            {
                main.GMBoxFileNames.Add("a.mbox");
                main.isFileLoaded = true;
                // Every flag that "Add" is expected to reset is set first, so each assertion below
                // shows a real change.
                Set(main, "show", true);

                Call(main, "btnAddFile_Click", null, null);

                System.Windows.Forms.Timer timer1 = Get<System.Windows.Forms.Timer>(main, "timer1");
                Assert.True(timer1.Enabled);
                // Switched off after the check so the chooser does not open.
                timer1.Enabled = false;
                Assert.False(Get<bool>(main, "show"));
                Assert.False(main.isFileLoaded);
                Assert.Empty(main.GMBoxFileNames);
            }
        }

        [Fact]
        public void ExportChecksExactlyTheFilesCheckedInTheMainWindowAfterTheyAreReplaced()
        {
            using (MainForm main = NewMainForm())
            {
                TreeView tree = Get<TreeView>(main, "treeViewLeftMenu");
                main.GMBoxFileNames.AddRange(new[] { @"\m\old1.mbox", @"\m\old2.mbox" });
                Call(main, "timer2_Tick", null, null);
                // The first pass collects both old files as checked.
                Call(main, "CallRecursive", tree);

                // "Add" replaces the files, and the user unchecks one before Export.
                main.GMBoxFileNames.Clear();
                main.GMBoxFileNames.AddRange(new[] { @"\m\new1.mbox", @"\m\new2.mbox" });
                Call(main, "timer2_Tick", null, null);
                tree.Nodes[1].Checked = false;
                // The second pass runs after the files were replaced and one node was unchecked.
                Call(main, "CallRecursive", tree);

                // As btnSave_Click hands them on to the Export dialog.
                ConvertForm export = new ConvertForm();
                export.arrSelectedFolders = Get<List<string>>(main, "arrSelectedFolders");
                export.GMBoxFileNames = main.GMBoxFileNames;
                export.Show();
                TreeView exportTree = Get<TreeView>(export, "treeViewLeftMenu");
                // The expected states follow the second pass alone: new1 checked, new2 unchecked.
                Assert.Equal(new[] { true, false }, exportTree.Nodes.Cast<TreeNode>().Select(n => n.Checked));
                export.Close();
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndOkClosesIt()
        {
            About about = new About();
            about.Show();
            Assert.Equal("Version 1.0.0", Get<Label>(about, "lblVersion").Text);
            Get<Button>(about, "btnOK").PerformClick();
            // A modeless form is disposed when it closes, so IsDisposed shows that OK closed the
            // About box.
            Assert.True(about.IsDisposed);
        }
    }
}
