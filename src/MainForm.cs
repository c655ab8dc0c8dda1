/*
 * Drives the main window: it loads mbox files picked in a separate browse dialog, splits each file
 * into messages, lists them in a grid and previews the selected one in a web browser control.
 * timer1 opens BrowseForm once per Add click, and timer2 then polls GMBoxFileNames and builds one
 * tree node per file. Selecting a node starts a worker thread (ReadMBox) that cuts the file at
 * "From " lines, writes each piece to a temporary .eml, loads it with Aspose.Email and adds a grid
 * row through Invoke. A second path (ReadTreeViewItem, CorePartForReadFile) walks a PST folder
 * tree and fills the grid with contact, calendar, task, note or mail rows, whose columns the
 * Make...Datatable methods lay out before rows are bound by column name. Export collects the names
 * of checked tree nodes and passes them, with the file list, to ConvertForm; most steps swallow
 * their exceptions, so failures show only as missing rows or blank labels.
 */
namespace MBoxToPST
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Text;

  using System.Windows.Forms;
  using System.Drawing.Drawing2D;
  using System.Runtime.InteropServices;

  using Aspose.Email.Outlook;
  using Aspose.Email;
  using Aspose.Email.Mail;
  using System.IO;

  public partial class MainForm : System.Windows.Forms.Form
  {

    /// <summary>
    /// Builds the designer controls only; the library license, the placeholder labels and the empty
    /// rows are set later in Form1_Load.
    /// </summary>
    public MainForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Loads the Aspose.Email license from Config.txt in the working directory. The file's bytes go
    /// through EncryptDecryptLicense with a fixed key and are handed to the library in memory. Any
    /// failure, such as a missing or unreadable file, is swallowed, and the library then runs
    /// without that license.
    /// </summary>
    private void ReadEncodedLicenceRead()
    {
      try
      {
        byte[] licenseBytes = System.IO.File.ReadAllBytes("Config.txt");
        int keyValue = 94;
        // The decode reads the file a second time and passes the bytes straight to the XOR
        // routine; the decoded bytes, not the file on disk, are what SetLicense receives.
        byte[] decryptedLicenseBytes = EncryptDecryptLicense(System.IO.File.ReadAllBytes("Config.txt"), keyValue);
        // SetLicense takes a stream, so the decoded bytes are wrapped in a MemoryStream rather
        // than written back to disk.
        System.IO.MemoryStream ms = new System.IO.MemoryStream(decryptedLicenseBytes);
        Aspose.Email.License dd = new Aspose.Email.License();
        dd.SetLicense(ms);
      }
      catch
      {
      }
    }

    /// <summary>
    /// XORs every byte with the key and returns a new array of the same length. Applying it twice
    /// gives back the input, so one method both encodes and decodes. Worked example with key 94
    /// (0x5E): input byte 0x41 gives 0x41 ^ 0x5E = 0x1F, and 0x1F ^ 0x5E = 0x41 again. A key
    /// outside 0..255 can give a result that Convert.ToByte rejects; that case and a null array
    /// both end in the catch and return null.
    /// </summary>
    public byte[] EncryptDecryptLicense(byte[] licBytes, int key)
    {
      try
      {
        byte[] OutputStringBytes = new byte[licBytes.Length];
        // The int XOR result fits in a byte only when the key is in 0..255; otherwise
        // Convert.ToByte throws for some byte values.
        for (int i = 0; i < licBytes.Length; i++)
          OutputStringBytes[i] = Convert.ToByte(licBytes[i] ^ key);
        return OutputStringBytes;
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// d backs GPSTName.
    /// </summary>
    private string d;
    /// <summary>
    /// Path of the PST file that ReadTreeViewItem opens on first use; timer1_Tick resets it to
    /// empty before the browse dialog is shown.
    /// </summary>
    public string GPSTName
    {
      get 
      {
        return d; 
      }
      set 
      { 
        d = value; 
      }
    }

    /// <summary>
    /// f backs OldGPSTName.
    /// </summary>
    private string f;
    /// <summary>
    /// Earlier PST path; ReadTreeViewItem uses it when GPSTName is empty and this is not.
    /// </summary>
    public string OldGPSTName
    {
      get
      {
        return f;
      }
      set
      {
        f = value;
      }
    }

    /// <summary>
    /// Paths of the mbox files to show. Nothing in this class adds to it: btnAddFile_Click clears
    /// it, timer2 waits for it to become non-empty after BrowseForm (which receives this form) has
    /// been shown, and btnSave_Click passes it to ConvertForm.
    /// </summary>
    public ArrayList GMBoxFileNames = new ArrayList();
    /// <summary>
    /// MailMessage objects interpreted while reading PST folders; cleared before a new read starts
    /// or when the reader is stopped.
    /// </summary>
    List<MailMessage> lstMail = new List<MailMessage>();
    ArrayList arrFiles = new ArrayList();
    /// <summary>
    /// Display name of the folder being expanded in MakeTreeViewMenu; "Top of Personal Folders" and
    /// leaf folders set it to empty.
    /// </summary>
    string ParentFolder = null;
    /// <summary>
    /// Worker thread running CorePartForReadFile for one PST folder; uncheckAll aborts it.
    /// </summary>
    System.Threading.Thread MainThread = null;
    /// <summary>
    /// One entry (label and full path) for every folder AddNode puts in the tree, whatever its
    /// kind.
    /// </summary>
    List<FolderInfoClass> lstFolderInfo = new List<FolderInfoClass>();
    /// <summary>
    /// Full paths of the folders whose labels match none of the special kinds (contacts, calendar,
    /// tasks, journal, notes, rss); CallDATA reads each of them.
    /// </summary>
    ArrayList arrMailsFolder = new ArrayList();
    /// <summary>
    /// Sum of ContentCount over the folders listed in arrMailsFolder.
    /// </summary>
    int MailFolderCount = 0;
    /// <summary>
    /// Name of the selected tree node, which for mbox nodes is the full file path given as the key
    /// in timer2_Tick; the ReadMBox worker reads it once it starts.
    /// </summary>
    private string TreeViewNode = string.Empty;
    /// <summary>
    /// Worker running ReadMBox; AfterSelect aborts and joins it before starting the next one, and
    /// btnSave_Click aborts it before export.
    /// </summary>
    System.Threading.Thread TH = null;
    private ImageList imageList1;
    /// <summary>
    /// PST opened on the first ReadTreeViewItem call and reused afterwards.
    /// </summary>
    private Aspose.Email.Outlook.Pst.PersonalStorage Mypst = null;
    /// <summary>
    /// Store that the save-menu handlers extract messages from by entry id.
    /// </summary>
    private Aspose.Email.Outlook.Pst.PersonalStorage Mypst_Copy = null;
    /// <summary>
    /// Folder most recently read by CorePartForReadFile.
    /// </summary>
    private Aspose.Email.Outlook.Pst.FolderInfo Global_folderInfo = null;
    private Aspose.Email.Outlook.MapiMessage Gmsg = null;
    /// <summary>
    /// MHeader and MPreview hold the sanitized HTML last written to the preview pane.
    /// </summary>
    string MHeader = string.Empty;
    string MPreview = string.Empty;
    /// <summary>
    /// False means the next timer1 tick opens the browse dialog; timer1_Tick sets it true so the
    /// dialog opens once per arming.
    /// </summary>
    private bool show = false;
    /// <summary>
    /// While false, AfterSelect ignores tree selections; btnAddFile_Click resets it to false.
    /// </summary>
    public bool isFileLoaded = false;
    /// <summary>
    /// Numbering mode for mail rows in CorePartForReadFile. The start value -2 keeps numbering per
    /// folder through a local counter; CallDATA sets it to 0 so numbers run on across all folders
    /// it reads.
    /// </summary>
    int intAllCount = -2;


    #region Form1_Load

    /// <summary>
    /// Sets up the form on load. The license is applied first so that any later Aspose call already
    /// runs with it. The labels get placeholder text, and the designer's To/From/Subject grid gets
    /// empty rows so it looks filled before a file is read. Every failure is swallowed.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
      try
      {

        ReadEncodedLicenceRead();

        lblDate.Text = string.Empty;

        lblTo.Text = "To:-?";
        lblEmail.Text = "Email Address:-?";
        lblSubject.Text = "Subject:-?";

        // i runs from 0 to 25 inclusive, so 26 empty rows are added.
        for (int i = 0; i <= 25; i++)
        {
          dataGridView1.Rows.Add();
        }
        // Clears the selection the grid puts on its first row, so no row looks chosen before real
        // data arrives.
        this.dataGridView1.Rows[0].Selected = false;
      }
      catch
      {
      }
    }

    #endregion

    #region ADD-MAILS

    /// <summary>
    /// Opens no dialog itself. It rearms timer1 with show set to false so the next tick shows
    /// BrowseForm, marks no file as loaded so tree clicks are ignored, and clears the old file list
    /// so timer2 waits for fresh names.
    /// </summary>
    private void btnAddFile_Click(object sender, EventArgs e)
    {
      try
      {
        try
        {
          show = false;
          timer1.Enabled = true;
          isFileLoaded = false;
          GMBoxFileNames.Clear();
        }
        catch
        {
        }
      }
      catch
      {
      }

    }
    #endregion


    #region CREATE-TREE-VIEW

    /// <summary>
    /// Adds one PST folder, and then its subfolders recursively, under the last node of the given
    /// collection. The probe loop reads node[i] for i from 0 up to 29. The first index that throws
    /// sets nodepos to the last existing index, and i = 100 ends the loop. Example: with 3 nodes,
    /// node[3] throws and nodepos becomes 2. With 30 or more nodes nothing throws and the passed
    /// nodepos is kept. On an empty collection nodepos becomes -1, and node[-1] below throws out of
    /// this method.
    /// </summary>
    public void MakeTreeViewMenu(Aspose.Email.Outlook.Pst.FolderInfo folderInfo, Aspose.Email.Outlook.Pst.PersonalStorage pst, TreeNodeCollection node, int nodepos)
    {
      int i = 0;
      while (i < 30)
      {
        try
        {
          string c = node[i].Text;
          i++;
        }
        catch
        {
          nodepos = i - 1;
          i = 100;
        }
      }

      // The node key is the folder's full path and its text is "Name(count)", for example
      // "Inbox(12)"; ReadTreeViewItem later cuts at the last "(" to recover the folder name.
      AddNode(folderInfo.RetrieveFullPath(), node[nodepos].Nodes, folderInfo.DisplayName + "(" + folderInfo.ContentCount + ")", folderInfo, folderInfo.ContentCount);
      if (folderInfo.HasSubFolders)
      {
        // The root "Top of Personal Folders" is stored as an empty parent name.
        ParentFolder = folderInfo.DisplayName;
        if (ParentFolder == "Top of Personal Folders")
          ParentFolder = string.Empty;
        // Each recursive call gets node[nodepos].Nodes. Add appends, so the last node in that
        // collection is the folder just added, and each subfolder therefore lands beneath its own
        // parent.
        foreach (Aspose.Email.Outlook.Pst.FolderInfo subFolder in folderInfo.GetSubFolders())
        {
          MakeTreeViewMenu(subFolder, pst, node[nodepos].Nodes, nodepos);
        }
      }
      else
      {
        ParentFolder = string.Empty;
      }
    }

    /// <summary>
    /// Appends a node keyed by the first argument (callers pass the full folder path) and picks its
    /// icon from the lowercased label. The checks run in order: contacts 1, calendar 2, tasks 3,
    /// journal 4, notes 5, rss 6; the first keyword found wins. Any other label gets icon 0 and is
    /// counted as a mail folder. An empty label adds nothing. Example: "Notes(3)" gets icon 5 and
    /// is not counted as mail.
    /// </summary>
    public void AddNode(string ParentFolder, TreeNodeCollection nodes, string value, Aspose.Email.Outlook.Pst.FolderInfo folderInfo, int count)
    {
      try
      {
        if (value.Length > 0)
        {

          // TreeNodeCollection.Add(key, text); the new node is the last one, which the nodes.Count
          // - 1 lookups below rely on.
          nodes.Add(ParentFolder, value);

          if (value.ToLower().Trim().Contains("contacts"))
          {
            nodes[nodes.Count - 1].ImageIndex = 1;
          }
          else if (value.ToLower().Trim().Contains("calendar"))
          {
            nodes[nodes.Count - 1].ImageIndex = 2;
          }
          else if (value.ToLower().Trim().Contains("tasks"))
          {
            nodes[nodes.Count - 1].ImageIndex = 3;
          }
          else if (value.ToLower().Trim().Contains("journal"))
            nodes[nodes.Count - 1].ImageIndex = 4;
          else if (value.ToLower().Trim().Contains("notes"))
          {
            nodes[nodes.Count - 1].ImageIndex = 5;
          }
          else if (value.ToLower().Trim().Contains("rss"))
            nodes[nodes.Count - 1].ImageIndex = 6;
          else
          {
            nodes[nodes.Count - 1].ImageIndex = 0;
            // Only mail folders are queued for CallDATA, and only their item counts go into
            // MailFolderCount.
            arrMailsFolder.Add(folderInfo.RetrieveFullPath());
            MailFolderCount = MailFolderCount + count;
          }

          // Every added folder is recorded, whatever icon it got.
          FolderInfoClass f = new FolderInfoClass();
          f.FolderName = value;
          f.Parent = folderInfo.RetrieveFullPath();
          lstFolderInfo.Add(f);


        }
      }
      catch
      { }
    }
    #endregion

    #region TreeView_AfterSelect

    /// <summary>
    /// Starts reading the file behind the selected node on a new thread. Selections are ignored
    /// until isFileLoaded is true. The previous reader is aborted and joined first, so the static
    /// SB buffer is never used by two readers at once. Leftover temporary .eml files are then
    /// deleted, the node's name (the file path) is stored, and ReadMBox starts.
    /// </summary>
    private void treeViewLeftMenu_AfterSelect(object sender, TreeViewEventArgs e)
    {
      if (!isFileLoaded)
      {
      }
      else
      {
        try
        {
          try
          {
            // On the first selection TH is null; the exception is caught and lstMail is not
            // cleared on that pass.
            TH.Abort();
            TH.Join();
            lstMail.Clear();
          }
          catch
          {
          }

          try
          {
            // Program.SpecialFolder is joined by plain concatenation, so it has to end with a path
            // separator for this to name the tempfiles folder.
            string filePath = Program.SpecialFolder + "tempfiles";
            foreach (string file in System.IO.Directory.GetFiles(filePath))
            {
              try
              {
                // A GUID in its default text form is 36 characters, and ".eml" makes 40, so this
                // matches only the temporary files returnMBoxStringNew creates and leaves other
                // .eml files alone.
                if (file.ToLower().EndsWith(".eml") && System.IO.Path.GetFileName(file).Length == 40)
                  System.IO.File.Delete(file);
              }
              catch
              {
              }
            }
          }
          catch
          {
          }

          // timer2_Tick keys each file node by its full path, so Name carries the path ReadMBox
          // opens.
          TreeViewNode = treeViewLeftMenu.SelectedNode.Name;
          TH = new System.Threading.Thread(new System.Threading.ThreadStart(this.ReadMBox));
          TH.Start();
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Shows one PST folder in the grid. The PST is opened once. The folder path comes from the
    /// argument or, if that is empty, from the selected node's FullPath. Known prefixes are
    /// removed, the path is split on backslashes, each part loses its "(count)" suffix, and the
    /// root name is dropped. The remaining names are followed with GetSubFolder to check the
    /// folder. The grid is then cleared and given a column layout for that folder's kind, and a
    /// worker thread reads the items.
    /// </summary>
    private void ReadTreeViewItem(String path)
    {
      try
      {
        if (Mypst == null)
        {
          // Falls back to the earlier PST path when no current one is set.
          if (GPSTName == string.Empty && OldGPSTName != string.Empty)
            GPSTName = OldGPSTName;
          Mypst = Aspose.Email.Outlook.Pst.PersonalStorage.FromFile(GPSTName);
        }

        string name = path;

        if (name == string.Empty)
          name = treeViewLeftMenu.SelectedNode.FullPath;

        // The separator form is removed first, so a path like "PST File Menu\Inbox(4)" loses the
        // whole prefix and not just its text.
        name = name.Replace("PST File Menu\\", string.Empty);
        name = name.Replace("PST File Menu", string.Empty);

        // The "Top of Outlook data file" prefix is stripped only for an explicit path argument,
        // not for the tree's own FullPath.
        if (path != string.Empty)
        {
          name = name.Replace("Top of Outlook data file\\", string.Empty);
          name = name.Replace("Top of Outlook data file", string.Empty);
        }

        string[] arrFolderNames = name.Split('\\');

        ArrayList arrFolders = new ArrayList();

        foreach (String c in arrFolderNames)
        {

          string arrFolderName = c;
          if (arrFolderName.Trim() != string.Empty)
          {
            string f = string.Empty;
            // Cuts at the last "(", so "Inbox(12)" gives "Inbox" and "A(b)(3)" gives "A(b)"; names
            // without "(" are only trimmed.
            if (arrFolderName.Contains("("))
              f = arrFolderName.Substring(0, arrFolderName.LastIndexOf("("));
            else
              f = arrFolderName.Trim();

            // The walk below already starts at the root, so the root's own name must not be looked
            // up as a subfolder.
            if (f == Mypst.RootFolder.DisplayName)
            {
              continue;
            }
            else
            {
              arrFolders.Add(f);
            }
          }
        }

        // Each name is looked up under the previous folder; if the walk ends in null, the root is
        // shown instead.
        Aspose.Email.Outlook.Pst.FolderInfo folderInfo = Mypst.RootFolder;
        foreach (String f1 in arrFolders)
        {
          String arrFolderName = f1;
          folderInfo = folderInfo.GetSubFolder(arrFolderName);
        }

        if (folderInfo == null)
          folderInfo = Mypst.RootFolder;


        //Clearing dataGrid
        dataGridView1.Columns.Clear();
        // Each pass removes row 0, emptying the grid from the top before the new layout is built.
        foreach (DataGridViewRow row in dataGridView1.Rows)
        {
          dataGridView1.Rows.RemoveAt(0);
        }


        // Layout is chosen by substring of the folder's display name, in the same order
        // CorePartForReadFile uses to pick the row type, so columns and rows match; journal and
        // rss folders fall through to the inbox layout.
        if (folderInfo.DisplayName.ToString().ToLower().Contains("contacts"))
        {
          MakeContactDatatable();
        }
        else if (folderInfo.DisplayName.ToString().ToLower().Contains("calendar"))
        {
          MakecalendarDatatable();
        }
        else if (folderInfo.DisplayName.ToString().ToLower().Contains("tasks"))
        {
          MakeTasksDatatable();
        }
        else if (folderInfo.DisplayName.ToString().ToLower().Contains("notes"))
        {
          MakeNotesDatatable();
        }
        else
        {
          MakeInboxDatatable();
        }

        // Only the name list crosses to the worker; CorePartForReadFile walks it again from the
        // root and does not reuse folderInfo.
        MainThread = new System.Threading.Thread(delegate() { CorePartForReadFile(arrFolders); });
        MainThread.Start();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Reads every item of one PST folder on the calling thread and adds a grid row for each
    /// through Invoke-based helpers. The folder is found by following arrFolders from the root.
    /// Items are fetched 100 at a time and handled by the kind given in the folder's display name.
    /// A failing item is skipped alone, and the first row is previewed once. Callers must set the
    /// matching column layout first, because rows are filled by column name.
    /// </summary>
    private void CorePartForReadFile(ArrayList arrFolders)
    {
      try
      {
        bool IsFirstLine = false;
        Aspose.Email.Outlook.Pst.FolderInfo folderInfo = Mypst.RootFolder;
        foreach (String f1 in arrFolders)
        {
          String arrFolderName = f1;
          folderInfo = folderInfo.GetSubFolder(arrFolderName);
        }

        if (folderInfo == null)
          folderInfo = Mypst.RootFolder;

        Global_folderInfo = folderInfo;

        int j = 0;
        int iContacts = 0;
        int iCalendar = 0;
        int iTasks = 0;
        int iNotes = 0;
        // Paging limit. Example: 250 items are fetched at offsets 0, 100 and 200, and k ends at
        // 300.
        int amount_messages = folderInfo.ContentCount;
        int k = 0;
        bool IsFirstExecuted = true;
        while (k < amount_messages)
        {
          Aspose.Email.Outlook.Pst.MessageInfoCollection message_infos = null;
          try
          {
            // Fetches up to 100 items starting at k.
            message_infos = folderInfo.GetContents(k, 100);
            k += 100;
            IsFirstExecuted = true;
          }
          catch
          {
            try
            {
              // If a page fetch fails, the whole folder is fetched in one call and k is pushed
              // past the count so that batch is the last one; if that also fails, message_infos
              // stays null and the foreach throws to the outer catch.
              if (IsFirstExecuted)
              {
                message_infos = folderInfo.GetContents(true);
                k += amount_messages + 100;
              }
              else
              {
                break;
              }
            }
            catch
            {
            }
          }


          // Branches follow the same keyword order as the layout choice: contacts, calendar,
          // tasks, notes, then everything else as mail.
          foreach (Aspose.Email.Outlook.Pst.MessageInfo message_info in message_infos)
          {
            try
            {
              if (folderInfo.DisplayName.ToLower().Contains("contacts"))
              {
                // A contact becomes a ContactsClass whose property names match the contact grid
                // columns, so BindGridRow can copy them by name; the message is also interpreted
                // and kept in lstMail.
                ContactsClass c = new ContactsClass();
                iContacts += 1;
                MapiMessage msg = Mypst.ExtractMessage(message_info);
                MapiContact objContacts = (MapiContact)msg.ToMapiMessageItem();

                string FullName = objContacts.NameInfo.DisplayName;
                string Company = objContacts.ProfessionalInfo.CompanyName;

                string Email = string.Empty;

                string Email1 = System.Convert.ToString(objContacts.ElectronicAddresses.Email1.EmailAddress);
                string Email2 = System.Convert.ToString(objContacts.ElectronicAddresses.Email2.EmailAddress);
                string Email3 = System.Convert.ToString(objContacts.ElectronicAddresses.Email3.EmailAddress);

                if (Email1 == null)
                  Email1 = string.Empty;
                if (Email2 == null)
                  Email2 = string.Empty;
                if (Email3 == null)
                  Email3 = string.Empty;


                // Joins the non-empty addresses in order 1, 2, 3. Example: Email1 "a@x", Email2
                // empty, Email3 "c@x" gives "a@x  , c@x". All three empty gives an empty string.
                if (Email1 != string.Empty && Email2 != string.Empty && Email3 != string.Empty)
                  Email = objContacts.ElectronicAddresses.Email1.EmailAddress + "  , " + objContacts.ElectronicAddresses.Email2.EmailAddress + " ,  " + objContacts.ElectronicAddresses.Email3.EmailAddress;
                else if (Email1 != string.Empty && Email2 != string.Empty && Email3 == string.Empty)
                  Email = System.Convert.ToString(objContacts.ElectronicAddresses.Email1.EmailAddress) + "  , " + objContacts.ElectronicAddresses.Email2.EmailAddress;
                else if (Email1 != string.Empty && Email2 == string.Empty && Email3 != string.Empty)
                  Email = System.Convert.ToString(objContacts.ElectronicAddresses.Email1.EmailAddress) + "  , " + objContacts.ElectronicAddresses.Email3.EmailAddress;
                else if (Email1 == string.Empty && Email2 != string.Empty && Email3 != string.Empty)
                  Email = System.Convert.ToString(objContacts.ElectronicAddresses.Email2.EmailAddress) + "  , " + objContacts.ElectronicAddresses.Email3.EmailAddress;
                else if (Email1 != string.Empty && Email2 == string.Empty && Email3 == string.Empty)
                  Email = System.Convert.ToString(objContacts.ElectronicAddresses.Email1.EmailAddress);
                else if (Email1 == string.Empty && Email2 != string.Empty && Email3 == string.Empty)
                  Email = System.Convert.ToString(objContacts.ElectronicAddresses.Email2.EmailAddress);
                else if (Email1 == string.Empty && Email2 == string.Empty && Email3 != string.Empty)
                  Email = System.Convert.ToString(objContacts.ElectronicAddresses.Email3.EmailAddress);
                else if (Email1 == string.Empty && Email2 == string.Empty && Email3 == string.Empty)
                  Email = string.Empty;

                string JobTitle = objContacts.ProfessionalInfo.Title;
                string WebPageAddress = objContacts.PersonalInfo.BusinessHomePage;
                string BusinessAddress = objContacts.PhysicalAddresses.WorkAddress.Address;

                string BusinessPhoneNo = System.Convert.ToString(objContacts.Telephones.BusinessTelephoneNumber);
                string BusinessPhoneNo1 = System.Convert.ToString(objContacts.Telephones.Business2TelephoneNumber);
                string Phus = string.Empty;


                if (BusinessPhoneNo == null)
                  BusinessPhoneNo = string.Empty;
                if (BusinessPhoneNo1 == null)
                  BusinessPhoneNo1 = string.Empty;


                // Business phones are joined the same way. Example: "111" and "222" give "111 ,
                // 222"; one empty leaves just the other.
                if (BusinessPhoneNo != string.Empty && BusinessPhoneNo1 != string.Empty)
                  Phus = System.Convert.ToString(objContacts.Telephones.BusinessTelephoneNumber) + " , " + objContacts.Telephones.Business2TelephoneNumber;
                else if (BusinessPhoneNo == string.Empty && BusinessPhoneNo1 != string.Empty)
                  Phus = System.Convert.ToString(objContacts.Telephones.Business2TelephoneNumber);

                if (BusinessPhoneNo != string.Empty && BusinessPhoneNo1 == string.Empty)
                  Phus = System.Convert.ToString(objContacts.Telephones.BusinessTelephoneNumber);

                string HomePhoneNo = objContacts.Telephones.HomeTelephoneNumber;
                string HomePhoneNo1 = objContacts.Telephones.Home2TelephoneNumber;

                if (HomePhoneNo == null)
                  HomePhoneNo = string.Empty;
                if (HomePhoneNo1 == null)
                  HomePhoneNo1 = string.Empty;

                string Hphus = string.Empty;

                // Home phones follow the same rule: both present are joined with " , ", otherwise
                // the single non-empty number is used.
                if (HomePhoneNo != string.Empty && HomePhoneNo1 != string.Empty)
                  Hphus = System.Convert.ToString(objContacts.Telephones.HomeTelephoneNumber) + " , " + System.Convert.ToString(objContacts.Telephones.Home2TelephoneNumber);
                else if (HomePhoneNo != string.Empty && HomePhoneNo1 == string.Empty)
                  Hphus = System.Convert.ToString(objContacts.Telephones.HomeTelephoneNumber);
                else if (HomePhoneNo == string.Empty && HomePhoneNo1 != string.Empty)
                  Hphus = System.Convert.ToString(objContacts.Telephones.Home2TelephoneNumber);





                string BusinessFaxNo = objContacts.ElectronicAddresses.BusinessFax.FaxNumber;
                string MobilePhoneNo = objContacts.Telephones.MobileTelephoneNumber;
                string HomeAddress = objContacts.PhysicalAddresses.HomeAddress.Address;

                try
                {
                  // Incr is zero-based and SNo one-based: the third contact gets Incr 2 and SNo 3.
                  c.Incr = iContacts - 1;
                  c.SNo = iContacts;
                }
                catch
                {
                }

                try
                {
                  c.FullName = FullName.Trim();
                }
                catch
                {
                }

                try
                {
                  c.Company = Company.Trim();
                }
                catch
                {
                }

                try
                {
                  c.Email = Email;
                }
                catch
                {
                }

                try
                {
                  c.JobTitle = JobTitle;
                }
                catch
                {
                }

                try
                {
                  c.WebPageAddress = WebPageAddress;
                }
                catch
                {
                }

                try
                {
                  c.BusinessAddress = BusinessAddress;
                }
                catch
                {
                }

                try
                {
                  c.BusinessPhoneNo = Phus;
                }
                catch
                {
                }

                try
                {
                  c.HomePhoneNo = Hphus;
                }
                catch
                {
                }

                try
                {
                  c.BusinessFaxNo = BusinessFaxNo;
                }
                catch
                {
                }
                try
                {
                  c.BusinessFaxNo = BusinessFaxNo;
                }
                catch
                {
                }

                try
                {
                  c.MobilePhoneNo = MobilePhoneNo;
                }
                catch
                {
                }

                try
                {
                  c.HomeAddress = HomeAddress;
                }
                catch
                {
                }

                try
                {
                  c.WorkAddress_City = objContacts.PhysicalAddresses.WorkAddress.City;
                }
                catch
                {
                }

                try
                {
                  c.WorkAddress_Address = objContacts.PhysicalAddresses.WorkAddress.Address;
                }
                catch
                {
                }

                try
                {
                  c.WorkAddress_Country = objContacts.PhysicalAddresses.WorkAddress.Country;
                }
                catch
                {
                }

                try
                {
                  c.WorkAddress_PostalCode = objContacts.PhysicalAddresses.WorkAddress.PostalCode;
                }
                catch
                {
                }

                try
                {
                  c.WorkAddress_StateOrProvince = objContacts.PhysicalAddresses.WorkAddress.StateOrProvince;
                }
                catch
                {
                }

                try
                {
                  c.WorkAddress_Street = objContacts.PhysicalAddresses.WorkAddress.Street;
                }
                catch
                {
                }

                try
                {
                  c.DepartmentName = objContacts.ProfessionalInfo.DepartmentName;
                }
                catch
                {
                }
                try
                {
                  c.HomeAddress_City = objContacts.PhysicalAddresses.HomeAddress.City;
                }
                catch
                {
                }
                try
                {
                  c.HomeAddress_Country = objContacts.PhysicalAddresses.HomeAddress.Country;
                }
                catch
                {
                }
                try
                {
                  c.HomeAddress_PostalCode = objContacts.PhysicalAddresses.HomeAddress.PostalCode;
                }
                catch
                {
                }
                try
                {
                  c.HomeAddress_StateOrProvince = objContacts.PhysicalAddresses.HomeAddress.StateOrProvince;
                }
                catch
                {
                }
                try
                {
                  c.HomeAddress_Street = objContacts.PhysicalAddresses.HomeAddress.Street;
                }
                catch
                {
                }
                try
                {
                  c.HomeFax = objContacts.ElectronicAddresses.HomeFax.FaxNumber;
                }
                catch
                {
                }

                // Adds the row on the UI thread; columns with no matching property stay empty, and
                // FolderType is set to "Contacts", which SetMapiProperties checks.
                BindGridRow(c, "Contacts");

                MailMessageInterpretor interpreter = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(msg.MessageClass);
                MailMessage m = interpreter.Interpret(msg);
                lstMail.Add(m);
              }


              else if (folderInfo.DisplayName.ToString().ToLower().Contains("calendar"))
              {
                // Switches the grid to the ICS save menu; this runs through Invoke for every
                // calendar item.
                BindContextMenu("calendar");
                MapiMessage msg = Mypst.ExtractMessage(message_info);
                MailMessageInterpretor interpreter = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(msg.MessageClass);
                MailMessage m = interpreter.Interpret(msg);
                lstMail.Add(m);

                iCalendar += 1;
                string SenderName = message_info.SenderRepresentativeName.ToString();
                string subject = message_info.Subject;
                if (SenderName == null)
                  SenderName = string.Empty;
                if (subject == null)
                  subject = string.Empty;


                // Calendar rows carry sender, subject, body, delivery time and entry id; the id
                // lets the ICS handler extract the item again.
                CalendarClass c = new CalendarClass();
                c.SenderName = SenderName;
                c.Incr = iCalendar - 1;
                c.SNo = iCalendar;
                c.Subject = subject;

                try
                {
                  // The entry id goes in the hidden GUID column, which every save handler reads to
                  // extract the message again.
                  c.GUID = message_info.EntryIdString;
                }
                catch
                {
                }
                try
                {
                  c.Body = m.HtmlBody;
                }
                catch
                {
                }

                try
                {
                  c.DDate = msg.DeliveryTime.ToString();
                }
                catch
                {
                }

                BindGridRow(c, "Calendar");
              }
              else if (folderInfo.DisplayName.ToString().ToLower().Contains("tasks"))
              {
                // Tasks, notes and mail use the HTML/MHTML save menu.
                BindContextMenu("other");
                MapiMessage msg = Mypst.ExtractMessage(message_info);
                MailMessageInterpretor interpreter = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(msg.MessageClass);
                MailMessage m = interpreter.Interpret(msg);


                iTasks += 1;
                string SenderName = message_info.SenderRepresentativeName.ToString();
                string ToUser = message_info.DisplayTo.ToString();
                string subject = message_info.Subject;

                if (SenderName == null)
                  SenderName = string.Empty;
                if (ToUser == null)
                  ToUser = string.Empty;
                if (subject == null)
                  subject = string.Empty;


                // Task rows use the same numbering rule as contacts, counted only within task
                // items.
                TasksClass c = new TasksClass();
                c.SenderName = SenderName;
                c.SNo = iTasks;
                c.Incr = iTasks - 1;
                c.Subject = subject;
                try
                {
                  c.Body = m.HtmlBody;
                }
                catch
                {
                }
                try
                {
                  c.DDate = msg.DeliveryTime.ToString();
                }
                catch
                {
                }

                BindGridRow(c, "Tasks");
              }
              else if (folderInfo.DisplayName.ToString().ToLower().Contains("notes"))
              {
                BindContextMenu("other");
                MapiMessage msg = Mypst.ExtractMessage(message_info);
                MailMessageInterpretor interpreter = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(msg.MessageClass);
                MailMessage m = interpreter.Interpret(msg);


                iNotes += 1;
                string subject = message_info.Subject;


                // Notes carry no sender, matching the note layout, which has no SenderName column.
                NotesClass c = new NotesClass();
                c.Incr = iNotes - 1;
                c.SNo = iNotes;
                c.Subject = subject;
                try
                {
                  c.Body = m.HtmlBody;
                }
                catch
                {
                }
                try
                {
                  c.DDate = msg.DeliveryTime.ToString();
                }
                catch
                {
                }

                BindGridRow(c, "Notes");
              }
              else
              {
                BindContextMenu("other");
                // Mail items are extracted by entry id string, the same key the save handlers use
                // later.
                MapiMessage msg = Mypst.ExtractMessage(message_info.EntryIdString);

                MailMessageInterpretor interpreter = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(msg.MessageClass);
                MailMessage m = interpreter.Interpret(msg);

                // In CallDATA mode (intAllCount set to 0 or more) the shared counter goes up so
                // numbers run on across folders; otherwise the local j counts this folder only.
                if (intAllCount > -1)
                  intAllCount = intAllCount + 1;
                else
                  j += 1;

                // Subject, To and From default to empty strings, so a missing field leaves a blank
                // cell and never a null that would break the preview.
                string subject = string.Empty;
                string To = string.Empty;
                string From = string.Empty;

                try
                {
                  if (!string.IsNullOrEmpty(message_info.Subject))
                    subject = message_info.Subject;
                }
                catch
                { }

                try
                {
                  if (!string.IsNullOrEmpty(message_info.DisplayTo.ToString()))
                    To = message_info.DisplayTo.ToString();
                }
                catch
                { }

                try
                {
                  // From comes from the interpreted MailMessage, while To and Subject come from
                  // the item summary.
                  if (!string.IsNullOrEmpty(Convert.ToString(m.From)))
                    From = Convert.ToString(m.From);
                }
                catch
                { }


                InBoxJournalClass c = new InBoxJournalClass();
                c.To = To;
                c.From = From;
                c.Subject = subject;

                try
                {
                  c.GUID = message_info.EntryIdString;
                }
                catch
                {
                }
                try
                {
                  // Picks the first non-blank body: HtmlBody, then HtmlBodyText, then the plain
                  // Body.
                  if (m.HtmlBody.Trim() == string.Empty)
                    c.Body = m.HtmlBodyText;
                  else
                    c.Body = m.HtmlBody;

                  if (c.Body.Trim() == string.Empty)
                    c.Body = m.Body;
                }
                catch
                {
                }
                try
                {

                  // Messages without transport headers get fixed placeholder text in the Header
                  // column.
                  if (msg.TransportMessageHeaders == null)
                    c.Header = "No Header Information Found";
                  else
                    c.Header = msg.TransportMessageHeaders.Trim();
                }
                catch
                {
                }

                // Builds an HTML table of the message's MAPI properties for the Additional column.
                // Properties whose lowercased names contain body, display, sender, sent, subject,
                // decompressed, headers, pr_rtf_compressed or pr_html, and properties with empty
                // names, are left out.
                string abc = "<table>";
                try
                {
                  foreach (MapiProperty dd in msg.Properties.Values)
                  {
                    string propertyTag = dd.PropertyTagName.ToLower();
                    if (propertyTag.Trim().Contains("body"))
                    { }
                    else if (propertyTag.Trim().Contains("display"))
                    { }
                    else if (propertyTag.Trim().Contains("sender"))
                    { }
                    else if (propertyTag.Trim().Contains("sent"))
                    { }
                    else if (propertyTag.Trim().Contains("subject"))
                    { }
                    else if (propertyTag.Trim() == string.Empty)
                    { }
                    else if (propertyTag.Trim().Contains("decompressed"))
                    { }
                    else if (propertyTag.Trim().Contains("headers"))
                    { }
                    else if (propertyTag.Trim().Contains("pr_rtf_compressed"))
                    { }
                    else if (propertyTag.Trim().Contains("pr_html"))
                    { }
                    else
                      abc = abc + "<tr><td>" + dd.PropertyTagName + "</td><td>" + dd.ToString() + "</td></tr>";
                  }
                }
                catch
                {
                }

                try
                {
                  // When the message has an X-Originating-IP header, it is added as a final "IP
                  // Address" row.
                  if (m.Headers["X-Originating-IP"] != null)
                  {
                    string ipaddress = m.Headers["X-Originating-IP"].ToString();
                    abc = abc + "<tr><td>" + "IP Address" + "</td><td>" + ipaddress.Trim() + "</td></tr>";
                  }
                }
                catch
                {
                }

                abc = abc + "</table>";

                try
                {
                  c.Additional = abc.ToString();
                }
                catch
                {
                }

                try
                {
                  c.DDate = msg.DeliveryTime.ToString();
                }
                catch
                {
                }

                // SNo and Incr come from the shared counter once it is positive, otherwise from j;
                // with intAllCount at -2 this always uses j.
                if (intAllCount > 0)
                {
                  c.SNo = intAllCount;
                  c.Incr = intAllCount - 1;
                }
                else
                {
                  c.SNo = j;
                  c.Incr = j - 1;
                }

                // BindGridInboxJournal always appends at the end, so row order follows reading
                // order whatever index is passed.
                BindGridInboxJournal(c, "inbox", c.Incr);
              }
            }
            catch
            {
            }

            try
            {
              // Fills the preview from row 0 once, after the first item of this folder, so a view
              // opens as soon as data starts arriving.
              if (!IsFirstLine)
              {
                DisplayMessageDetails(0);
                DisplayMessageDetails(-1);
                IsFirstLine = true;
              }
            }
            catch
            {
            }

          }

        }
      }
      catch
      {
      }
    }

    #endregion

    #region Contact_DataGrid_Setting

    /// <summary>
    /// Adds the contact columns, each only if missing. Their names must equal the ContactsClass
    /// property names for BindGridRow to fill them. FolderType comes last; SetMapiProperties reads
    /// it to choose the contact preview. The widths below use column positions, so the grid must
    /// start empty, as ReadTreeViewItem leaves it.
    /// </summary>
    public void MakeContactDatatable()
    {
      try
      {

        if (!dataGridView1.Columns.Contains("Incr"))
          dataGridView1.Columns.Add("Incr", "Incr");

        if (!dataGridView1.Columns.Contains("SNo"))
          dataGridView1.Columns.Add("SNo", "SNo");

        if (!dataGridView1.Columns.Contains("FullName"))
          dataGridView1.Columns.Add("FullName", "FullName");

        if (!dataGridView1.Columns.Contains("Company"))
          dataGridView1.Columns.Add("Company", "Company");

        if (!dataGridView1.Columns.Contains("Email"))
          dataGridView1.Columns.Add("Email", "Email");

        if (!dataGridView1.Columns.Contains("JobTitle"))
          dataGridView1.Columns.Add("JobTitle", "JobTitle");

        if (!dataGridView1.Columns.Contains("WebPageAddress"))
          dataGridView1.Columns.Add("WebPageAddress", "WebPageAddress");

        if (!dataGridView1.Columns.Contains("BusinessAddress"))
          dataGridView1.Columns.Add("BusinessAddress", "BusinessAddress");

        if (!dataGridView1.Columns.Contains("BusinessPhoneNo"))
          dataGridView1.Columns.Add("BusinessPhoneNo", "BusinessPhoneNo");

        if (!dataGridView1.Columns.Contains("HomePhoneNo"))
          dataGridView1.Columns.Add("HomePhoneNo", "HomePhoneNo");

        if (!dataGridView1.Columns.Contains("BusinessFaxNo"))
          dataGridView1.Columns.Add("BusinessFaxNo", "BusinessFaxNo");

        if (!dataGridView1.Columns.Contains("MobilePhoneNo"))
          dataGridView1.Columns.Add("MobilePhoneNo", "MobilePhoneNo");


        if (!dataGridView1.Columns.Contains("HomeAddress"))
          dataGridView1.Columns.Add("HomeAddress", "HomeAddress");

        if (!dataGridView1.Columns.Contains("WorkAddress_City"))
          dataGridView1.Columns.Add("WorkAddress_City", "WorkAddress_City");

        if (!dataGridView1.Columns.Contains("WorkAddress_Address"))
          dataGridView1.Columns.Add("WorkAddress_Address", "WorkAddress_Address");

        if (!dataGridView1.Columns.Contains("WorkAddress_Country"))
          dataGridView1.Columns.Add("WorkAddress_Country", "WorkAddress_Country");

        if (!dataGridView1.Columns.Contains("WorkAddress_PostalCode"))
          dataGridView1.Columns.Add("WorkAddress_PostalCode", "WorkAddress_PostalCode");

        if (!dataGridView1.Columns.Contains("WorkAddress_StateOrProvince"))
          dataGridView1.Columns.Add("WorkAddress_StateOrProvince", "WorkAddress_StateOrProvince");

        if (!dataGridView1.Columns.Contains("WorkAddress_Street"))
          dataGridView1.Columns.Add("WorkAddress_Street", "WorkAddress_Street");

        if (!dataGridView1.Columns.Contains("DepartmentName"))
          dataGridView1.Columns.Add("DepartmentName", "DepartmentName");




        if (!dataGridView1.Columns.Contains("HomeAddress_City"))
          dataGridView1.Columns.Add("HomeAddress_City", "HomeAddress_City");

        if (!dataGridView1.Columns.Contains("HomeAddress_Country"))
          dataGridView1.Columns.Add("HomeAddress_Country", "HomeAddress_Country");

        if (!dataGridView1.Columns.Contains("HomeAddress_PostalCode"))
          dataGridView1.Columns.Add("HomeAddress_PostalCode", "HomeAddress_PostalCode");

        if (!dataGridView1.Columns.Contains("HomeAddress_StateOrProvince"))
          dataGridView1.Columns.Add("HomeAddress_StateOrProvince", "HomeAddress_StateOrProvince");

        if (!dataGridView1.Columns.Contains("HomeAddress_Street"))
          dataGridView1.Columns.Add("HomeAddress_Street", "HomeAddress_Street");


        if (!dataGridView1.Columns.Contains("HomeFax"))
          dataGridView1.Columns.Add("HomeFax", "HomeFax");

        if (!dataGridView1.Columns.Contains("FolderType"))
          dataGridView1.Columns.Add("FolderType", "FolderType");

        // On an empty grid, positions 1-4 are SNo, FullName, Company and Email; position 0, Incr,
        // is hidden.
        dataGridView1.Columns[1].Width = 50;
        dataGridView1.Columns[2].Width = 160;
        dataGridView1.Columns[3].Width = 150;
        dataGridView1.Columns[4].Width = 250;

        dataGridView1.Columns[0].Visible = false;
      }
      catch
      {
      }
    }

    #endregion

    #region calendar_DataGrid_Setting

    /// <summary>
    /// Calendar layout: only SNo, SenderName and Subject are shown. From position 4 on, FolderType,
    /// Body, DDate and GUID are hidden; they still hold the data that the preview and the ICS
    /// export read.
    /// </summary>
    public void MakecalendarDatatable()
    {
      try
      {
        if (!dataGridView1.Columns.Contains("Incr"))
          dataGridView1.Columns.Add("Incr", "Incr");

        if (!dataGridView1.Columns.Contains("SNo"))
          dataGridView1.Columns.Add("SNo", "SNo");

        if (!dataGridView1.Columns.Contains("SenderName"))
          dataGridView1.Columns.Add("SenderName", "SenderName");

        if (!dataGridView1.Columns.Contains("Subject"))
          dataGridView1.Columns.Add("Subject", "Subject");

        if (!dataGridView1.Columns.Contains("FolderType"))
          dataGridView1.Columns.Add("FolderType", "FolderType");

        if (!dataGridView1.Columns.Contains("Body"))
          dataGridView1.Columns.Add("Body", "Body");

        if (!dataGridView1.Columns.Contains("DDate"))
          dataGridView1.Columns.Add("DDate", "DDate");

        if (!dataGridView1.Columns.Contains("GUID"))
          dataGridView1.Columns.Add("GUID", "GUID");

        dataGridView1.Columns[1].Width = 50;
        dataGridView1.Columns[2].Width = 200;
        dataGridView1.Columns[3].Width = 450;

        dataGridView1.Columns[0].Visible = false;

        for (int i = 4; i < dataGridView1.Columns.Count; i++)
          dataGridView1.Columns[i].Visible = false;
      }
      catch
      {
      }
    }
    #endregion

    #region tasks_DataGrid_Setting

    /// <summary>
    /// Task layout, matching the calendar one but without GUID; only SNo, SenderName and Subject
    /// stay visible.
    /// </summary>
    public void MakeTasksDatatable()
    {
      try
      {
        if (!dataGridView1.Columns.Contains("Incr"))
          dataGridView1.Columns.Add("Incr", "Incr");

        if (!dataGridView1.Columns.Contains("SNo"))
          dataGridView1.Columns.Add("SNo", "SNo");

        if (!dataGridView1.Columns.Contains("SenderName"))
          dataGridView1.Columns.Add("SenderName", "SenderName");

        if (!dataGridView1.Columns.Contains("Subject"))
          dataGridView1.Columns.Add("Subject", "Subject");

        if (!dataGridView1.Columns.Contains("FolderType"))
          dataGridView1.Columns.Add("FolderType", "FolderType");

        if (!dataGridView1.Columns.Contains("Body"))
          dataGridView1.Columns.Add("Body", "Body");

        if (!dataGridView1.Columns.Contains("DDate"))
          dataGridView1.Columns.Add("DDate", "DDate");

        dataGridView1.Columns[1].Width = 50;
        dataGridView1.Columns[2].Width = 200;
        dataGridView1.Columns[3].Width = 450;

        dataGridView1.Columns[0].Visible = false;

        for (int i = 4; i < dataGridView1.Columns.Count; i++)
          dataGridView1.Columns[i].Visible = false;
      }
      catch
      {
      }
    }
    #endregion

    #region Notes_DataGrid_Setting

    /// <summary>
    /// Note layout: only SNo and a wide Subject are shown; from position 3 on, the columns are
    /// hidden.
    /// </summary>
    public void MakeNotesDatatable()
    {
      try
      {
        if (!dataGridView1.Columns.Contains("Incr"))
          dataGridView1.Columns.Add("Incr", "Incr");

        if (!dataGridView1.Columns.Contains("SNo"))
          dataGridView1.Columns.Add("SNo", "SNo");


        if (!dataGridView1.Columns.Contains("Subject"))
          dataGridView1.Columns.Add("Subject", "Subject");

        if (!dataGridView1.Columns.Contains("FolderType"))
          dataGridView1.Columns.Add("FolderType", "FolderType");

        if (!dataGridView1.Columns.Contains("Body"))
          dataGridView1.Columns.Add("Body", "Body");

        if (!dataGridView1.Columns.Contains("DDate"))
          dataGridView1.Columns.Add("DDate", "DDate");

        dataGridView1.Columns[1].Width = 50;
        dataGridView1.Columns[2].Width = 500;

        dataGridView1.Columns[0].Visible = false;

        for (int i = 3; i < dataGridView1.Columns.Count; i++)
          dataGridView1.Columns[i].Visible = false;
      }
      catch
      {
      }
    }
    #endregion

    #region Inbox_DataGrid_Setting

    /// <summary>
    /// Mail layout: SNo, To, From and Subject are visible, and from position 5 on the columns hold
    /// data only. The grid's designer columns also include To, From and Subject, so this must run
    /// after the columns are cleared, as SetGridView(0) does; otherwise those three would stay in
    /// front and the width and visibility positions would point at the wrong columns.
    /// </summary>
    public void MakeInboxDatatable()
    {
      try
      {
        if (!dataGridView1.Columns.Contains("Incr"))
          dataGridView1.Columns.Add("Incr", "Incr");

        if (!dataGridView1.Columns.Contains("SNo"))
          dataGridView1.Columns.Add("SNo", "SNo");


        if (!dataGridView1.Columns.Contains("To"))
          dataGridView1.Columns.Add("To", "To");

        if (!dataGridView1.Columns.Contains("From"))
          dataGridView1.Columns.Add("From", "From");

        if (!dataGridView1.Columns.Contains("Subject"))
          dataGridView1.Columns.Add("Subject", "Subject");

        if (!dataGridView1.Columns.Contains("GUID"))
          dataGridView1.Columns.Add("GUID", "GUID");

        if (!dataGridView1.Columns.Contains("Body"))
          dataGridView1.Columns.Add("Body", "Body");

        if (!dataGridView1.Columns.Contains("Header"))
          dataGridView1.Columns.Add("Header", "Header");

        if (!dataGridView1.Columns.Contains("Additional"))
          dataGridView1.Columns.Add("Additional", "Additional");

        if (!dataGridView1.Columns.Contains("DDate"))
          dataGridView1.Columns.Add("DDate", "DDate");

        if (!dataGridView1.Columns.Contains("FolderType"))
          dataGridView1.Columns.Add("FolderType", "FolderType");

        dataGridView1.Columns[1].Width = 40;
        dataGridView1.Columns[2].Width = 150;
        dataGridView1.Columns[3].Width = 150;
        dataGridView1.Columns[4].Width = 250;

        dataGridView1.Columns[0].Visible = false;

        for (int i = 5; i < dataGridView1.Columns.Count; i++)
          dataGridView1.Columns[i].Visible = false;
      }
      catch
      {
      }
    }
    #endregion

    #region TreeCheck
    /// <summary>
    /// Copies a node's check state to its direct children. Setting a child's Checked raises the
    /// same event for that child, so the state spreads to every level below.
    /// </summary>
    private void treeViewLeftMenu_AfterCheck(object sender, TreeViewEventArgs e)
    {
      foreach (TreeNode sub_node in e.Node.Nodes)
      {
        sub_node.Checked = e.Node.Checked;
      }
    }
    #endregion

    #region CELL-DISPLAY-SETTING

    /// <summary>
    /// Previews the row the current cell moved into, whether by mouse or keyboard.
    /// </summary>
    private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        int i = e.RowIndex;

        DisplayMessageDetails(i);

      }
      catch
      { }
    }

    /// <summary>
    /// Worker threads call this, so it checks InvokeRequired and runs itself again on the UI thread
    /// through Invoke, which waits until the preview is drawn.
    /// </summary>
    private void DisplayMessageDetails(int Index)
    {
      try
      {
        if (lblTextBody.InvokeRequired)
        {
          this.Invoke(new Action<int>(DisplayMessageDetails), new object[] { Index });
        }
        else
        {
          SetMapiProperties(Index);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Marshals to the UI thread like DisplayMessageDetails. Calendar rows get the ICS menu
    /// (contextMenuStrip2); every other type gets the HTML/MHTML menu (contextMenuStrip1).
    /// </summary>
    private void BindContextMenu(string type)
    {
      try
      {
        if (dataGridView1.InvokeRequired)
        {
          this.Invoke(new Action<string>(BindContextMenu), new object[] { type });
        }
        else
        {
          if (type == "calendar")
            dataGridView1.ContextMenuStrip = contextMenuStrip2;
          else
            dataGridView1.ContextMenuStrip = contextMenuStrip1;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Fills the header labels and the browser pane from one grid row. The layout is chosen by row
    /// 0's FolderType, not the chosen row's, so the grid is taken to hold one kind of item.
    /// Contacts become an HTML table of their non-empty fields. Other rows read Body, Subject,
    /// DDate, To and From, where a missing column just gives an empty string, and the body is
    /// sanitized before display.
    /// </summary>
    private void SetMapiProperties(int RowIndex)
    {
      try
      {
        // An out-of-range index, such as -1, throws here, and the outer catch leaves the preview
        // as it was.
        DataGridViewRow row = dataGridView1.Rows[RowIndex];
        picAttachment.Visible = false;
        lblAttachment.Visible = false;

        // When row 0 has no FolderType column or value, as with the placeholder rows from
        // Form1_Load, this throws and nothing is shown.
        if (dataGridView1.Rows[0].Cells["FolderType"].Value.ToString() == "Contacts")
        {
          lblDate.Text = string.Empty;
          lblAttachment.Visible = false;
          picAttachment.Visible = false;
          lblTo.Text = string.Empty;
          lblEmail.Text = "Display Name:- " + Convert.ToString(row.Cells["FullName"].Value);
          lblSubject.Text = "Email Address:- <" + Convert.ToString(row.Cells["Email"].Value) + ">";

          StringBuilder sb = new StringBuilder();
          sb.Append("<body style=\"background-color:#FFFFFF; font-size:small;\"><table border=1 cellpadding=5 cellspacing=5 width=\"100%\" style=\"font-family:arial;\" >");
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["FullName"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("FullName:- " + Convert.ToString(row.Cells["FullName"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }

          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["Company"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Company:- " + Convert.ToString(row.Cells["Company"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["Email"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Email:- " + Convert.ToString(row.Cells["Email"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["JobTitle"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Job Title:- " + Convert.ToString(row.Cells["JobTitle"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["WebPageAddress"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Web Page Address:- " + Convert.ToString(row.Cells["WebPageAddress"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["BusinessAddress"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Business Address:- " + Convert.ToString(row.Cells["BusinessAddress"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["BusinessPhoneNo"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Business Phone No:- " + Convert.ToString(row.Cells["BusinessPhoneNo"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["HomePhoneNo"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("HomePhoneNo:- " + Convert.ToString(row.Cells["HomePhoneNo"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["BusinessFaxNo"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("BusinessFaxNo:- " + Convert.ToString(row.Cells["BusinessFaxNo"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["MobilePhoneNo"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("MobilePhoneNo:- " + Convert.ToString(row.Cells["MobilePhoneNo"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["HomeAddress"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("HomeAddress:- " + Convert.ToString(row.Cells["HomeAddress"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["WorkAddress_City"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Work Address City:- " + Convert.ToString(row.Cells["WorkAddress_City"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["WorkAddress_Address"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Work Address:- " + Convert.ToString(row.Cells["WorkAddress_Address"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["WorkAddress_Country"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Work Address Country:- " + Convert.ToString(row.Cells["WorkAddress_Country"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["WorkAddress_PostalCode"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Work Address Postal Code:- " + Convert.ToString(row.Cells["WorkAddress_PostalCode"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["WorkAddress_StateOrProvince"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Work Address State:- " + Convert.ToString(row.Cells["WorkAddress_StateOrProvince"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["WorkAddress_Street"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Work Address Street:- " + Convert.ToString(row.Cells["WorkAddress_Street"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["DepartmentName"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Department:- " + Convert.ToString(row.Cells["DepartmentName"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["HomeAddress_City"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Home Address City:- " + Convert.ToString(row.Cells["HomeAddress_City"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["HomeAddress_Country"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Home Address Country:- " + Convert.ToString(row.Cells["HomeAddress_Country"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["HomeAddress_PostalCode"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Home Address Postal Code:- " + Convert.ToString(row.Cells["HomeAddress_PostalCode"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["HomeAddress_StateOrProvince"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Home Address State:- " + Convert.ToString(row.Cells["HomeAddress_StateOrProvince"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["HomeAddress_Street"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Home Address Street:- " + Convert.ToString(row.Cells["HomeAddress_Street"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }
          if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["HomeFax"].Value)))
          {
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("Home Fax:- " + Convert.ToString(row.Cells["HomeFax"].Value));
            sb.Append("</td>");
            sb.Append("</tr>");
          }





          sb.Append("</table></body>");

          // Loads a blank page and then writes the HTML into a new document, so the string is
          // shown directly without a file or URL.
          lblTextBody.Navigate("about:blank");
          lblTextBody.Document.OpenNew(false);
          lblTextBody.Document.Write(sb.ToString());
          lblTextBody.Refresh();



        }
        else
        {
          string Body = string.Empty;
          try
          {
            // Each cell is read in its own try, so a layout without that column (notes have no To
            // or From) leaves the value empty instead of stopping the preview.
            Body = dataGridView1.Rows[RowIndex].Cells["Body"].Value.ToString();
          }
          catch
          {
          }
          string Subject = string.Empty;
          try
          {
            Subject = dataGridView1.Rows[RowIndex].Cells["Subject"].Value.ToString();
          }
          catch
          {
          }
          string ReceivedDateTime = string.Empty;
          try
          {
            ReceivedDateTime = dataGridView1.Rows[RowIndex].Cells["DDate"].Value.ToString();
          }
          catch
          {
          }


          string To = string.Empty;
          try
          {
            To = dataGridView1.Rows[RowIndex].Cells["To"].Value.ToString();
          }
          catch
          {
          }

          string From = string.Empty;
          try
          {
            From = dataGridView1.Rows[RowIndex].Cells["From"].Value.ToString();
          }
          catch
          {
          }

          // The mail body passes through HtmlSanitizer first, which removes script and other
          // markup it disallows before the browser renders it.
          MPreview = new Ganss.Xss.HtmlSanitizer().Sanitize(Body);
          lblTextBody.Navigate("about:blank");
          lblTextBody.Document.OpenNew(false);
          lblTextBody.Document.Write(MPreview);
          lblTextBody.Refresh();

          try
          {
            lblDate.Text = ReceivedDateTime;
          }
          catch
          {
          }

          try
          {
            lblTo.Text = "To:-" + To;
            // The To label is moved to a fixed spot under the header panel.
            lblTo.Location = new System.Drawing.Point(23, 95);
          }
          catch
          {
          }


          try
          {
            // An empty From leaves lblEmail with its previous text.
            if (!string.IsNullOrEmpty(Convert.ToString(From)))
              lblEmail.Text = Convert.ToString(From);
          }
          catch
          {
          }

          try
          {
            lblSubject.Text = "Sub:- " + Subject;
          }
          catch
          {
          } 
        }
      }
      catch
      { }
    }
    #endregion

    #region timer1CLOSE-BROWSE-WINDOW
    /// <summary>
    /// Shows BrowseForm on the first tick after Add arms it. The timer turns itself off and sets
    /// show, so the dialog opens once. timer2 is started before the modal ShowDialog, so the file
    /// list is already being polled when the dialog closes. GPSTName is cleared first so an old PST
    /// path does not carry over.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      if (!show)
      {
        GPSTName = string.Empty;
        timer1.Enabled = false;
        timer2.Enabled = true;
        show = true;
        BrowseForm dform = new BrowseForm(this);
        dform.ShowDialog();
      }
    }
    #endregion

    #region timer_close_event

    /// <summary>
    /// Polls until GMBoxFileNames has entries, then stops and rebuilds the tree. Each file gets one
    /// root node keyed by its full path and labelled with the part after the last backslash;
    /// "C:\mail\box.mbox" shows as "box.mbox". The first node is selected, which raises
    /// AfterSelect, and every node is checked so an export includes all files by default.
    /// </summary>
    private void timer2_Tick(object sender, EventArgs e)
    {
      try
      {
        if (GMBoxFileNames.Count > 0)
        {
          timer2.Enabled = false;

          treeViewLeftMenu.Nodes.Clear();

          foreach (string file in GMBoxFileNames)
          {
            string path = file;

            string[] arrFile = path.Split('\\');

            string filename = arrFile[arrFile.Length - 1].ToString().Trim();
            treeViewLeftMenu.Nodes.Add(path, filename);
          }

          treeViewLeftMenu.SelectedNode = treeViewLeftMenu.Nodes[0];

          foreach (TreeNode node in treeViewLeftMenu.Nodes)
          {
            node.Checked = true;
          }
        }
      }
      catch
      {
      }
    }

    #endregion

    private void btnMails_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
    }

    /// <summary>
    /// Clears the interpreted PST messages and aborts the PST reader thread; when no reader was
    /// started, the null exception is caught.
    /// </summary>
    private void uncheckAll()
    {
      try
      {
        lstMail.Clear();
        MainThread.Abort();
      }
      catch
      {
      }
    }

    private void dataGridView1_Sorted(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Reads every mail folder that AddNode recorded, one after another on the calling thread.
    /// intAllCount is set to 0 so serial numbers run on across folders. Each full path is split on
    /// backslashes and its first part (the root) dropped; for example "Root\Inbox\Work" gives
    /// ["Inbox", "Work"].
    /// </summary>
    private void CallDATA()
    {
      try
      {
        intAllCount = 0;
        foreach (string f in arrMailsFolder)
        {

          string[] arr = f.Trim().Split('\\');

          ArrayList arrFolders = new ArrayList();

          for (int j = 1; j < arr.Length; j++)
            arrFolders.Add(arr[j].ToString());

          CorePartForReadFile(arrFolders);
        }
      }
      catch
      { }
    }

    /// <summary>
    /// Shows the first selected row's header text, sanitized, in place of the body.
    /// </summary>
    private void btnHeaders_Click(object sender, EventArgs e)
    {
      try
      {
        MHeader = new Ganss.Xss.HtmlSanitizer().Sanitize(dataGridView1.SelectedRows[0].Cells["Header"].Value.ToString());
        lblTextBody.Navigate("about:blank");
        lblTextBody.Document.OpenNew(false);
        lblTextBody.Document.Write(MHeader);
        lblTextBody.Refresh();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Restores the sanitized body of the first selected row in the preview pane.
    /// </summary>
    private void btnWebPreview_Click(object sender, EventArgs e)
    {
      try
      {
        MPreview = new Ganss.Xss.HtmlSanitizer().Sanitize(dataGridView1.SelectedRows[0].Cells["Body"].Value.ToString());
        lblTextBody.Navigate("about:blank");
        lblTextBody.Document.OpenNew(false);
        lblTextBody.Document.Write(MPreview);
        lblTextBody.Refresh();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Asks for a file name with saveFileDialog1, extracts the selected row's message from
    /// Mypst_Copy by its GUID cell, and writes it with MapiMessage.Save; a failure after the dialog
    /// shows a retry message.
    /// </summary>
    private void contextMenuMSG_Click(object sender, EventArgs e)
    {
      try
      {

        DialogResult dr;
        dr = saveFileDialog1.ShowDialog();
        if (dr == DialogResult.Cancel)
        {
        }
        else
        {
          try
          {
            String value = dataGridView1.SelectedRows[0].Cells["GUID"].Value.ToString();
            Aspose.Email.Outlook.MapiMessage msg = Mypst_Copy.ExtractMessage(value);
            msg.Save(saveFileDialog1.FileName.Trim());
            System.Windows.Forms.MessageBox.Show("Successfully saved.");
          }
          catch
          {
            System.Windows.Forms.MessageBox.Show("Issue while saving. Please try again");
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Saves the selected message as HTML through Aspose.Email. If extraction or saving fails, it
    /// falls back to writing the row's raw Body cell text to the chosen file. Cancel does nothing,
    /// and only a failure of the fallback shows the error message.
    /// </summary>
    private void contextMenuEML_Click(object sender, EventArgs e)
    {
      DialogResult dr;
      dr = saveFileDialog2.ShowDialog();
      if (dr == DialogResult.Cancel)
      {
      }
      else
      {
        try
        {
          String value = dataGridView1.SelectedRows[0].Cells["GUID"].Value.ToString();
          Aspose.Email.Outlook.MapiMessage msg = Mypst_Copy.ExtractMessage(value);
          MailMessageInterpretor interpreter = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(msg.MessageClass);
          MailMessage m = interpreter.Interpret(msg);
          m.Save(saveFileDialog2.FileName.Trim(), Aspose.Email.Mail.SaveOptions.DefaultHtml);
          System.Windows.Forms.MessageBox.Show("Successfully saved.");
        }
        catch
        {
          try
          {
            int intRow = dataGridView1.SelectedRows[0].Index;
            string bodyText = string.Empty;
            try
            {
              bodyText = dataGridView1.Rows[intRow].Cells["Body"].Value.ToString();
            }
            catch
            {
            }
            // FileMode.Create replaces an existing file; StreamWriter writes UTF-8 by default.
            FileStream fs = new FileStream(saveFileDialog2.FileName, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(bodyText);
            sw.Close();
            fs.Close();

            System.Windows.Forms.MessageBox.Show("Successfully saved.");
          }
          catch
          {
            System.Windows.Forms.MessageBox.Show("Issue while saving. Please try again");
          }
        }

      }
    }

    /// <summary>
    /// Saves the selected calendar row as an .ics file. The message is extracted by GUID and
    /// converted to a MapiCalendar; a non-calendar item fails the cast and is skipped without any
    /// message.
    /// </summary>
    private void menuICS_Click(object sender, EventArgs e)
    {
      DialogResult dr;
      dr = saveFileDialog1.ShowDialog();
      if (dr == DialogResult.Cancel)
      {
      }
      else
      {
        try
        {
          int rowIndex = dataGridView1.SelectedRows[0].Index;
          string ICSName = string.Empty;
          try
          {
            ICSName = dataGridView1.Rows[rowIndex].Cells["SenderName"].Value.ToString();
          }
          catch
          {
          }

          String value = dataGridView1.SelectedRows[0].Cells["GUID"].Value.ToString();

          Aspose.Email.Outlook.MapiMessage msg = Mypst_Copy.ExtractMessage(value);
          Aspose.Email.Outlook.MapiCalendar msg1 = (Aspose.Email.Outlook.MapiCalendar)msg.ToMapiMessageItem();
          msg1.Save(saveFileDialog1.FileName, Aspose.Email.Mail.AppointmentSaveFormat.Ics);
          System.Windows.Forms.MessageBox.Show("Successfully saved.");
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Prepares and opens the export dialog. The mbox reader is stopped first so it no longer
    /// writes to the grid, and its temporary .eml files are removed. The names of all checked tree
    /// nodes are then collected, and ConvertForm is shown modally with those names and the file
    /// paths.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      try
      {
        TH.Abort();
      }
      catch
      {
      }

      try
      {
        string filePath = Program.SpecialFolder + "tempfiles";
        foreach (string file in System.IO.Directory.GetFiles(filePath))
        {
          try
          {
            // Same 40-character filter as AfterSelect: a 36-character GUID plus ".eml".
            if (file.ToLower().EndsWith(".eml") && System.IO.Path.GetFileName(file).Length == 40)
              System.IO.File.Delete(file);
          }
          catch
          {
          }
        }
      }
      catch
      {
      }

      CallRecursive(treeViewLeftMenu);

      ConvertForm dlg = new ConvertForm();

      dlg.arrSelectedFolders = arrSelectedFolders;

      dlg.GMBoxFileNames = GMBoxFileNames;
      dlg.ShowDialog();
    }

    /// <summary>
    /// Names of every checked tree node at any depth, in tree order; for mbox file nodes the name
    /// is the full file path.
    /// </summary>
    List<string> arrSelectedFolders = new List<string>();
    /// <summary>
    /// Public file type preset to "eml".
    /// </summary>
    public string FileType = "eml";

    /// <summary>
    /// Walks the tree depth-first, adding a checked node before its children. Children of an
    /// unchecked node are still visited. Example: unchecked A with checked child B gives ["B"].
    /// </summary>
    private void PrintRecursive(TreeNode treeNode)
    {
      try
      {
        if (treeNode.Checked)
          arrSelectedFolders.Add(treeNode.Name);

        foreach (TreeNode tn in treeNode.Nodes)
        {
          try
          {
            PrintRecursive(tn);
          }
          catch
          {
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Rebuilds arrSelectedFolders from scratch on each export by walking every root node.
    /// </summary>
    private void CallRecursive(TreeView treeView)
    {
      try
      {
        arrSelectedFolders.Clear();
        TreeNodeCollection nodes = treeView.Nodes;
        foreach (TreeNode n in nodes)
        {
          try
          {
            PrintRecursive(n);
          }
          catch
          {
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Shows the About dialog modally; any failure is swallowed.
    /// </summary>
    private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        About dlg = new About();
        dlg.ShowDialog();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Opens the order page in the default browser through the shell; a missing handler or any
    /// other failure is swallowed. The other link handlers below work the same way.
    /// </summary>
    private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        System.Diagnostics.Process.Start("https://www.mboxtool.example/order/mbox/");
      }
      catch
      {
      }
    }

    /// <summary>
    /// Shared by the Help toolbar button and the Help menu item, which the designer wires to this
    /// handler.
    /// </summary>
    private void btnHelp_Click(object sender, EventArgs e)
    {
      try
      {
        System.Diagnostics.Process.Start("https://www.mboxtool.example/convert-mbox-file/");
      }
      catch
      {
      }
    }

    private void supportToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        System.Diagnostics.Process.Start("https://www.mboxtool.example/support/");
      }
      catch
      {
      }
    }

    /// <summary>
    /// Export in the File menu runs the same steps as the toolbar Export button.
    /// </summary>
    private void exportToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        btnSave_Click(sender, e);
      }
      catch
      {
      }
    }

    private void liveChatToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        System.Diagnostics.Process.Start("https://www.mboxtool.example/support/");
      }
      catch
      {
      }
    }

    private void helpToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        System.Diagnostics.Process.Start("https://www.mboxtool.example/support/");
      }
      catch
      {
      }
    }

    private void btnBuyNow_Click(object sender, EventArgs e)
    {
      try
      {
        System.Diagnostics.Process.Start("https://www.mboxtool.example/order/mbox/");
      }
      catch
      {
      }
    }

    private void btnSupport_Click(object sender, EventArgs e)
    {
      try
      {
        System.Diagnostics.Process.Start("https://www.mboxtool.example/support/");
      }
      catch
      {
      }
    }

    private void toolStripButton3_Click(object sender, EventArgs e)
    {
      try
      {
        System.Diagnostics.Process.Start("https://www.mboxtool.example/support/");
      }
      catch
      {
      }
    }

    /// <summary>
    /// Saves the selected message as MHTML through Aspose.Email; unlike the HTML export, there is
    /// no raw-text fallback, and any failure after the dialog only shows a message.
    /// </summary>
    private void toolMhtml_Click(object sender, EventArgs e)
    {
      DialogResult dr;
      dr = saveFileDialog3.ShowDialog();
      if (dr == DialogResult.Cancel)
      {
      }
      else
      {
        try
        {
          String value = dataGridView1.SelectedRows[0].Cells["GUID"].Value.ToString();
          Aspose.Email.Outlook.MapiMessage msg = Mypst_Copy.ExtractMessage(value);
          MailMessageInterpretor interpreter = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(msg.MessageClass);
          MailMessage m = interpreter.Interpret(msg);
          m.Save(saveFileDialog3.FileName.Trim(), Aspose.Email.Mail.SaveOptions.DefaultMhtml);
          System.Windows.Forms.MessageBox.Show("Successfully saved.");
        }
        catch
        {
          System.Windows.Forms.MessageBox.Show("Seems some issue while saving the file. Please try again");
        }
      }
    }

    /// <summary>
    /// Environment.Exit ends the whole process at once, including any reader thread that is still
    /// running.
    /// </summary>
    private void btnExit_Click(object sender, EventArgs e)
    {
      System.Environment.Exit(0);
    }

    /// <summary>
    /// Cancels the normal close and ends the process instead, so the window never closes while a
    /// reader thread is still running.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      e.Cancel = true;
      System.Environment.Exit(0);
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      System.Environment.Exit(0);
    }

    #region Read MBox File
    /// <summary>
    /// Worker entry started by AfterSelect. It clears the grid and then builds the mail columns;
    /// the order matters because MakeInboxDatatable only adds missing columns and relies on an
    /// empty grid for its positions. It then streams the selected file into rows.
    /// </summary>
    private void ReadMBox()
    {
      string file = TreeViewNode;

      SetGridView(0);

      SetGridView(1);

      returnMBoxStringNew(file);
    }

    /// <summary>
    /// Turns one loaded message into a mail row numbered from index. From is the first non-empty
    /// value of From.Address, From.DisplayName, Sender.Address, Sender.DisplayName. Example: index
    /// 0 gives SNo 1 and Incr 0. GUID, DDate and Additional are left empty, so mbox rows have no
    /// date line and no entry id for the save handlers.
    /// </summary>
    private void FillGrid(MailMessage message, int index)
    {

      InBoxJournalClass obj = new InBoxJournalClass();

      try
      {
        obj.Body = message.HtmlBody;
      }
      catch
      {
      }

      try
      {
        obj.From = message.From.Address;
        if (obj.From == null || obj.From == string.Empty)
          obj.From = message.From.DisplayName;
        if (obj.From == null || obj.From == string.Empty)
          obj.From = message.Sender.Address;
        if (obj.From == null || obj.From == string.Empty)
          obj.From = message.Sender.DisplayName;
      }
      catch
      {
      }
      try
      {
        obj.Subject = message.Subject;
      }
      catch
      {
      }
      try
      {
        obj.To = message.To.ToString();
      }
      catch
      {
      }

      try
      {
        obj.SNo = index + 1;

      }
      catch
      {
      }
      try
      {
        obj.Incr = index;
      }
      catch
      {
      }
      try
      {
        obj.Header = message.Headers.ToString();
      }
      catch
      {
      }

      BindGridInboxJournal(obj, "inbox", index);
    }

    /// <summary>
    /// Appends one mail row on the UI thread, marshalling itself with Invoke like the other
    /// binders. Cells are filled by name, so the mail layout must exist; if a column is missing,
    /// the exception stops the filling and leaves the row partly filled. The index argument does
    /// not choose the position; the row always goes at the end.
    /// </summary>
    private void BindGridInboxJournal(InBoxJournalClass obj, string type, int index)
    {
      try
      {
        if (dataGridView1.InvokeRequired)
        {
          this.Invoke(new Action<InBoxJournalClass, string, int>(BindGridInboxJournal), new object[] { obj, type, index });
        }
        else
        {
          if (obj != null)
          {
            dataGridView1.Rows.Add();
            // AllowUserToAddRows is false, so there is no empty new-row slot, and Count - 1 is the
            // row just added.
            int rowNdx = dataGridView1.Rows.Count;
            rowNdx--;


            dataGridView1.Rows[rowNdx].Cells["FolderType"].Value = type;
            dataGridView1.Rows[rowNdx].Cells["Incr"].Value = obj.Incr.ToString();
            dataGridView1.Rows[rowNdx].Cells["SNo"].Value = obj.SNo.ToString();
            dataGridView1.Rows[rowNdx].Cells["To"].Value = obj.To;
            dataGridView1.Rows[rowNdx].Cells["Subject"].Value = obj.Subject;
            dataGridView1.Rows[rowNdx].Cells["From"].Value = obj.From;
            dataGridView1.Rows[rowNdx].Cells["GUID"].Value = obj.GUID;
            dataGridView1.Rows[rowNdx].Cells["Body"].Value = obj.Body;
            dataGridView1.Rows[rowNdx].Cells["Header"].Value = obj.Header;
            dataGridView1.Rows[rowNdx].Cells["Additional"].Value = obj.Additional;
            dataGridView1.Rows[rowNdx].Cells["DDate"].Value = obj.DDate;
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Adds a row for a contact, calendar, task or note: each column takes the record's property
    /// of the same name.
    /// </summary>
    private void BindGridRow(object obj, string type)
    {
      try
      {
        if (dataGridView1.InvokeRequired)
        {
          this.Invoke(new Action<object, string>(BindGridRow), new object[] { obj, type });
        }
        else
        {
          // Rows.Add() returns the new row's index, so no Count arithmetic is needed here.
          int rowNdx = dataGridView1.Rows.Add();
          foreach (DataGridViewColumn column in dataGridView1.Columns)
          {
            // Reflection looks up a public property named exactly like the column. Columns without
            // one, such as FolderType, are skipped, and Convert.ToString turns a null value into
            // an empty cell; a SNo of 3 becomes "3".
            System.Reflection.PropertyInfo property = obj.GetType().GetProperty(column.Name);
            if (property != null)
              dataGridView1.Rows[rowNdx].Cells[column.Name].Value = Convert.ToString(property.GetValue(obj, null));
          }
          dataGridView1.Rows[rowNdx].Cells["FolderType"].Value = type;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Grid setup that worker threads can call safely through Invoke: 0 removes all rows and
    /// columns, 1 builds the mail layout, and any other value does nothing.
    /// </summary>
    private void SetGridView(int Index)
    {
      try
      {
        if (dataGridView1.InvokeRequired)
        {
          this.Invoke(new Action<int>(SetGridView), new object[] { Index });
        }
        else
        {

          switch (Index)
          {
            case 0:
              dataGridView1.Rows.Clear();
              dataGridView1.Columns.Clear();
              break;
            case 1:
              MakeInboxDatatable();
              break;
          }

        }
      }
      catch
      {

      }
    }

    /// <summary>
    /// Splits an mbox file into messages and adds a grid row for each. Every line starting with
    /// "From " begins a new message; the text gathered before it is queued and then, in the same
    /// pass, written to a temporary .eml, loaded, bound and deleted. Example: lines "From a", "x",
    /// "From b", "y" flush "From a\nx" when "From b" arrives, and the end of the file flushes "From
    /// b\ny". The "From " line stays part of each message's text. A body line that begins with
    /// "From " without escaping also starts a new message.
    /// </summary>
    public void returnMBoxStringNew(string fileName)
    {
      List<string> messages = new List<string>();
      bool IsFirstLoaded = false;
      try
      {
        // FileShare.ReadWrite lets the file be opened while another program still holds it open
        // for writing.
        using (FileStream fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (BufferedStream bufferedStream = new BufferedStream(fileStream))
        using (StreamReader streamReader = new StreamReader(bufferedStream))
        {
          int i = 0;

          try
          {
            string line = string.Empty;
            // SB is static and shared by every call, which is why AfterSelect stops the previous
            // reader before starting a new one.
            SB.Clear();
            while ((line = streamReader.ReadLine()) != null)
            {
              if (line.StartsWith("From "))
              {
                // The very first "From " line finds SB empty, so no empty message is queued ahead
                // of it.
                if (SB.Length > 0)
                {
                  messages.Add(SB.ToString());
                  SB.Clear();
                }

              }

              SB.AppendLine(line);

              if (messages.Count > 0)
              {
                try
                {
                  string mailSubject = messages[0].ToString();

                  // A fresh GUID name per message; with ".eml" it is 40 characters long, the
                  // length the cleanup code looks for.
                  string filename1 = Program.SpecialFolder + "tempfiles\\" + Guid.NewGuid().ToString() + ".eml";

                  GenerateMyEML(mailSubject, filename1);
                  MailMessage message = MailMessage.Load(filename1, new Aspose.Email.Mail.EmlLoadOptions());

                  try
                  {
                    FillGrid(message, i++);
                    // The queue is cleared only after binding succeeds; if loading throws, the
                    // outer catch clears it at the end of this block and that temporary file stays
                    // behind.
                    messages.Clear();
                    try
                    {
                      File.Delete(filename1);
                    }
                    catch
                    {
                    }
                  }
                  catch
                  {
                  }

                  try
                  {
                    // The first message that binds is previewed once, while the rest of the file
                    // is still being read.
                    if (!IsFirstLoaded)
                    {
                      DisplayMessageDetails(0);
                      IsFirstLoaded = true;
                    }
                  }
                  catch
                  {
                  }
                }
                catch
                {
                  messages.Clear();
                }

              }

            }

            // After the last line, whatever is left in SB is the final message; for an empty file
            // that is an empty string, which fails to load and is skipped.
            messages.Add(SB.ToString());

            try
            {
              string filename1 = Program.SpecialFolder + "tempfiles\\" + Guid.NewGuid().ToString() + ".eml";

              // Uses the same write, load, bind and delete steps as inside the loop, with i
              // continuing the serial numbers.
              GenerateMyEML(messages[0].ToString(), filename1);
              MailMessage message = MailMessage.Load(filename1, new Aspose.Email.Mail.EmlLoadOptions());

              try
              {
                FillGrid(message, i++);
                messages.Clear();
                try
                {
                  File.Delete(filename1);
                }
                catch
                {
                }
              }
              catch
              {
              }
            }
            catch
            {
            }
          }
          catch
          { }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Writes text unchanged to filename, creating or replacing it, using StreamWriter's default
    /// UTF-8. Errors are swallowed, so a failed write shows up only when the caller then fails to
    /// load the file.
    /// </summary>
    public void GenerateMyEML(string text, string filename)
    {
      try
      {
        FileStream fileStream = new FileStream(filename, FileMode.Create);
        StreamWriter aFileWriter = new StreamWriter(fileStream);
        aFileWriter.Write(text);

        aFileWriter.Close();
        fileStream.Close();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Removes every character that is invalid in a file name or a path; for example "a:b?.eml"
    /// becomes "ab.eml". If anything throws, such as on a null input, the argument comes back
    /// unchanged.
    /// </summary>
    public string returnValidFileName(string filename)
    {
      try
      {
        string strInvalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
        char ch;

        foreach (char str in strInvalidChars)
        {
          ch = str;
          filename = filename.Replace(ch.ToString(), "");
        }
        return filename;
      }
      catch
      {
        return filename;
      }
    }

    #endregion
    /// <summary>
    /// Line buffer for returnMBoxStringNew; it is static, so every instance and thread shares the
    /// same one.
    /// </summary>
    private static System.Text.StringBuilder SB = new System.Text.StringBuilder();
  }
}
