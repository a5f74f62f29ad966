namespace SyncWS
{
    partial class FormNotify
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNotify));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.פתחסינכרוןToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDoSync = new System.Windows.Forms.ToolStripMenuItem();
            this.בצעסינכרוןכעתToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.קריאהמהשעוןושליפהלתוכנתנוכחותToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.קריאתנתוניםמהשעוןלקובץזמניבלבדToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.שליפהמקובץנתוניםזמנילתוכנתתוכחותToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.דוחותToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.דוחעובדיםשלאעשונוכחותבתקופהToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.דוחעובדיםאשרלאביצעויציאהToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.עובדיםToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.הגדרותToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.הגדרתסינכרוןToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.הגדרתהתחברותToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.אודותToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.יציאהToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timerSyncAttToDb = new System.Windows.Forms.Timer(this.components);
            this.פתחחלוןראשיToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "סינכרון שעון נוכחות";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.פתחחלוןראשיToolStripMenuItem,
            this.פתחסינכרוןToolStripMenuItem,
            this.ToolStripMenuItemDoSync,
            this.בצעסינכרוןכעתToolStripMenuItem,
            this.דוחותToolStripMenuItem,
            this.עובדיםToolStripMenuItem,
            this.הגדרותToolStripMenuItem,
            this.אודותToolStripMenuItem,
            this.toolStripSeparator1,
            this.יציאהToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(188, 230);
            // 
            // פתחסינכרוןToolStripMenuItem
            // 
            this.פתחסינכרוןToolStripMenuItem.Name = "פתחסינכרוןToolStripMenuItem";
            this.פתחסינכרוןToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.פתחסינכרוןToolStripMenuItem.Text = "פתח סינכרון";
            this.פתחסינכרוןToolStripMenuItem.Click += new System.EventHandler(this.פתחסינכרוןToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemDoSync
            // 
            this.ToolStripMenuItemDoSync.Name = "ToolStripMenuItemDoSync";
            this.ToolStripMenuItemDoSync.Size = new System.Drawing.Size(187, 22);
            this.ToolStripMenuItemDoSync.Text = "סינכרון פעיל";
            this.ToolStripMenuItemDoSync.ToolTipText = "אפשר/בטל סינכרון";
            this.ToolStripMenuItemDoSync.Click += new System.EventHandler(this.ToolStripMenuItemDoSync_Click);
            // 
            // בצעסינכרוןכעתToolStripMenuItem
            // 
            this.בצעסינכרוןכעתToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.קריאהמהשעוןושליפהלתוכנתנוכחותToolStripMenuItem,
            this.toolStripSeparator2,
            this.קריאתנתוניםמהשעוןלקובץזמניבלבדToolStripMenuItem,
            this.שליפהמקובץנתוניםזמנילתוכנתתוכחותToolStripMenuItem});
            this.בצעסינכרוןכעתToolStripMenuItem.Name = "בצעסינכרוןכעתToolStripMenuItem";
            this.בצעסינכרוןכעתToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.בצעסינכרוןכעתToolStripMenuItem.Text = "שליפת נתונים מהשעון";
            this.בצעסינכרוןכעתToolStripMenuItem.Click += new System.EventHandler(this.בצעסינכרוןכעתToolStripMenuItem_Click);
            // 
            // קריאהמהשעוןושליפהלתוכנתנוכחותToolStripMenuItem
            // 
            this.קריאהמהשעוןושליפהלתוכנתנוכחותToolStripMenuItem.Name = "קריאהמהשעוןושליפהלתוכנתנוכחותToolStripMenuItem";
            this.קריאהמהשעוןושליפהלתוכנתנוכחותToolStripMenuItem.Size = new System.Drawing.Size(315, 22);
            this.קריאהמהשעוןושליפהלתוכנתנוכחותToolStripMenuItem.Text = "קריאה מהשעון ושליפה לתוכנת נוכחות";
            this.קריאהמהשעוןושליפהלתוכנתנוכחותToolStripMenuItem.Click += new System.EventHandler(this.קריאהמהשעוןושליפהלתוכנתנוכחותToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(312, 6);
            // 
            // קריאתנתוניםמהשעוןלקובץזמניבלבדToolStripMenuItem
            // 
            this.קריאתנתוניםמהשעוןלקובץזמניבלבדToolStripMenuItem.Name = "קריאתנתוניםמהשעוןלקובץזמניבלבדToolStripMenuItem";
            this.קריאתנתוניםמהשעוןלקובץזמניבלבדToolStripMenuItem.Size = new System.Drawing.Size(315, 22);
            this.קריאתנתוניםמהשעוןלקובץזמניבלבדToolStripMenuItem.Text = "קריאת נתונים מהשעון לקובץ זמני בלבד";
            this.קריאתנתוניםמהשעוןלקובץזמניבלבדToolStripMenuItem.Click += new System.EventHandler(this.קריאתנתוניםמהשעוןלקובץזמניבלבדToolStripMenuItem_Click);
            // 
            // שליפהמקובץנתוניםזמנילתוכנתתוכחותToolStripMenuItem
            // 
            this.שליפהמקובץנתוניםזמנילתוכנתתוכחותToolStripMenuItem.Name = "שליפהמקובץנתוניםזמנילתוכנתתוכחותToolStripMenuItem";
            this.שליפהמקובץנתוניםזמנילתוכנתתוכחותToolStripMenuItem.Size = new System.Drawing.Size(315, 22);
            this.שליפהמקובץנתוניםזמנילתוכנתתוכחותToolStripMenuItem.Text = "שליפה נתונים מקובץ זמני לתוכנת נוכחות בלבד";
            this.שליפהמקובץנתוניםזמנילתוכנתתוכחותToolStripMenuItem.Click += new System.EventHandler(this.שליפהמקובץנתוניםזמנילתוכנתתוכחותToolStripMenuItem_Click);
            // 
            // דוחותToolStripMenuItem
            // 
            this.דוחותToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.דוחעובדיםשלאעשונוכחותבתקופהToolStripMenuItem,
            this.דוחעובדיםאשרלאביצעויציאהToolStripMenuItem});
            this.דוחותToolStripMenuItem.Name = "דוחותToolStripMenuItem";
            this.דוחותToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.דוחותToolStripMenuItem.Text = "דוחות";
            // 
            // דוחעובדיםשלאעשונוכחותבתקופהToolStripMenuItem
            // 
            this.דוחעובדיםשלאעשונוכחותבתקופהToolStripMenuItem.Name = "דוחעובדיםשלאעשונוכחותבתקופהToolStripMenuItem";
            this.דוחעובדיםשלאעשונוכחותבתקופהToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.דוחעובדיםשלאעשונוכחותבתקופהToolStripMenuItem.Text = "דו\"ח עובדים שלא עשו נוכחות בתקופה";
            this.דוחעובדיםשלאעשונוכחותבתקופהToolStripMenuItem.Click += new System.EventHandler(this.דוחעובדיםשלאעשונוכחותבתקופהToolStripMenuItem_Click);
            // 
            // דוחעובדיםאשרלאביצעויציאהToolStripMenuItem
            // 
            this.דוחעובדיםאשרלאביצעויציאהToolStripMenuItem.Name = "דוחעובדיםאשרלאביצעויציאהToolStripMenuItem";
            this.דוחעובדיםאשרלאביצעויציאהToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.דוחעובדיםאשרלאביצעויציאהToolStripMenuItem.Text = "דו\"ח עובדים אשר חסר להם ביצעו כניסה/יציאה";
            this.דוחעובדיםאשרלאביצעויציאהToolStripMenuItem.Click += new System.EventHandler(this.דוחעובדיםאשרלאביצעויציאהToolStripMenuItem_Click);
            // 
            // עובדיםToolStripMenuItem
            // 
            this.עובדיםToolStripMenuItem.Name = "עובדיםToolStripMenuItem";
            this.עובדיםToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.עובדיםToolStripMenuItem.Text = "אינדקס עובדים";
            this.עובדיםToolStripMenuItem.Click += new System.EventHandler(this.עובדיםToolStripMenuItem_Click);
            // 
            // הגדרותToolStripMenuItem
            // 
            this.הגדרותToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.הגדרתסינכרוןToolStripMenuItem,
            this.הגדרתהתחברותToolStripMenuItem});
            this.הגדרותToolStripMenuItem.Name = "הגדרותToolStripMenuItem";
            this.הגדרותToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.הגדרותToolStripMenuItem.Text = "הגדרות";
            // 
            // הגדרתסינכרוןToolStripMenuItem
            // 
            this.הגדרתסינכרוןToolStripMenuItem.Name = "הגדרתסינכרוןToolStripMenuItem";
            this.הגדרתסינכרוןToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.הגדרתסינכרוןToolStripMenuItem.Text = "הגדרת שעון נוכחות";
            this.הגדרתסינכרוןToolStripMenuItem.Click += new System.EventHandler(this.הגדרתסינכרוןToolStripMenuItem_Click);
            // 
            // הגדרתהתחברותToolStripMenuItem
            // 
            this.הגדרתהתחברותToolStripMenuItem.Name = "הגדרתהתחברותToolStripMenuItem";
            this.הגדרתהתחברותToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.הגדרתהתחברותToolStripMenuItem.Text = "הגדרת בסיס נתונים";
            this.הגדרתהתחברותToolStripMenuItem.Click += new System.EventHandler(this.הגדרתהתחברותToolStripMenuItem_Click);
            // 
            // אודותToolStripMenuItem
            // 
            this.אודותToolStripMenuItem.Name = "אודותToolStripMenuItem";
            this.אודותToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.אודותToolStripMenuItem.Text = "אודות";
            this.אודותToolStripMenuItem.Click += new System.EventHandler(this.אודותToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(184, 6);
            // 
            // יציאהToolStripMenuItem
            // 
            this.יציאהToolStripMenuItem.Name = "יציאהToolStripMenuItem";
            this.יציאהToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.יציאהToolStripMenuItem.Text = "יציאה";
            this.יציאהToolStripMenuItem.Click += new System.EventHandler(this.יציאהToolStripMenuItem_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(65, 11);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(110, 91);
            this.dataGridView1.TabIndex = 39;
            this.dataGridView1.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 481);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(862, 8);
            this.progressBar1.TabIndex = 40;
            // 
            // timerSyncAttToDb
            // 
            this.timerSyncAttToDb.Interval = 1000;
            this.timerSyncAttToDb.Tick += new System.EventHandler(this.timerSyncAttToDb_Tick);
            // 
            // פתחחלוןראשיToolStripMenuItem
            // 
            this.פתחחלוןראשיToolStripMenuItem.Name = "פתחחלוןראשיToolStripMenuItem";
            this.פתחחלוןראשיToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.פתחחלוןראשיToolStripMenuItem.Text = "פתח חלון ראשי";
            this.פתחחלוןראשיToolStripMenuItem.Click += new System.EventHandler(this.פתחחלוןראשיToolStripMenuItem_Click);
            // 
            // FormNotify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 489);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "FormNotify";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "סינכרון שעון נוכחות";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.FormNotify_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDoSync;
        private System.Windows.Forms.ToolStripMenuItem עובדיםToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem הגדרותToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem יציאהToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem דוחותToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem דוחעובדיםשלאעשונוכחותבתקופהToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolStripMenuItem הגדרתהתחברותToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem הגדרתסינכרוןToolStripMenuItem;
        private System.Windows.Forms.Timer timerSyncAttToDb;
        private System.Windows.Forms.ToolStripMenuItem אודותToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem דוחעובדיםאשרלאביצעויציאהToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem בצעסינכרוןכעתToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem קריאהמהשעוןושליפהלתוכנתנוכחותToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem שליפהמקובץנתוניםזמנילתוכנתתוכחותToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem קריאתנתוניםמהשעוןלקובץזמניבלבדToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem פתחסינכרוןToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem פתחחלוןראשיToolStripMenuItem;
    }
}
