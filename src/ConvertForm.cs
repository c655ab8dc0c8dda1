/*
 * Lets the user tick mbox files in a tree, pick an output kind and location, and converts the
 * ticked mailboxes on a background thread. The output kind is one PST, a PST per mailbox, an
 * existing PST, or loose EML, EMLX or MSG files. Each reader goes through a mailbox line by line
 * and splits it into messages at lines starting with "From ". It writes each message to a
 * temporary .eml file under tempfiles and loads that file with Aspose.Email, then adds it to a PST
 * folder or saves it in the chosen format. Browse sets FinalOutputLocation and TypePST; Convert
 * Now reads both, together with the ticked nodes gathered into arrMBox, to pick the worker to
 * start. Workers report progress through methods that re-enter themselves on the UI thread with
 * Invoke, and they share SB, the counters and arrMBox with the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Aspose.Email.Outlook.Pst;
using Aspose.Email;
using Aspose.Email.Outlook;
using System.Diagnostics;
using Aspose.Email.Mail;
using System.Globalization;

namespace MBoxToPST
{

    public class ConvertForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controls are created and laid out in InitializeComponent; worker threads reach them only
        /// through the Invoke-marshalled status methods.
        /// </summary>
        private Label label1;
        private TextBox txtOutput;
        private Button btnBrowse;
        private Button btnConvertNow;
        private OpenFileDialog openFileDialog1;
        private ProgressBar progressBar1;
        private TreeView treeViewLeftMenu;
        private GroupBox groupBox2;
        private ImageList imageList1;
        private Label lblTotalMails;
        private FolderBrowserDialog folderBrowserDialog1;
        private ProgressBar progressBar2;
        private Label lblMess1;
        private RadioButton rdMSG;
        private RadioButton rdEMLx;
        private RadioButton rdEML;
        private RadioButton rdPST;
        private SaveFileDialog saveFileDialog1;
        private SaveFileDialog saveFileDialog2;
        private CheckBox chkPST;
        private RadioButton rdExistingPST;
        private RadioButton rdNewPST;
        private GroupBox grpOtherOptions;
        private Label lblMessage;


        /// <summary>
        /// Read only in ConvertForm_Load, so it must hold the full mailbox paths before the form
        /// first loads; each path becomes a tree node key.
        /// </summary>
        public ArrayList GMBoxFileNames = new ArrayList();
        /// <summary>
        /// Each entry must equal a node key, that is a full path from GMBoxFileNames, for
        /// CallRecursive to tick that node.
        /// </summary>
        public List<string> arrSelectedFolders = new List<string>();
        /// <summary>
        /// Holds "Single", "Multiple", "Existing" or empty, and together with the radio buttons
        /// decides which worker Convert Now starts.
        /// </summary>
        private string TypePST = string.Empty;
        /// <summary>
        /// Full paths of the ticked nodes, rebuilt on each Convert; MessageStatus1 takes an index
        /// into this list, so its order must not change during a run.
        /// </summary>
        private ArrayList arrMBox = new ArrayList();
        public string GlobalFolderName = string.Empty;
        /// <summary>
        /// PST folder for the mailbox being read in single or existing mode; set before each read
        /// and used by MergeIntoFolder when isSingle is true.
        /// </summary>
        private FolderInfo info_SingleMBox = null;
        /// <summary>
        /// Running message count over all mailboxes in the PST modes, reset to 1 on each Convert
        /// and also used as the suffix when a temporary file name is retried.
        /// </summary>
        private int totalCount_PST_Single = 1;
        private ArrayList arrFile = new ArrayList();
        private ArrayList arrOnly = new ArrayList();
        /// <summary>
        /// A PST file path for Single and Existing, and an output folder for Multiple.
        /// </summary>
        private string FinalOutputLocation = string.Empty;
        /// <summary>
        /// Number given to the next EML, EMLX or MSG file; it is not reset between mailboxes, so if
        /// the first mailbox yields files 1 to 3 the next starts at 4.
        /// </summary>
        private int totalMessagesEML = 1;
        /// <summary>
        /// The running worker; Convert Now checks IsAlive on it so only one conversion runs at a
        /// time.
        /// </summary>
        private Thread t1 = null;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Static, so every instance and every reader uses the same buffer; each reader clears it
        /// before it starts.
        /// </summary>
        private static StringBuilder SB = new StringBuilder();
        /// <summary>
        /// Delegate types matching the status methods, so those methods can pass themselves to
        /// Invoke.
        /// </summary>
        private delegate void _MBoxStatus(int Total);
        private delegate void _MessageStatus(int Total);
        private delegate void _MessageStatus1(int incr);
        private delegate void _ResetAll();
        
        
        /// <summary>
        /// Builds the controls; the tree is filled later by the Load handler.
        /// </summary>
        public ConvertForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the Aspose.Email license from Config.txt, found relative to the working directory,
        /// after turning its bytes back with EncryptDecryptLicense. File.ReadAllBytes throws if the
        /// file is missing.
        /// </summary>
        private void ReadEncodedLicenceRead()
        {
            byte[] b = File.ReadAllBytes("Config.txt");
            int key = 94;
            byte[] bytearr = EncryptDecryptLicense(File.ReadAllBytes("Config.txt"), key);
            MemoryStream stream_ = new MemoryStream(bytearr);
            Aspose.Email.License license_ = new Aspose.Email.License();
            license_.SetLicense(stream_);
        }

        /// <summary>
        /// XORs every byte with the key. Running it twice with the same key gives back the input,
        /// so one method both encodes and decodes. For keys below 256 each result stays within a
        /// byte, so Convert.ToByte does not overflow; empty input gives an empty array.
        /// </summary>
        public byte[] EncryptDecryptLicense(byte[] licBytes, int key)
        {
            byte[] arr = new byte[licBytes.Length];
            for (int i = 0; i < licBytes.Length; i++)
                arr[i] = Convert.ToByte(licBytes[i] ^ key);
            return arr;
        }

        /// <summary>
        /// Centres the title by padding it with spaces. Example: width 774 and a title 100 px wide
        /// give a gap of 337; with 4 px spaces the loop runs 84 times, leaving 85 leading spaces.
        /// </summary>
        private void Center_Text()
        {
            #region "Dynamic Centering"

            Graphics g = this.CreateGraphics();
            double winwid =this.Width/2 - (g.MeasureString(this.Text.Trim(),this.Font)).Width/2;
            double spwid = g.MeasureString(" ",this.Font).Width;
            string spcbuf=" ";
            double j=0;
            while((j+spwid) < winwid)
                {
                spcbuf += " ";
                j+=spwid;
                }
            // Trimming first stops padding from piling up if this runs more than once.
            this.Text=spcbuf + this.Text.Trim();
 
            #endregion
        }

        /// <summary>
        /// Writes all ticked mailboxes into one PST, creating it for "Single" and opening it for
        /// "Existing". For each mailbox it takes or adds a root folder named after the file and
        /// points info_SingleMBox at it before reading. After all mailboxes it adds any missing
        /// default folders, closes the storage and shows the finish message.
        /// </summary>
        private void Create_Single_MBox_New_Existing()
        {
            PersonalStorage newFile = null;
            try
            {
                if (TypePST == "Single")
                    newFile = PersonalStorage.Create(FinalOutputLocation.Trim(), FileFormatVersion.Unicode);
                else
                    newFile = PersonalStorage.FromFile(FinalOutputLocation.Trim(), true);

                ArrayList arrFolderNames = new ArrayList();
                arrFolderNames.Add("Inbox");
                arrFolderNames.Add("Drafts");
                arrFolderNames.Add("Junk E-mail");
                arrFolderNames.Add("Outbox");
                arrFolderNames.Add("RSS Feeds");
                arrFolderNames.Add("Sent Items");
                arrFolderNames.Add("Contacts");

                string finalPath_ = Program.SpecialFolder + "tempfiles\\";

                for (int i = 0; i < arrMBox.Count; i++)
                {
                    // Shows the mailbox name and selects its tree node before reading starts.
                    MessageStatus1(i);

                    // Example: "C:\Mail\WORK.MBOX" becomes "work.mbox", then "work", then "Work".
                    // Replace removes ".mbox" or ".mbx" anywhere in the name, not only at the end.
                    string nameOfFileMBox = returnFileName(arrMBox[i].ToString());
                    nameOfFileMBox = nameOfFileMBox.ToLower();
                    nameOfFileMBox = nameOfFileMBox.Replace(".mbox", string.Empty).Replace(".mbx", string.Empty);
                    nameOfFileMBox = UpperFirst(nameOfFileMBox);

                    // Two mailboxes whose names come out the same end up in one folder, because an
                    // existing folder is reused.
                    FolderInfo info = newFile.RootFolder.GetSubFolder(nameOfFileMBox);

                    if (info == null)
                        info_SingleMBox = newFile.RootFolder.AddSubFolder(nameOfFileMBox);
                    else
                        info_SingleMBox = newFile.RootFolder.GetSubFolder(nameOfFileMBox);

                    // The returned list is not used; messages reach the PST through
                    // info_SingleMBox.
                    returnMBoxStringNew_SingleMBox(arrMBox[i].ToString());
                }

                //Create the default Folders
                foreach (string fold in arrFolderNames)
                {
                    // Each default folder has its own try, so one failure does not stop the others
                    // from being added.
                    try
                    {
                        FolderInfo inbox = newFile.RootFolder.GetSubFolder(fold);
                        if (inbox == null)
                            newFile.RootFolder.AddSubFolder(fold);
                    }
                    catch { }
                }

                // Closing the storage must come after every folder write, since nothing is added
                // to newFile once it is disposed.
                newFile.Dispose();

                // -2 tells MessageStatus the run has ended.
                MessageStatus(-2);
            }
            catch (Exception ex)
            {
                // The storage is closed on failure too, and every failure is shown to the user.
                try
                {
                    newFile.Dispose();
                }
                catch { }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Makes one PST per ticked mailbox inside the output folder, fills one root folder from
        /// the mailbox, adds missing default folders and closes the file before moving on. Only the
        /// file open at the time is closed by the outer catch.
        /// </summary>
        private void Create_New_PST_From_Each_MBox()
        {
            PersonalStorage newFile = null;
            try
            {
                string finalPath_ = Program.SpecialFolder + "tempfiles\\";

                ArrayList arrFolderNames = new ArrayList();
                arrFolderNames.Add("Inbox");
                arrFolderNames.Add("Drafts");
                arrFolderNames.Add("Junk E-mail");
                arrFolderNames.Add("Outbox");
                arrFolderNames.Add("RSS Feeds");
                arrFolderNames.Add("Sent Items");
                arrFolderNames.Add("Contacts");

                for (int i = 0; i < arrMBox.Count; i++)
                {
                    MessageStatus1(i);

                    string fileName_ = arrMBox[i].ToString();

                    string nameOfFileMBox = returnFileName(arrMBox[i].ToString());
                    nameOfFileMBox = nameOfFileMBox.ToLower();
                    nameOfFileMBox = nameOfFileMBox.Replace(".mbox", string.Empty).Replace(".mbx", string.Empty);
                    nameOfFileMBox = UpperFirst(nameOfFileMBox);
                    // Example: "C:\Mail\work.mbox" with output "D:\Out" gives "D:\Out\Work.pst".
                    nameOfFileMBox += ".pst";

                    string destFile = FinalOutputLocation + "\\" + nameOfFileMBox;

                    newFile = null;

                    try
                    {
                        // If the name can't be created, a "_copy" name is tried; if that fails
                        // too, the mailbox is skipped without any message.
                        newFile = PersonalStorage.Create(destFile, FileFormatVersion.Unicode);
                    }
                    catch
                    {
                        try
                        {
                            // Replace acts on every ".pst" in the path, including any inside
                            // folder names.
                            newFile = PersonalStorage.Create(destFile.Replace(".pst", "_copy.pst"), FileFormatVersion.Unicode);
                        }
                        catch
                        {
                            continue;
                        }
                    }

                    FolderInfo currentInfo = null;

                    // Moves progressBar1 to the number of mailboxes started; a skipped mailbox
                    // does not reach this call.
                    this.MBoxStatus(i + 1);


                    // The folder name drops only the last extension, so "a.b.mbox" gives "A.B",
                    // while the PST name above drops ".mbox" wherever it appears.
                    string nameOfMBox = System.IO.Path.GetFileNameWithoutExtension(fileName_);
                    nameOfMBox = UpperFirst(nameOfMBox);

                    FolderInfo info = newFile.RootFolder.GetSubFolder(nameOfMBox);

                    if (info == null)
                        currentInfo = newFile.RootFolder.AddSubFolder(nameOfMBox);
                    else
                        currentInfo = newFile.RootFolder.GetSubFolder(nameOfMBox);

                    returnMBoxStringNew_New_PST_Each(fileName_, currentInfo);

                    //Create the default Folders
                    foreach (string fold in arrFolderNames)
                    {
                        try
                        {
                            FolderInfo inbox = newFile.RootFolder.GetSubFolder(fold);
                            if (inbox == null)
                                newFile.RootFolder.AddSubFolder(fold);
                        }
                        catch { }
                    }

                    newFile.Dispose();
                }

                MessageStatus(-2);
            }
            catch (Exception ex)
            {
                try
                {
                    newFile.Dispose();
                }
                catch { }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Title-cases every word by the current culture, not just the first letter: "my INBOX"
        /// gives "My Inbox". Lowering first matters because ToTitleCase leaves all-capital words as
        /// they are.
        /// </summary>
        private string UpperFirst(string text)
        {
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
        }

        /// <summary>
        /// Returns the text after the last backslash, or the whole string if there is none:
        /// "C:\a\b.mbox" gives "b.mbox". Forward slashes are not treated as separators.
        /// </summary>
        private string returnFileName(string path)
        {
            int i = path.LastIndexOf("\\");

            if (i == -1)
                return path;
            else
            {
                string Path_to_open = path.Substring(i + 1, (path.Length - i - 1));
                return Path_to_open;
            }
        }

        /// <summary>
        /// Returns the text before the last backslash, or the whole string if there is none:
        /// "C:\a\b.mbox" gives "C:\a".
        /// </summary>
        private string returnFolderPath(string path)
        {
            int i = path.LastIndexOf("\\");

            if (i == -1)
                return path;
            else
            {
                string Path_to_open = path.Substring(0, i);
                return Path_to_open;
            }
        }

        /// <summary>
        /// Returns a list holding one FileClass whose FileName is empty.
        /// </summary>
        private ArrayList getNullDB()
        {
            FileClass fileInfo = new FileClass();
            fileInfo.FileName = string.Empty;
            ArrayList arrDB = new ArrayList();
            arrDB.Add(fileInfo);

            return arrDB;
        }

        /// <summary>
        /// Loads the license and makes sure the tempfiles folder exists; the workers build the same
        /// path by the same concatenation for their temporary .eml files.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            ReadEncodedLicenceRead();
            chkPST.Visible = true;

            if (!Directory.Exists(Program.SpecialFolder + "tempfiles"))
                Directory.CreateDirectory(Program.SpecialFolder + "tempfiles");
        }

        /// <summary>
        /// Picks the dialog from the options: a folder for EML, EMLX, MSG or a PST per mailbox
        /// ("Multiple"); a save dialog for one new PST ("Single"); an open dialog for an existing
        /// PST ("Existing"). The dialog result is not checked, so whatever the dialog holds
        /// afterwards is taken.
        /// </summary>
        private void btnBrowseTargetDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                if (rdEML.Checked || rdEMLx.Checked || rdMSG.Checked)
                {
                    folderBrowserDialog1.SelectedPath = string.Empty;
                    folderBrowserDialog1.ShowDialog();
                    FinalOutputLocation = folderBrowserDialog1.SelectedPath;
                    TypePST = "Multiple";
                }
                else
                {
                    if (rdNewPST.Checked)
                    {
                        if (chkPST.Checked)
                        {
                            folderBrowserDialog1.SelectedPath = string.Empty;
                            folderBrowserDialog1.ShowDialog();
                            FinalOutputLocation = folderBrowserDialog1.SelectedPath;
                            TypePST = "Multiple";
                        }
                        else
                        {
                            saveFileDialog1.ShowDialog();
                            FinalOutputLocation = saveFileDialog1.FileName;
                            TypePST = "Single";
                        }
                    }
                    else if (rdExistingPST.Checked)
                    {
                        openFileDialog1.FileName = string.Empty;
                        openFileDialog1.ShowDialog();
                        FinalOutputLocation = openFileDialog1.FileName;
                        TypePST = "Existing";
                    }
                }

                // Only the shown text is trimmed; the PST workers trim FinalOutputLocation again
                // where they use it.
                txtOutput.Text = FinalOutputLocation.Trim();
            }
            catch { }
        }

        /// <summary>
        /// Opens a fixed web address with the shell.
        /// </summary>
        private void btnSupport_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.gardelio.com/");
        }

        private void buyBuyNew_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.gardelio.com/");
        }

        /// <summary>
        /// The form is hidden rather than closed, so its state stays in memory.
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            About about_ = new About();
            about_.Show();
            this.Hide();
        }

        /// <summary>
        /// Ends every running process whose lower-cased name contains "mboxtopst", this one
        /// included if its name matches.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Process[] p_ = Process.GetProcesses();

            foreach (Process pc in p_)
            {
                if (pc.ProcessName.ToLower().Contains("mboxtopst"))
                {
                    pc.Kill();
                }
            }
        }

        /// <summary>
        /// A PST per mailbox is only made as new files, so ticking the box disables Existing and
        /// selects New.
        /// </summary>
        private void chkPST_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkPST.Checked == true)
                {
                    rdExistingPST.Enabled = false;
                    rdNewPST.Checked = true;
                }
                else
                    rdExistingPST.Enabled = true;
            }
            catch { }
        }

        /// <summary>
        /// Off the UI thread it calls itself again through Invoke, which waits until the UI thread
        /// has run it. A Total of 0 only sets the text; positive values also move the bar.
        /// </summary>
        private void MBoxStatus(int Total)
        {
            if (this.lblTotalMails.InvokeRequired)
            {
                _MBoxStatus MD = new _MBoxStatus(MBoxStatus);
                this.Invoke(MD, new object[] { Total });
            }
            else
            {
                if (Total == 0)
                    lblTotalMails.Text = "Wait processing";
                else
                lblTotalMails.Text = "Wait processing:- " + Total.ToString();
                

                if (Total > 0)
                {
                    // Maximum is the number of mailboxes, set by Convert Now.
                    progressBar1.Value = Total;
                }
            }
        }

        /// <summary>
        /// -2 marks the end of a run; any other value is shown as the message count and brings up
        /// the marquee bar.
        /// </summary>
        private void MessageStatus(int Total)
        {
            if (this.lblTotalMails.InvokeRequired)
            {
                _MessageStatus MS = new _MessageStatus(MessageStatus);
                this.Invoke(MS, new object[] { Total });
            }
            else
            {
                if (Total == -2)
                {
                    lblTotalMails.Text = "Required files successfully created. As you are using trial" + Environment.NewLine +
                            "version,so maximum 10 items per folder will get processed." + Environment.NewLine +
                            "Click on buy to purchase the full version.";
                    // Convert Now moves the label back to (402, 361) for the next run.
                    lblTotalMails.Location = new Point(285, 322);
                    progressBar2.Visible = false;
                    lblMessage.Text = string.Empty;
                    lblMess1.Text = string.Empty;
                }
                else
                {
                    lblTotalMails.Text = "Total Messages Processed:- " + Total.ToString();
                    progressBar2.Visible = true;
                }
            }
        }

        /// <summary>
        /// incr is an index into arrMBox. Node keys are the full paths added in ConvertForm_Load;
        /// if IndexOfKey finds none it returns -1, and Nodes[-1] throws.
        /// </summary>
        private void MessageStatus1(int incr)
        {
            if (this.lblMessage.InvokeRequired)
            {
                _MessageStatus1 MS1 = new _MessageStatus1(MessageStatus1);
                this.Invoke(MS1, new object[] { incr });
            }
            else
            {
                string name_ = Path.GetFileName(arrMBox[incr].ToString());
                lblMessage.Text = "Processing..." + name_;

                int index_ = treeViewLeftMenu.Nodes.IndexOfKey(arrMBox[incr].ToString());
                treeViewLeftMenu.SelectedNode = treeViewLeftMenu.Nodes[index_];
            }
        }

        /// <summary>
        /// Puts the options and labels back to their starting state, re-entering itself on the UI
        /// thread when needed.
        /// </summary>
        private void ResetAll()
        {
            try
            {
                if (lblTotalMails.InvokeRequired)
                {
                    _ResetAll R = new _ResetAll(ResetAll);
                    this.Invoke(R, new object[] { });
                }
                else
                {
                    chkPST.Visible = true;
                    rdNewPST.Checked = true;
                    txtOutput.Text = string.Empty;
                    FinalOutputLocation = string.Empty;
                    progressBar1.Value = 0;
                    progressBar2.Visible = false;
                    lblTotalMails.Text = string.Empty;
                    lblMessage.Text = string.Empty;

                    rdNewPST.Checked = true;
                    rdPST.Checked = true;
                    chkPST.Visible = true;
                    chkPST.Checked = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Converts each ticked mailbox to loose files. The finish message appears only if the loop
        /// completes, because any exception leaves through the empty catch.
        /// </summary>
        private void Import_MBox_EML_EMLX_MSG()
        {
            try
            {
                string finalPath_ = Program.SpecialFolder + "tempfiles\\";

                for (int i = 0; i < arrMBox.Count; i++)
                {
                    MessageStatus1(i);
                    returnMBoxStringNew_EML_EMLX_MSG(arrMBox[i].ToString());
                }

                MessageStatus(-2);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Hides all sub-options, then shows New and Existing again only when PST is selected; the
        /// per-mailbox box stays hidden.
        /// </summary>
        private void rdPST_Click(object sender, EventArgs e)
        {
            try
            {
                rdNewPST.Visible = false;
                rdExistingPST.Visible = false;
                chkPST.Visible = false;

                if (rdPST.Checked == true)
                {
                    rdNewPST.Visible = true;
                    rdNewPST.Checked = true;
                    rdExistingPST.Visible = true;
                }
            }
            catch { }
        }

        private void chkPST_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds one root node per path, with the full path as key and the last path part as text,
        /// then ticks the preselected ones.
        /// </summary>
        private void ConvertForm_Load(object sender, EventArgs e)
        {
            try
            {
               foreach (string E in GMBoxFileNames)
                {
                    string image = E;
                    // Example: "C:\Mail\work.mbox" shows as "work.mbox" under the key
                    // "C:\Mail\work.mbox".
                    string[] fileSplit = image.Split(new char[] { '\\' });
                    string using_ = fileSplit[fileSplit.Length - 1].ToString().Trim();

                    treeViewLeftMenu.Nodes.Add(image, using_);
                }

               CallRecursive();
            }
            catch { }
        }

        private void btnConvertNow_Click(object sender, EventArgs e)
        {
            // While a conversion runs, it keeps arrMBox and the readers' shared buffer to itself.
            if (t1 != null && t1.IsAlive)
                return;

            lblTotalMails.Text = string.Empty;
            lblTotalMails.Location = new Point(402, 361);
            // Both counters restart at 1, so message numbering and progress counts begin afresh
            // each run.
            totalCount_PST_Single = 1;

            totalMessagesEML = 1;
            arrMBox.Clear();

            foreach (TreeNode nodeFile in treeViewLeftMenu.Nodes)
            {
                if (nodeFile.Checked)
                {
                    // Nodes keep tree order and repeated keys are skipped. With nothing ticked the
                    // worker loops zero times and goes straight to the finish message.
                    if (!arrMBox.Contains(nodeFile.Name))
                        arrMBox.Add(nodeFile.Name);
                }
            }
            // Each PST mailbox reports i + 1 through MBoxStatus, so the bar fills when the last
            // one starts.
            progressBar1.Maximum = arrMBox.Count;

            // TypePST is set only by the Browse button. If no output was chosen, or the options
            // have changed since to ones that take another kind of output, it is empty and
            // Convert starts nothing until the output is chosen again.
            string typeNow = (rdEML.Checked || rdEMLx.Checked || rdMSG.Checked || (rdNewPST.Checked && chkPST.Checked))
                ? "Multiple" : (rdNewPST.Checked ? "Single" : "Existing");
            if (TypePST != typeNow)
            {
                TypePST = string.Empty;
                txtOutput.Text = string.Empty;
            }

            if (TypePST == "Multiple")
            {
                if (rdEML.Checked || rdEMLx.Checked || rdMSG.Checked)
                {
                    // Program.FileType gives both the output extension and the save format used in
                    // Create_EML_EMLX_MSG_FROM_ArrayList.
                    if (rdEML.Checked)
                        Program.FileType = "eml";
                    else if (rdEMLx.Checked)
                        Program.FileType = "emlx";
                    else
                        Program.FileType = "msg";


                    t1 = new Thread(Import_MBox_EML_EMLX_MSG);
                }
                else if (rdPST.Checked)
                    t1 = new Thread(Create_New_PST_From_Each_MBox);

                t1.Start();
            }
            else if (TypePST == "Single" || TypePST == "Existing")
            {
                t1 = new Thread(Create_Single_MBox_New_Existing);
                t1.Start();
            }
        }   

        /// <summary>
        /// Ticks the node for each preselected path; the first path with no matching node throws on
        /// null, and the empty catch ends the loop there.
        /// </summary>
        private void CallRecursive()
        {
            try
            {
                foreach (string file_ in arrSelectedFolders)
                {
                    treeViewLeftMenu.Nodes[file_].Checked = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Wired to the MSG, EMLX and EML buttons; the PST sub-options don't apply to loose files.
        /// </summary>
        private void rdMSG_Click(object sender, EventArgs e)
        {
            grpOtherOptions.Enabled = false;
        }

        /// <summary>
        /// Wired to the PST button in InitializeComponent.
        /// </summary>
        private void rdPST_Click_1(object sender, EventArgs e)
        {
            grpOtherOptions.Enabled = true;
        }

        /// <summary>
        /// An existing PST takes everything as one file, so the per-mailbox box is cleared and
        /// disabled.
        /// </summary>
        private void rdExistingPST_Click(object sender, EventArgs e)
        {

            chkPST.Checked = false;
            chkPST.Enabled = false;
        }

        private void rdNewPST_Click(object sender, EventArgs e)
        {
            chkPST.Enabled = true;
        }

        /// <summary>
        /// Splits one mailbox into messages and merges each into info_SingleMBox. A message is
        /// passed on only when the next "From " line arrives. Example: "From a", "x", "From b",
        /// "y": the third line sends "From a / x" and starts SB with "From b", and the end-of-file
        /// flush sends "From b / y". arrFiles is cleared after each merge, so the list returned is
        /// normally empty.
        /// </summary>
        public ArrayList returnMBoxStringNew_SingleMBox(string fileName)
        {
            ArrayList arrFiles = new ArrayList();

            int testFiles = 0;

            try
            {
                string finalPath_ = Program.SpecialFolder + "tempfiles\\";

                SB.Clear();

                using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (BufferedStream bs = new BufferedStream(fs))
                using (StreamReader sr = new StreamReader(bs))
                {
                    string str;

                    while ((str = sr.ReadLine()) != null)
                    {
                        try
                        {
                            // Trial limit. Once ten messages have been merged, the loop stops at
                            // the next line it reads. What is left in SB then is only the start of
                            // the eleventh message, which is not flushed, so at most ten messages
                            // are written per mailbox.
                            if (testFiles >= 10)
                                break;

                            // A line starting with "From ", the mbox separator, ends the current
                            // message. The text buffered so far is handed on as one message, and
                            // this line begins the next one.
                            if (str.ToString().StartsWith("From "))
                            {
                                if (SB.Length > 0)
                                {
                                    arrFiles.Add(SB.ToString());
                                    SB.Clear();
                                }
                            }

                            SB.AppendLine(str);

                            if (arrFiles.Count > 0)
                            {
                                MergeIntoFolder(arrFiles[0].ToString(), finalPath_, null, true);
                                arrFiles.Clear();

                                // MergeIntoFolder has already reported and moved the counter
                                // forward, so this shows the count after that step.
                                this.MessageStatus(totalCount_PST_Single);

                                // The comparison uses the value before the increment; the check at
                                // the top of the loop is what stops reading.
                                if (testFiles++ >= 10)
                                    break;
                            }
                        }
                        catch { }
                    }

                    // The last message in a file has no following "From " line, so it is flushed
                    // here after end of file, unless the loop stopped at the trial limit. For an
                    // empty file SB is empty, and an empty text is still merged.
                    if (testFiles < 10)
                    {
                        arrFiles.Add(SB.ToString());

                        MergeIntoFolder(arrFiles[0].ToString(), finalPath_, null, true);
                        arrFiles.Clear();
                    }
                }
            }
            catch
            {

            }

            return arrFiles;
        }

        /// <summary>
        /// Writes the text to a temporary .eml with a GUID name and retries once with the counter
        /// as a suffix. If both writes fail the message is dropped without being counted. It then
        /// loads the file as a MapiMessage and adds it to info_SingleMBox or to info. Load and add
        /// errors go to the caller's catch, and the temporary file stays behind.
        /// </summary>
        private void MergeIntoFolder(string text, string path, FolderInfo info, bool isSingle)
        {
            string emlFile = path + Guid.NewGuid() + ".eml";

            try
            {
                GenerateMyEMLC(text, emlFile);
            }
            catch
            {
                try
                {
                    emlFile = emlFile.Replace(".eml", "_" + totalCount_PST_Single.ToString() + ".eml");
                    GenerateMyEMLC(text, emlFile);
                }
                catch { return; }
            }

            MapiMessage message = MapiMessage.FromMailMessage(emlFile);

            if (isSingle)
                info_SingleMBox.AddMessage(message);
            else
                info.AddMessage(message);
            
            // Reports the current value, then adds one: the first message shows 1 and leaves the
            // counter at 2.
            this.MessageStatus(totalCount_PST_Single++);

            try
            {
                File.Delete(emlFile);
            }
            catch { }
        }

        /// <summary>
        /// Same split as the single-PST reader, except the finished message is merged inside the
        /// "From " branch before the separator line is added to SB. For "From a", "x", "From b",
        /// "y" the merges are still "From a / x", then "From b / y" at the end.
        /// </summary>
        public void returnMBoxStringNew_New_PST_Each(string fileName,FolderInfo info)
        {
            string finalPath_ = Program.SpecialFolder + "tempfiles\\";
            ArrayList arrFiles = new ArrayList();

            int testFiles = 0;

            try
            {
                SB.Clear();

                using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (BufferedStream bs = new BufferedStream(fs))
                using (StreamReader sr = new StreamReader(bs))
                {
                    string str;

                    while ((str = sr.ReadLine()) != null)
                    {
                        try
                        {
                            if (testFiles >= 10)
                                break;

                            if (str.ToString().StartsWith("From "))
                            {
                                if (SB.Length > 0)
                                {
                                    arrFiles.Add(SB.ToString());
                                    SB.Clear();
                                }

                                if (arrFiles.Count > 0)
                                {
                                    MergeIntoFolder(arrFiles[0].ToString(), finalPath_, info, false);
                                    arrFiles.Clear();

                                    this.MessageStatus(totalCount_PST_Single);

                                    if (testFiles++ >= 10)
                                        break;
                                }
                            }

                            SB.AppendLine(str);
                        }
                        catch { }
                        
                    }

                    // The last flush has its own try so a failure on it does not end the caller's
                    // loop.
                    if (testFiles < 10)
                    {
                        arrFiles.Add(SB.ToString());

                        try
                        {
                            MergeIntoFolder(arrFiles[0].ToString(), finalPath_, info, false);
                            arrFiles.Clear();

                            this.MessageStatus(totalCount_PST_Single);
                        }
                        catch { }
                    }
                }
            }
            catch
            {

            }

            
        }  

        /// <summary>
        /// Same split again, but each message is saved as a loose file numbered by
        /// totalMessagesEML. The counter is raised before reporting, so count - 1 is the number
        /// just written: file 1 is saved, the counter becomes 2 and 1 is shown.
        /// </summary>
        public void returnMBoxStringNew_EML_EMLX_MSG(string fileName)
        {
            ArrayList arrFiles = new ArrayList();
            string finalPath_ = Program.SpecialFolder + "tempfiles\\";

            int testFiles = 0;

            try
            {
                SB.Clear();

                using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (BufferedStream bs = new BufferedStream(fs))
                using (StreamReader sr = new StreamReader(bs))
                {
                    string str;

                    while ((str = sr.ReadLine()) != null)
                    {
                        try
                        {
                            if (testFiles >= 10)
                                break;


                            if (str.ToString().StartsWith("From "))
                            {
                                if (SB.Length > 0)
                                {
                                    arrFiles.Add(SB.ToString());
                                    SB.Clear();
                                }
                            }

                            SB.AppendLine(str);

                            if (arrFiles.Count > 0)
                            {
                                Create_EML_EMLX_MSG_FROM_ArrayList
                                    (arrFiles[0].ToString(), finalPath_, totalMessagesEML, fileName);
                                arrFiles.Clear();
                                totalMessagesEML = totalMessagesEML + 1;

                                this.MessageStatus(totalMessagesEML - 1);

                                if (testFiles++ >= 10)
                                    break;
                            }
                        }
                        catch { }
                    }

                    if (testFiles < 10)
                    {
                        arrFiles.Add(SB.ToString());
                    
                        Create_EML_EMLX_MSG_FROM_ArrayList(arrFiles[0].ToString(), finalPath_, totalMessagesEML, fileName);
                        arrFiles.Clear();
                        totalMessagesEML = totalMessagesEML + 1;

                        this.MessageStatus(totalMessagesEML - 1);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads the temporary .eml with Aspose. It saves into a folder named after the mailbox
        /// file, extension included ("work.mbox"), under FinalOutputLocation, creating the folder
        /// if needed. The name is the count, or up to 30 subject characters run through
        /// Program.returnValidFileName plus "_" and the count. Example: "Quarterly report for the
        /// northern region" with count 7 gives "Quarterly report for the north_7.eml" if the
        /// cleaning leaves it unchanged.
        /// </summary>
        private void Create_EML_EMLX_MSG_FROM_ArrayList(string text, string path,
            int count,string fileName)
        {
            string emlFile = path + Guid.NewGuid() + ".eml";

            try
            {
                GenerateMyEMLC(text, emlFile);
            }
            catch
            {
                try
                {
                    emlFile = emlFile.Replace(".eml", "_" + count.ToString() + ".eml");
                    GenerateMyEMLC(text, emlFile);
                }
                catch { return; }
            }

            MailMessage message_ = MailMessage.Load(emlFile, new EmlLoadOptions());

            string createFolder_ = FinalOutputLocation + "\\" + Path.GetFileName(fileName);

            if (!Directory.Exists(createFolder_))
                Directory.CreateDirectory(createFolder_);

            string newFile_ = string.Empty;

            string newFileName = createFolder_ + @"\" + count + "." + Program.FileType;

            if (message_.Subject != null && message_.Subject != string.Empty)
            {
                if (message_.Subject.Length > 30)
                    newFile_ = message_.Subject.Substring(0, 30);
                else
                    newFile_ = message_.Subject;

                newFile_ = Program.returnValidFileName(newFile_);

                newFileName = createFolder_ + @"\" + newFile_ + "_" + count + "." + Program.FileType;
            }

            // Only "msg" saves as Unicode MSG; both "eml" and "emlx" are written in EML format,
            // and only the extension differs.
            if (Program.FileType == "msg")
                message_.Save(newFileName, SaveOptions.DefaultMsgUnicode);
            else
                message_.Save(newFileName, SaveOptions.DefaultEml);

            try
            {
                File.Delete(emlFile);
            }
            catch { }
        }

        /// <summary>
        /// Writes the text with FileMode.Create, which replaces any file of that name, using
        /// StreamWriter's default UTF-8 encoding; closing the writer also closes the stream.
        /// </summary>
        public void GenerateMyEMLC(string text, string filename)
        {
            string tempPath = filename;
            FileStream fs = new FileStream(tempPath, FileMode.Create);
            StreamWriter w = new StreamWriter(fs);
            w.Write(text);
            w.Close();
            fs.Close();
        }

        /// <summary>
        /// Disposes designer components such as imageList1 before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds and places the controls and wires the events: Browse, Convert Now, rdPST to
        /// rdPST_Click_1, the three file-format buttons to rdMSG_Click, chkPST, New, Existing and
        /// Load to ConvertForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertForm));
            this.label1 = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnConvertNow = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.treeViewLeftMenu = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdPST = new System.Windows.Forms.RadioButton();
            this.rdMSG = new System.Windows.Forms.RadioButton();
            this.rdEMLx = new System.Windows.Forms.RadioButton();
            this.rdEML = new System.Windows.Forms.RadioButton();
            this.lblTotalMails = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.lblMess1 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.chkPST = new System.Windows.Forms.CheckBox();
            this.rdExistingPST = new System.Windows.Forms.RadioButton();
            this.rdNewPST = new System.Windows.Forms.RadioButton();
            this.grpOtherOptions = new System.Windows.Forms.GroupBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.grpOtherOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(286, 261);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Select Output Location";
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(289, 278);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(472, 20);
            this.txtOutput.TabIndex = 12;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
            this.btnBrowse.Location = new System.Drawing.Point(661, 327);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(101, 30);
            this.btnBrowse.TabIndex = 13;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowseTargetDirectory_Click);
            // 
            // btnConvertNow
            // 
            this.btnConvertNow.Image = ((System.Drawing.Image)(resources.GetObject("btnConvertNow.Image")));
            this.btnConvertNow.Location = new System.Drawing.Point(483, 423);
            this.btnConvertNow.Name = "btnConvertNow";
            this.btnConvertNow.Size = new System.Drawing.Size(101, 30);
            this.btnConvertNow.TabIndex = 15;
            this.btnConvertNow.Text = "Convert Now";
            this.btnConvertNow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConvertNow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConvertNow.UseVisualStyleBackColor = true;
            this.btnConvertNow.Click += new System.EventHandler(this.btnConvertNow_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Personal Storage File (*.pst)|*.pst";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.progressBar1.Location = new System.Drawing.Point(313, 391);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(438, 10);
            this.progressBar1.TabIndex = 16;
            // 
            // treeViewLeftMenu
            // 
            this.treeViewLeftMenu.BackColor = System.Drawing.Color.White;
            this.treeViewLeftMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewLeftMenu.CheckBoxes = true;
            this.treeViewLeftMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewLeftMenu.ForeColor = System.Drawing.Color.Black;
            this.treeViewLeftMenu.FullRowSelect = true;
            this.treeViewLeftMenu.HideSelection = false;
            this.treeViewLeftMenu.HotTracking = true;
            this.treeViewLeftMenu.ImageIndex = 0;
            this.treeViewLeftMenu.ImageList = this.imageList1;
            this.treeViewLeftMenu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.treeViewLeftMenu.Indent = 15;
            this.treeViewLeftMenu.Location = new System.Drawing.Point(8, 8);
            this.treeViewLeftMenu.Name = "treeViewLeftMenu";
            this.treeViewLeftMenu.RightToLeftLayout = true;
            this.treeViewLeftMenu.SelectedImageIndex = 0;
            this.treeViewLeftMenu.Size = new System.Drawing.Size(271, 445);
            this.treeViewLeftMenu.TabIndex = 17;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "browse.png");
            this.imageList1.Images.SetKeyName(1, "1454350782_contact-new.png");
            this.imageList1.Images.SetKeyName(2, "1454350808_calendar-clock.png");
            this.imageList1.Images.SetKeyName(3, "1454350864_tasks.png");
            this.imageList1.Images.SetKeyName(4, "journal.png");
            this.imageList1.Images.SetKeyName(5, "notes.png");
            this.imageList1.Images.SetKeyName(6, "rss.png");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdPST);
            this.groupBox2.Controls.Add(this.rdMSG);
            this.groupBox2.Controls.Add(this.rdEMLx);
            this.groupBox2.Controls.Add(this.rdEML);
            this.groupBox2.Location = new System.Drawing.Point(285, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(486, 115);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Export Type";
            // 
            // rdPST
            // 
            this.rdPST.AutoSize = true;
            this.rdPST.Checked = true;
            this.rdPST.Location = new System.Drawing.Point(82, 25);
            this.rdPST.Name = "rdPST";
            this.rdPST.Size = new System.Drawing.Size(128, 17);
            this.rdPST.TabIndex = 8;
            this.rdPST.TabStop = true;
            this.rdPST.Text = "Convert to PST (*.pst)";
            this.rdPST.UseVisualStyleBackColor = true;
            this.rdPST.Click += new System.EventHandler(this.rdPST_Click_1);
            // 
            // rdMSG
            // 
            this.rdMSG.AutoSize = true;
            this.rdMSG.Location = new System.Drawing.Point(283, 25);
            this.rdMSG.Name = "rdMSG";
            this.rdMSG.Size = new System.Drawing.Size(138, 17);
            this.rdMSG.TabIndex = 4;
            this.rdMSG.Text = "MSG File Format (*.msg)";
            this.rdMSG.UseVisualStyleBackColor = true;
            this.rdMSG.Click += new System.EventHandler(this.rdMSG_Click);
            // 
            // rdEMLx
            // 
            this.rdEMLx.AutoSize = true;
            this.rdEMLx.Location = new System.Drawing.Point(283, 71);
            this.rdEMLx.Name = "rdEMLx";
            this.rdEMLx.Size = new System.Drawing.Size(145, 17);
            this.rdEMLx.TabIndex = 3;
            this.rdEMLx.Text = "EMLX File Format (*.emlx)";
            this.rdEMLx.UseVisualStyleBackColor = true;
            this.rdEMLx.Click += new System.EventHandler(this.rdMSG_Click);
            // 
            // rdEML
            // 
            this.rdEML.AutoSize = true;
            this.rdEML.Location = new System.Drawing.Point(82, 71);
            this.rdEML.Name = "rdEML";
            this.rdEML.Size = new System.Drawing.Size(136, 17);
            this.rdEML.TabIndex = 2;
            this.rdEML.Text = "EML File  Format (*.eml)";
            this.rdEML.UseVisualStyleBackColor = true;
            this.rdEML.Click += new System.EventHandler(this.rdMSG_Click);
            // 
            // lblTotalMails
            // 
            this.lblTotalMails.AutoSize = true;
            this.lblTotalMails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalMails.ForeColor = System.Drawing.Color.Green;
            this.lblTotalMails.Location = new System.Drawing.Point(402, 361);
            this.lblTotalMails.Name = "lblTotalMails";
            this.lblTotalMails.Size = new System.Drawing.Size(0, 16);
            this.lblTotalMails.TabIndex = 47;
            // 
            // progressBar2
            // 
            this.progressBar2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.progressBar2.Location = new System.Drawing.Point(314, 391);
            this.progressBar2.MarqueeAnimationSpeed = 1;
            this.progressBar2.Maximum = 1;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(438, 10);
            this.progressBar2.Step = 1;
            this.progressBar2.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar2.TabIndex = 48;
            this.progressBar2.Visible = false;
            // 
            // lblMess1
            // 
            this.lblMess1.AutoSize = true;
            this.lblMess1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMess1.ForeColor = System.Drawing.Color.Red;
            this.lblMess1.Location = new System.Drawing.Point(297, 327);
            this.lblMess1.Name = "lblMess1";
            this.lblMess1.Size = new System.Drawing.Size(0, 16);
            this.lblMess1.TabIndex = 51;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "PST File Format (*.pst)|*.pst";
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.Filter = "MBOX File Format (*.mbox)|*.mbox";
            // 
            // chkPST
            // 
            this.chkPST.AutoSize = true;
            this.chkPST.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPST.ForeColor = System.Drawing.Color.DarkGreen;
            this.chkPST.Location = new System.Drawing.Point(128, 57);
            this.chkPST.Name = "chkPST";
            this.chkPST.Size = new System.Drawing.Size(260, 19);
            this.chkPST.TabIndex = 61;
            this.chkPST.Text = "Create Separate PST for  each MBox";
            this.chkPST.UseVisualStyleBackColor = true;
            this.chkPST.Click += new System.EventHandler(this.chkPST_Click);
            // 
            // rdExistingPST
            // 
            this.rdExistingPST.AutoSize = true;
            this.rdExistingPST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rdExistingPST.Location = new System.Drawing.Point(283, 19);
            this.rdExistingPST.Name = "rdExistingPST";
            this.rdExistingPST.Size = new System.Drawing.Size(126, 17);
            this.rdExistingPST.TabIndex = 64;
            this.rdExistingPST.Text = "Use Existing PST File";
            this.rdExistingPST.UseVisualStyleBackColor = true;
            this.rdExistingPST.Click += new System.EventHandler(this.rdExistingPST_Click);
            // 
            // rdNewPST
            // 
            this.rdNewPST.AutoSize = true;
            this.rdNewPST.Checked = true;
            this.rdNewPST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rdNewPST.Location = new System.Drawing.Point(82, 19);
            this.rdNewPST.Name = "rdNewPST";
            this.rdNewPST.Size = new System.Drawing.Size(133, 17);
            this.rdNewPST.TabIndex = 63;
            this.rdNewPST.TabStop = true;
            this.rdNewPST.Text = "Create  New  PST  File";
            this.rdNewPST.UseVisualStyleBackColor = true;
            this.rdNewPST.Click += new System.EventHandler(this.rdNewPST_Click);
            // 
            // grpOtherOptions
            // 
            this.grpOtherOptions.Controls.Add(this.rdExistingPST);
            this.grpOtherOptions.Controls.Add(this.chkPST);
            this.grpOtherOptions.Controls.Add(this.rdNewPST);
            this.grpOtherOptions.Location = new System.Drawing.Point(285, 140);
            this.grpOtherOptions.Name = "grpOtherOptions";
            this.grpOtherOptions.Size = new System.Drawing.Size(486, 100);
            this.grpOtherOptions.TabIndex = 65;
            this.grpOtherOptions.TabStop = false;
            this.grpOtherOptions.Text = "Other Options";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMessage.Location = new System.Drawing.Point(402, 322);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 16);
            this.lblMessage.TabIndex = 66;
            // 
            // ConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(774, 474);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.grpOtherOptions);
            this.Controls.Add(this.lblMess1);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.lblTotalMails);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.treeViewLeftMenu);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnConvertNow);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export Options";
            this.Load += new System.EventHandler(this.ConvertForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpOtherOptions.ResumeLayout(false);
            this.grpOtherOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
