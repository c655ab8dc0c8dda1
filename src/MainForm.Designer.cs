namespace MBoxToPST
{
  using System;
  using System.Windows.Forms;

  public partial class MainForm
  {
    private System.ComponentModel.IContainer components = null;
    private PictureBox pictureBox1;
    private Label lblTo;
    private Label lblEmail;
    private PictureBox picAvatar;
    private Label lblDate;
    private WebBrowser lblTextBody;
    private GroupBox grpPreview;
    private DataGridViewTextBoxColumn Subject;
    private SplitContainer splitContainer2;
    private DataGridView dataGridView1;
    private DataGridViewTextBoxColumn To;
    private DataGridViewTextBoxColumn From;
    private Panel pnlHeader;
    private Label lblSubject;
    private PictureBox picAttachment;
    private Label lblAttachment;
    private FolderBrowserDialog folderBrowserDialog2;
    private SaveFileDialog saveFileDialog1;
    private SaveFileDialog saveFileDialog2;
    private SaveFileDialog saveFileDialog3;
    private ContextMenuStrip contextMenuStrip2;
    private ToolStripMenuItem menuICS;
    private System.Windows.Forms.Timer timer2;
    private System.Windows.Forms.Timer timer1;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem contextMenuHTML;
    private ToolStripMenuItem toolMhtml;
    private OpenFileDialog openFileDialog1;
    private ToolStripButton btnSupport;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripButton btnHelp;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripButton toolStripButton3;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripButton btnBuyNow;
    private ToolStrip toolStrip1;
    private ToolStripButton btnAddFile;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton btnSave;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripSeparator toolStripSeparator7;
    private ToolStripButton btnExit;
    private ToolStripMenuItem aboutUsToolStripMenuItem;
    private ToolStripMenuItem helpToolStripMenuItem;
    private ToolStripMenuItem exitToolStripMenuItem;
    private Panel panel2;
    private SplitContainer splitContainer1;
    private ToolStripMenuItem liveChatToolStripMenuItem;
    private ToolStripMenuItem aboutToolStripMenuItem;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem fileToolStripMenuItem;
    private ToolStripMenuItem buyNowToolStripMenuItem;
    private ToolStripMenuItem supportToolStripMenuItem;
    private ToolStripMenuItem exportToolStripMenuItem;
    private TreeView treeViewLeftMenu;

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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("~MAPISP(internal)");
      System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Common Views");
      System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Drizzle");
      System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Finder");
      System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Calender");
      System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Contacts");
      System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Delete Items");
      System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Drafts");
      System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("EZ Anti-Spam");
      System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Journal");
      System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Junk E-Mail");
      System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Notes");
      System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Outbox");
      System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Send Items");
      System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Conflicts");
      System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Local Failure");
      System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Server Failure");
      System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("SyncIssue", new System.Windows.Forms.TreeNode[] {
            treeNode15,
            treeNode16,
            treeNode17});
      System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Task");
      System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("IPM_SUBTREE", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode18,
            treeNode19});
      System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Shortcuts");
      System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Views");
      System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Root-MailBox", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode20,
            treeNode21,
            treeNode22});
      System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Root-Public");
      System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Select MBox File", new System.Windows.Forms.TreeNode[] {
            treeNode23,
            treeNode24});
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.lblTo = new System.Windows.Forms.Label();
      this.lblEmail = new System.Windows.Forms.Label();
      this.picAvatar = new System.Windows.Forms.PictureBox();
      this.lblDate = new System.Windows.Forms.Label();
      this.lblTextBody = new System.Windows.Forms.WebBrowser();
      this.grpPreview = new System.Windows.Forms.GroupBox();
      this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.splitContainer2 = new System.Windows.Forms.SplitContainer();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.To = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.From = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pnlHeader = new System.Windows.Forms.Panel();
      this.lblSubject = new System.Windows.Forms.Label();
      this.picAttachment = new System.Windows.Forms.PictureBox();
      this.lblAttachment = new System.Windows.Forms.Label();
      this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
      this.saveFileDialog3 = new System.Windows.Forms.SaveFileDialog();
      this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.menuICS = new System.Windows.Forms.ToolStripMenuItem();
      this.timer2 = new System.Windows.Forms.Timer(this.components);
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.contextMenuHTML = new System.Windows.Forms.ToolStripMenuItem();
      this.toolMhtml = new System.Windows.Forms.ToolStripMenuItem();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.btnSupport = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.btnHelp = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.btnBuyNow = new System.Windows.Forms.ToolStripButton();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.btnAddFile = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.btnSave = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.btnExit = new System.Windows.Forms.ToolStripButton();
      this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.panel2 = new System.Windows.Forms.Panel();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.treeViewLeftMenu = new System.Windows.Forms.TreeView();
      this.liveChatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picAvatar)).BeginInit();
      this.grpPreview.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
      this.splitContainer2.Panel1.SuspendLayout();
      this.splitContainer2.Panel2.SuspendLayout();
      this.splitContainer2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.pnlHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).BeginInit();
      this.contextMenuStrip2.SuspendLayout();
      this.contextMenuStrip1.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.menuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(92, 24);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(1256, 78);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox1.TabIndex = 14;
      this.pictureBox1.TabStop = false;
      // 
      // lblTo
      // 
      this.lblTo.AutoSize = true;
      this.lblTo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTo.Location = new System.Drawing.Point(116, 89);
      this.lblTo.Name = "lblTo";
      this.lblTo.Size = new System.Drawing.Size(0, 15);
      this.lblTo.TabIndex = 43;
      // 
      // lblEmail
      // 
      this.lblEmail.AutoSize = true;
      this.lblEmail.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblEmail.Location = new System.Drawing.Point(114, 36);
      this.lblEmail.Name = "lblEmail";
      this.lblEmail.Size = new System.Drawing.Size(0, 15);
      this.lblEmail.TabIndex = 44;
      // 
      // picAvatar
      // 
      this.picAvatar.Image = ((System.Drawing.Image)(resources.GetObject("picAvatar.Image")));
      this.picAvatar.Location = new System.Drawing.Point(12, 23);
      this.picAvatar.Name = "picAvatar";
      this.picAvatar.Size = new System.Drawing.Size(55, 66);
      this.picAvatar.TabIndex = 3;
      this.picAvatar.TabStop = false;
      // 
      // lblDate
      // 
      this.lblDate.AutoSize = true;
      this.lblDate.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDate.Location = new System.Drawing.Point(114, 10);
      this.lblDate.Name = "lblDate";
      this.lblDate.Size = new System.Drawing.Size(0, 15);
      this.lblDate.TabIndex = 4;
      // 
      // lblTextBody
      // 
      this.lblTextBody.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblTextBody.Location = new System.Drawing.Point(3, 16);
      this.lblTextBody.MinimumSize = new System.Drawing.Size(20, 20);
      this.lblTextBody.Name = "lblTextBody";
      this.lblTextBody.Size = new System.Drawing.Size(451, 432);
      this.lblTextBody.TabIndex = 2;
      // 
      // grpPreview
      // 
      this.grpPreview.Controls.Add(this.lblTextBody);
      this.grpPreview.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpPreview.Location = new System.Drawing.Point(0, 117);
      this.grpPreview.Name = "grpPreview";
      this.grpPreview.Size = new System.Drawing.Size(457, 451);
      this.grpPreview.TabIndex = 46;
      this.grpPreview.TabStop = false;
      // 
      // Subject
      // 
      this.Subject.HeaderText = "Subject";
      this.Subject.Name = "Subject";
      this.Subject.ReadOnly = true;
      this.Subject.Width = 260;
      // 
      // splitContainer2
      // 
      this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer2.Location = new System.Drawing.Point(0, 0);
      this.splitContainer2.Name = "splitContainer2";
      this.splitContainer2.Panel1.Controls.Add(this.dataGridView1);
      this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
      this.splitContainer2.Panel2.Controls.Add(this.grpPreview);
      this.splitContainer2.Panel2.Controls.Add(this.pnlHeader);
      this.splitContainer2.Size = new System.Drawing.Size(993, 570);
      this.splitContainer2.SplitterDistance = 530;
      this.splitContainer2.TabIndex = 0;
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.AllowUserToResizeRows = false;
      this.dataGridView1.BackgroundColor = System.Drawing.Color.LightGray;
      this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.To,
            this.From,
            this.Subject});
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridView1.GridColor = System.Drawing.SystemColors.ActiveCaption;
      this.dataGridView1.Location = new System.Drawing.Point(0, 0);
      this.dataGridView1.MultiSelect = false;
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.RowHeadersVisible = false;
      this.dataGridView1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
      this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView1.Size = new System.Drawing.Size(533, 585);
      this.dataGridView1.TabIndex = 38;
      this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
      this.dataGridView1.Sorted += new System.EventHandler(this.dataGridView1_Sorted);
      // 
      // To
      // 
      this.To.HeaderText = "To";
      this.To.Name = "To";
      this.To.ReadOnly = true;
      this.To.Width = 150;
      // 
      // From
      // 
      this.From.HeaderText = "From";
      this.From.Name = "From";
      this.From.ReadOnly = true;
      this.From.Width = 150;
      // 
      // pnlHeader
      // 
      this.pnlHeader.Controls.Add(this.lblTo);
      this.pnlHeader.Controls.Add(this.lblEmail);
      this.pnlHeader.Controls.Add(this.picAvatar);
      this.pnlHeader.Controls.Add(this.lblDate);
      this.pnlHeader.Controls.Add(this.lblSubject);
      this.pnlHeader.Controls.Add(this.picAttachment);
      this.pnlHeader.Controls.Add(this.lblAttachment);
      this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlHeader.Location = new System.Drawing.Point(0, 0);
      this.pnlHeader.Name = "pnlHeader";
      this.pnlHeader.Size = new System.Drawing.Size(457, 117);
      this.pnlHeader.TabIndex = 45;
      // 
      // lblSubject
      // 
      this.lblSubject.AutoSize = true;
      this.lblSubject.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSubject.Location = new System.Drawing.Point(114, 62);
      this.lblSubject.Name = "lblSubject";
      this.lblSubject.Size = new System.Drawing.Size(0, 15);
      this.lblSubject.TabIndex = 5;
      // 
      // picAttachment
      // 
      this.picAttachment.Image = ((System.Drawing.Image)(resources.GetObject("picAttachment.Image")));
      this.picAttachment.Location = new System.Drawing.Point(305, 7);
      this.picAttachment.Name = "picAttachment";
      this.picAttachment.Size = new System.Drawing.Size(24, 32);
      this.picAttachment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.picAttachment.TabIndex = 6;
      this.picAttachment.TabStop = false;
      // 
      // lblAttachment
      // 
      this.lblAttachment.AutoSize = true;
      this.lblAttachment.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAttachment.ForeColor = System.Drawing.Color.MediumBlue;
      this.lblAttachment.Location = new System.Drawing.Point(334, 14);
      this.lblAttachment.Name = "lblAttachment";
      this.lblAttachment.Size = new System.Drawing.Size(76, 15);
      this.lblAttachment.TabIndex = 7;
      this.lblAttachment.Text = "Attachments";
      // 
      // saveFileDialog1
      // 
      this.saveFileDialog1.Filter = "ICS File Format (*.ics)|*.ics";
      // 
      // saveFileDialog2
      // 
      this.saveFileDialog2.Filter = "HTML Files (*.html)|*.html|HTM Files (*.htm)|*.htm";
      // 
      // saveFileDialog3
      // 
      this.saveFileDialog3.Filter = "MHtml File Format (*.mhtml)|*.mhtml";
      // 
      // contextMenuStrip2
      // 
      this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuICS});
      this.contextMenuStrip2.Name = "contextMenuStrip1";
      this.contextMenuStrip2.Size = new System.Drawing.Size(133, 26);
      // 
      // menuICS
      // 
      this.menuICS.Image = ((System.Drawing.Image)(resources.GetObject("menuICS.Image")));
      this.menuICS.Name = "menuICS";
      this.menuICS.Size = new System.Drawing.Size(132, 22);
      this.menuICS.Text = "Save as ICS";
      // 
      // timer2
      // 
      this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
      // 
      // timer1
      // 
      this.timer1.Enabled = true;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuHTML,
            this.toolMhtml});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(154, 48);
      // 
      // contextMenuHTML
      // 
      this.contextMenuHTML.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuHTML.Image")));
      this.contextMenuHTML.Name = "contextMenuHTML";
      this.contextMenuHTML.Size = new System.Drawing.Size(153, 22);
      this.contextMenuHTML.Text = "Save as HTML";
      // 
      // toolMhtml
      // 
      this.toolMhtml.Image = ((System.Drawing.Image)(resources.GetObject("toolMhtml.Image")));
      this.toolMhtml.Name = "toolMhtml";
      this.toolMhtml.Size = new System.Drawing.Size(153, 22);
      this.toolMhtml.Text = "Save as MHtml";
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      this.openFileDialog1.Filter = "Personal Storage File (*.ost)|*.ost";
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
      // btnSupport
      // 
      this.btnSupport.Image = ((System.Drawing.Image)(resources.GetObject("btnSupport.Image")));
      this.btnSupport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSupport.Name = "btnSupport";
      this.btnSupport.Size = new System.Drawing.Size(84, 32);
      this.btnSupport.Text = "Support";
      this.btnSupport.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.btnSupport.Click += new System.EventHandler(this.btnSupport_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(84, 6);
      this.toolStripSeparator5.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
      // 
      // btnHelp
      // 
      this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
      this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(84, 32);
      this.btnHelp.Text = "Help";
      this.btnHelp.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(84, 6);
      this.toolStripSeparator6.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
      // 
      // toolStripButton3
      // 
      this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
      this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton3.Name = "toolStripButton3";
      this.toolStripButton3.Size = new System.Drawing.Size(84, 32);
      this.toolStripButton3.Text = "Live Chat";
      this.toolStripButton3.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(84, 6);
      this.toolStripSeparator4.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
      // 
      // btnBuyNow
      // 
      this.btnBuyNow.Image = ((System.Drawing.Image)(resources.GetObject("btnBuyNow.Image")));
      this.btnBuyNow.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnBuyNow.Name = "btnBuyNow";
      this.btnBuyNow.Size = new System.Drawing.Size(84, 32);
      this.btnBuyNow.Text = "Buy";
      this.btnBuyNow.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
      // 
      // toolStrip1
      // 
      this.toolStrip1.BackColor = System.Drawing.Color.White;
      this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
      this.toolStrip1.ImageScalingSize = new System.Drawing.Size(26, 28);
      this.toolStrip1.ImeMode = System.Windows.Forms.ImeMode.On;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddFile,
            this.toolStripSeparator2,
            this.btnSave,
            this.toolStripSeparator3,
            this.btnBuyNow,
            this.toolStripSeparator4,
            this.btnSupport,
            this.toolStripSeparator5,
            this.btnHelp,
            this.toolStripSeparator6,
            this.toolStripButton3,
            this.toolStripSeparator7,
            this.btnExit});
      this.toolStrip1.Location = new System.Drawing.Point(0, 24);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.toolStrip1.Size = new System.Drawing.Size(87, 657);
      this.toolStrip1.TabIndex = 11;
      this.toolStrip1.Text = "toolStrip1";
      this.toolStrip1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
      // 
      // btnAddFile
      // 
      this.btnAddFile.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFile.Image")));
      this.btnAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnAddFile.Name = "btnAddFile";
      this.btnAddFile.Size = new System.Drawing.Size(84, 32);
      this.btnAddFile.Text = "Add";
      this.btnAddFile.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(84, 6);
      this.toolStripSeparator2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
      // 
      // btnSave
      // 
      this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
      this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(84, 32);
      this.btnSave.Text = "Export";
      this.btnSave.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(84, 6);
      this.toolStripSeparator3.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(84, 6);
      this.toolStripSeparator7.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
      // 
      // btnExit
      // 
      this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
      this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new System.Drawing.Size(84, 32);
      this.btnExit.Text = "Close";
      this.btnExit.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
      // 
      // aboutUsToolStripMenuItem
      // 
      this.aboutUsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutUsToolStripMenuItem.Image")));
      this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
      this.aboutUsToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.aboutUsToolStripMenuItem.Text = "About Us";
      this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem.Image")));
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.helpToolStripMenuItem.Text = "Help";
      this.helpToolStripMenuItem.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.exitToolStripMenuItem.Text = "Exit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.White;
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.splitContainer1);
      this.panel2.Location = new System.Drawing.Point(92, 87);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1256, 594);
      this.panel2.TabIndex = 13;
      // 
      // splitContainer1
      // 
      this.splitContainer1.BackColor = System.Drawing.Color.LightGray;
      this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.splitContainer1.Location = new System.Drawing.Point(0, 18);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Panel1.BackColor = System.Drawing.Color.LightGray;
      this.splitContainer1.Panel1.Controls.Add(this.treeViewLeftMenu);
      this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
      this.splitContainer1.Size = new System.Drawing.Size(1251, 570);
      this.splitContainer1.SplitterDistance = 254;
      this.splitContainer1.TabIndex = 0;
      // 
      // treeViewLeftMenu
      // 
      this.treeViewLeftMenu.BackColor = System.Drawing.Color.White;
      this.treeViewLeftMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.treeViewLeftMenu.CheckBoxes = true;
      this.treeViewLeftMenu.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeViewLeftMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.treeViewLeftMenu.ForeColor = System.Drawing.Color.Black;
      this.treeViewLeftMenu.FullRowSelect = true;
      this.treeViewLeftMenu.HideSelection = false;
      this.treeViewLeftMenu.HotTracking = true;
      this.treeViewLeftMenu.ImageIndex = 0;
      this.treeViewLeftMenu.ImageList = this.imageList1;
      this.treeViewLeftMenu.ImeMode = System.Windows.Forms.ImeMode.On;
      this.treeViewLeftMenu.Indent = 15;
      this.treeViewLeftMenu.Location = new System.Drawing.Point(0, 0);
      this.treeViewLeftMenu.Name = "treeViewLeftMenu";
      treeNode1.Name = "~MAPISP(internal)";
      treeNode1.Text = "~MAPISP(internal)";
      treeNode2.Name = "CommonViews";
      treeNode2.Text = "Common Views";
      treeNode3.Name = "Drizzle";
      treeNode3.Text = "Drizzle";
      treeNode4.Name = "Finder";
      treeNode4.Text = "Finder";
      treeNode5.Name = "Calender";
      treeNode5.Text = "Calender";
      treeNode6.Name = "Contacts";
      treeNode6.Text = "Contacts";
      treeNode7.Name = "DeleteItems";
      treeNode7.Text = "Delete Items";
      treeNode8.Name = "Drafts";
      treeNode8.Text = "Drafts";
      treeNode9.Name = "EZAnti-Spam";
      treeNode9.Text = "EZ Anti-Spam";
      treeNode10.Name = "Journal";
      treeNode10.Text = "Journal";
      treeNode11.Name = "JunkE-Mail";
      treeNode11.Text = "Junk E-Mail";
      treeNode12.Name = "Notes";
      treeNode12.Text = "Notes";
      treeNode13.Name = "Outbox";
      treeNode13.Text = "Outbox";
      treeNode14.Name = "SendItems";
      treeNode14.Text = "Send Items";
      treeNode15.Name = "Conflicts";
      treeNode15.Text = "Conflicts";
      treeNode16.Name = "LocalFailure";
      treeNode16.Text = "Local Failure";
      treeNode17.Name = "ServerFailure";
      treeNode17.Text = "Server Failure";
      treeNode18.Name = "SyncIssue";
      treeNode18.Text = "SyncIssue";
      treeNode19.Name = "Task";
      treeNode19.Text = "Task";
      treeNode20.Name = "IPM_SUBTREE";
      treeNode20.Text = "IPM_SUBTREE";
      treeNode21.Name = "Shortcuts";
      treeNode21.Text = "Shortcuts";
      treeNode22.Name = "Views";
      treeNode22.Text = "Views";
      treeNode23.Name = "RootMailBox";
      treeNode23.Text = "Root-MailBox";
      treeNode24.Name = "RootPublic";
      treeNode24.Text = "Root-Public";
      treeNode25.Name = "MainLabel";
      treeNode25.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      treeNode25.Text = "Select MBox File";
      this.treeViewLeftMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode25});
      this.treeViewLeftMenu.RightToLeftLayout = true;
      this.treeViewLeftMenu.SelectedImageIndex = 0;
      this.treeViewLeftMenu.Size = new System.Drawing.Size(252, 568);
      this.treeViewLeftMenu.TabIndex = 10;
      this.treeViewLeftMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewLeftMenu_AfterSelect);
      // 
      // liveChatToolStripMenuItem
      // 
      this.liveChatToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("liveChatToolStripMenuItem.Image")));
      this.liveChatToolStripMenuItem.Name = "liveChatToolStripMenuItem";
      this.liveChatToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.liveChatToolStripMenuItem.Text = "Live Chat";
      this.liveChatToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton3_Click);
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.liveChatToolStripMenuItem,
            this.aboutUsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.exitToolStripMenuItem});
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
      this.aboutToolStripMenuItem.Text = "About";
      // 
      // menuStrip1
      // 
      this.menuStrip1.BackColor = System.Drawing.Color.WhiteSmoke;
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(1356, 24);
      this.menuStrip1.TabIndex = 12;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buyNowToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.exportToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.fileToolStripMenuItem.Text = "File";
      // 
      // buyNowToolStripMenuItem
      // 
      this.buyNowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("buyNowToolStripMenuItem.Image")));
      this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
      this.buyNowToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
      this.buyNowToolStripMenuItem.Text = "Buy now";
      this.buyNowToolStripMenuItem.Click += new System.EventHandler(this.buyNowToolStripMenuItem_Click);
      // 
      // supportToolStripMenuItem
      // 
      this.supportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("supportToolStripMenuItem.Image")));
      this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
      this.supportToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
      this.supportToolStripMenuItem.Text = "Support";
      this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
      // 
      // exportToolStripMenuItem
      // 
      this.exportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripMenuItem.Image")));
      this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
      this.exportToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
      this.exportToolStripMenuItem.Text = "Export";
      this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(1356, 681);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.toolStrip1);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.menuStrip1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "TelnoRix Convert MBOX File - Demo Version";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.Load += new System.EventHandler(this.Form1_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picAvatar)).EndInit();
      this.grpPreview.ResumeLayout(false);
      this.splitContainer2.Panel1.ResumeLayout(false);
      this.splitContainer2.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
      this.splitContainer2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.pnlHeader.ResumeLayout(false);
      this.pnlHeader.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).EndInit();
      this.contextMenuStrip2.ResumeLayout(false);
      this.contextMenuStrip1.ResumeLayout(false);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
