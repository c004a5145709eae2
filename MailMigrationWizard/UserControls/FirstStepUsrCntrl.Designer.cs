namespace MailMigrationWizard.UserControls
{
    partial class FirstStepUsrCntrl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lst_Files = new System.Windows.Forms.ListBox();
            this.panel_Buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddFiles = new System.Windows.Forms.Button();
            this.btn_AddFolder = new System.Windows.Forms.Button();
            this.btn_Remove = new System.Windows.Forms.Button();
            this.panel_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(600, 30);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "Select the Lotus Notes (NSF) files to migrate";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lst_Files
            // 
            this.lst_Files.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_Files.IntegralHeight = false;
            this.lst_Files.Name = "lst_Files";
            this.lst_Files.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_Files.TabIndex = 1;
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.Controls.Add(this.btnAddFiles);
            this.panel_Buttons.Controls.Add(this.btn_AddFolder);
            this.panel_Buttons.Controls.Add(this.btn_Remove);
            this.panel_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.Size = new System.Drawing.Size(600, 36);
            this.panel_Buttons.TabIndex = 2;
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Size = new System.Drawing.Size(100, 28);
            this.btnAddFiles.TabIndex = 0;
            this.btnAddFiles.Text = "Add File";
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // btn_AddFolder
            // 
            this.btn_AddFolder.Name = "btn_AddFolder";
            this.btn_AddFolder.Size = new System.Drawing.Size(100, 28);
            this.btn_AddFolder.TabIndex = 1;
            this.btn_AddFolder.Text = "Add Folder";
            this.btn_AddFolder.Click += new System.EventHandler(this.btn_AddFolder_Click);
            // 
            // btn_Remove
            // 
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Size = new System.Drawing.Size(100, 28);
            this.btn_Remove.TabIndex = 2;
            this.btn_Remove.Text = "Remove";
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // FirstStepUsrCntrl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lst_Files);
            this.Controls.Add(this.panel_Buttons);
            this.Controls.Add(this.lbl_Title);
            this.Name = "FirstStepUsrCntrl";
            this.Size = new System.Drawing.Size(600, 400);
            this.panel_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbl_Title;
        public System.Windows.Forms.ListBox lst_Files;
        private System.Windows.Forms.FlowLayoutPanel panel_Buttons;
        public System.Windows.Forms.Button btnAddFiles;
        public System.Windows.Forms.Button btn_AddFolder;
        public System.Windows.Forms.Button btn_Remove;
    }
}
