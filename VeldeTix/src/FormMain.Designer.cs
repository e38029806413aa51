namespace VeldeTix
{
    partial class FormMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.textBoxHost = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxSaveFile = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxSaveFileLib = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPcFile = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonCreateSaveFileLib = new System.Windows.Forms.Button();
            this.buttonCreateSaveFile = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openINITransferSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cLCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreLibraryRSTLIBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLibrarySAVLIBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreObjectRSTOBJToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveObjectSAVOBJToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.docsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSelectPcFile = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.buttonUpload = new System.Windows.Forms.Button();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.textBoxResponses = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonExit = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.TextBoxClCommand = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonClCommand = new System.Windows.Forms.Button();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(226, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "User ID";
            // 
            // textBoxUser
            // 
            this.textBoxUser.Location = new System.Drawing.Point(230, 58);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new System.Drawing.Size(198, 26);
            this.textBoxUser.TabIndex = 1;
            // 
            // textBoxHost
            // 
            this.textBoxHost.Location = new System.Drawing.Point(16, 58);
            this.textBoxHost.Name = "textBoxHost";
            this.textBoxHost.Size = new System.Drawing.Size(198, 26);
            this.textBoxHost.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(177, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = " IBM i Host / IP Address";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(447, 58);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(198, 26);
            this.textBoxPassword.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(443, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Password";
            // 
            // textBoxSaveFile
            // 
            this.textBoxSaveFile.Location = new System.Drawing.Point(16, 114);
            this.textBoxSaveFile.Name = "textBoxSaveFile";
            this.textBoxSaveFile.Size = new System.Drawing.Size(198, 26);
            this.textBoxSaveFile.TabIndex = 3;
            this.textBoxSaveFile.Text = "ZALRIVIA";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "Save File ";
            // 
            // textBoxSaveFileLib
            // 
            this.textBoxSaveFileLib.Location = new System.Drawing.Point(230, 114);
            this.textBoxSaveFileLib.Name = "textBoxSaveFileLib";
            this.textBoxSaveFileLib.Size = new System.Drawing.Size(198, 26);
            this.textBoxSaveFileLib.TabIndex = 4;
            this.textBoxSaveFileLib.Text = "ZALRIVIA";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(226, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 20);
            this.label5.TabIndex = 6;
            this.label5.Text = "Save File Library";
            // 
            // textBoxPcFile
            // 
            this.textBoxPcFile.Location = new System.Drawing.Point(16, 170);
            this.textBoxPcFile.Name = "textBoxPcFile";
            this.textBoxPcFile.Size = new System.Drawing.Size(444, 26);
            this.textBoxPcFile.TabIndex = 5;
            this.textBoxPcFile.Text = "C:\\ZALRIVIA\\ZALRIVIA.SVF";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "Save File PC File";
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(568, 118);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(198, 36);
            this.buttonConnect.TabIndex = 9;
            this.buttonConnect.Text = "Connect to IBM i";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonCreateSaveFileLib
            // 
            this.buttonCreateSaveFileLib.Location = new System.Drawing.Point(568, 160);
            this.buttonCreateSaveFileLib.Name = "buttonCreateSaveFileLib";
            this.buttonCreateSaveFileLib.Size = new System.Drawing.Size(198, 36);
            this.buttonCreateSaveFileLib.TabIndex = 10;
            this.buttonCreateSaveFileLib.Text = "Create Save File Library";
            this.buttonCreateSaveFileLib.UseVisualStyleBackColor = true;
            this.buttonCreateSaveFileLib.Click += new System.EventHandler(this.buttonCreateSaveFileLib_Click);
            // 
            // buttonCreateSaveFile
            // 
            this.buttonCreateSaveFile.Location = new System.Drawing.Point(568, 202);
            this.buttonCreateSaveFile.Name = "buttonCreateSaveFile";
            this.buttonCreateSaveFile.Size = new System.Drawing.Size(198, 36);
            this.buttonCreateSaveFile.TabIndex = 11;
            this.buttonCreateSaveFile.Text = "Create Save File";
            this.buttonCreateSaveFile.UseVisualStyleBackColor = true;
            this.buttonCreateSaveFile.Click += new System.EventHandler(this.buttonCreateSaveFile_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.cLCommandToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(778, 33);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openINITransferSettingsToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(50, 29);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openINITransferSettingsToolStripMenuItem
            // 
            this.openINITransferSettingsToolStripMenuItem.Name = "openINITransferSettingsToolStripMenuItem";
            this.openINITransferSettingsToolStripMenuItem.Size = new System.Drawing.Size(300, 30);
            this.openINITransferSettingsToolStripMenuItem.Text = "Open INI transfer settings";
            this.openINITransferSettingsToolStripMenuItem.Click += new System.EventHandler(this.openINITransferSettingsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(300, 30);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // cLCommandToolStripMenuItem
            // 
            this.cLCommandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreLibraryRSTLIBToolStripMenuItem,
            this.saveLibrarySAVLIBToolStripMenuItem,
            this.restoreObjectRSTOBJToolStripMenuItem,
            this.saveObjectSAVOBJToolStripMenuItem});
            this.cLCommandToolStripMenuItem.Name = "cLCommandToolStripMenuItem";
            this.cLCommandToolStripMenuItem.Size = new System.Drawing.Size(127, 29);
            this.cLCommandToolStripMenuItem.Text = "CL Templates";
            // 
            // restoreLibraryRSTLIBToolStripMenuItem
            // 
            this.restoreLibraryRSTLIBToolStripMenuItem.Name = "restoreLibraryRSTLIBToolStripMenuItem";
            this.restoreLibraryRSTLIBToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
            this.restoreLibraryRSTLIBToolStripMenuItem.Text = "Restore library (RSTLIB)";
            this.restoreLibraryRSTLIBToolStripMenuItem.Click += new System.EventHandler(this.restoreLibraryRSTLIBToolStripMenuItem_Click);
            // 
            // saveLibrarySAVLIBToolStripMenuItem
            // 
            this.saveLibrarySAVLIBToolStripMenuItem.Name = "saveLibrarySAVLIBToolStripMenuItem";
            this.saveLibrarySAVLIBToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
            this.saveLibrarySAVLIBToolStripMenuItem.Text = "Save library (SAVLIB)";
            this.saveLibrarySAVLIBToolStripMenuItem.Click += new System.EventHandler(this.saveLibrarySAVLIBToolStripMenuItem_Click);
            // 
            // restoreObjectRSTOBJToolStripMenuItem
            // 
            this.restoreObjectRSTOBJToolStripMenuItem.Name = "restoreObjectRSTOBJToolStripMenuItem";
            this.restoreObjectRSTOBJToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
            this.restoreObjectRSTOBJToolStripMenuItem.Text = "Restore object (RSTOBJ)";
            this.restoreObjectRSTOBJToolStripMenuItem.Click += new System.EventHandler(this.restoreObjectRSTOBJToolStripMenuItem_Click);
            // 
            // saveObjectSAVOBJToolStripMenuItem
            // 
            this.saveObjectSAVOBJToolStripMenuItem.Name = "saveObjectSAVOBJToolStripMenuItem";
            this.saveObjectSAVOBJToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
            this.saveObjectSAVOBJToolStripMenuItem.Text = "Save object (SAVOBJ)";
            this.saveObjectSAVOBJToolStripMenuItem.Click += new System.EventHandler(this.saveObjectSAVOBJToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.docsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(61, 29);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // docsToolStripMenuItem
            // 
            this.docsToolStripMenuItem.Name = "docsToolStripMenuItem";
            this.docsToolStripMenuItem.Size = new System.Drawing.Size(275, 30);
            this.docsToolStripMenuItem.Text = "Online Documentation";
            this.docsToolStripMenuItem.Click += new System.EventHandler(this.docsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(275, 30);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // buttonSelectPcFile
            // 
            this.buttonSelectPcFile.Location = new System.Drawing.Point(466, 166);
            this.buttonSelectPcFile.Name = "buttonSelectPcFile";
            this.buttonSelectPcFile.Size = new System.Drawing.Size(74, 36);
            this.buttonSelectPcFile.TabIndex = 6;
            this.buttonSelectPcFile.Text = "...";
            this.buttonSelectPcFile.UseVisualStyleBackColor = true;
            this.buttonSelectPcFile.Click += new System.EventHandler(this.buttonSelectPcFile_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(568, 370);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(198, 36);
            this.buttonDisconnect.TabIndex = 15;
            this.buttonDisconnect.Text = "Disconnect from IBM i";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // buttonUpload
            // 
            this.buttonUpload.Location = new System.Drawing.Point(568, 286);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(198, 36);
            this.buttonUpload.TabIndex = 13;
            this.buttonUpload.Text = "Upload PC File to Savf";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Location = new System.Drawing.Point(568, 328);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(198, 36);
            this.buttonDownload.TabIndex = 14;
            this.buttonDownload.Text = "Download Savf to PC";
            this.buttonDownload.UseVisualStyleBackColor = true;
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // textBoxResponses
            // 
            this.textBoxResponses.Location = new System.Drawing.Point(16, 343);
            this.textBoxResponses.Multiline = true;
            this.textBoxResponses.Name = "textBoxResponses";
            this.textBoxResponses.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxResponses.Size = new System.Drawing.Size(528, 157);
            this.textBoxResponses.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 318);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 20);
            this.label7.TabIndex = 21;
            this.label7.Text = "Results";
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(568, 412);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(198, 36);
            this.buttonExit.TabIndex = 16;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 522);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(778, 22);
            this.statusStrip1.TabIndex = 22;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // TextBoxClCommand
            // 
            this.TextBoxClCommand.Location = new System.Drawing.Point(16, 230);
            this.TextBoxClCommand.Multiline = true;
            this.TextBoxClCommand.Name = "TextBoxClCommand";
            this.TextBoxClCommand.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextBoxClCommand.Size = new System.Drawing.Size(528, 80);
            this.TextBoxClCommand.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 204);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 20);
            this.label8.TabIndex = 24;
            this.label8.Text = "CL Command";
            // 
            // buttonClCommand
            // 
            this.buttonClCommand.Location = new System.Drawing.Point(568, 244);
            this.buttonClCommand.Name = "buttonClCommand";
            this.buttonClCommand.Size = new System.Drawing.Size(198, 36);
            this.buttonClCommand.TabIndex = 12;
            this.buttonClCommand.Text = "Run CL Command";
            this.buttonClCommand.UseVisualStyleBackColor = true;
            this.buttonClCommand.Click += new System.EventHandler(this.buttonClCommand_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(300, 30);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 544);
            this.Controls.Add(this.buttonClCommand);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TextBoxClCommand);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxResponses);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.buttonUpload);
            this.Controls.Add(this.buttonDisconnect);
            this.Controls.Add(this.buttonSelectPcFile);
            this.Controls.Add(this.buttonCreateSaveFile);
            this.Controls.Add(this.buttonCreateSaveFileLib);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.textBoxPcFile);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxSaveFile);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxSaveFileLib);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxHost);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxUser);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IBMi Save File Transfer";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxUser;
        private System.Windows.Forms.TextBox textBoxHost;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxSaveFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxSaveFileLib;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxPcFile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonCreateSaveFileLib;
        private System.Windows.Forms.Button buttonCreateSaveFile;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Button buttonSelectPcFile;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Button buttonUpload;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.TextBox textBoxResponses;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel1;
        private System.Windows.Forms.TextBox TextBoxClCommand;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonClCommand;
        private System.Windows.Forms.ToolStripMenuItem cLCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreLibraryRSTLIBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveLibrarySAVLIBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreObjectRSTOBJToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveObjectSAVOBJToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openINITransferSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem docsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
    }
}
