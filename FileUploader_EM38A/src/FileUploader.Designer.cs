namespace FileUploader_EM38A
{
    partial class FileUploader
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileUploader));
            this.gbxTargetDevice = new System.Windows.Forms.GroupBox();
            this.btnDeviceInfo = new System.Windows.Forms.Button();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbxUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.tbxIP = new System.Windows.Forms.TextBox();
            this.tbxPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.btnFiles = new System.Windows.Forms.Button();
            this.ckxOverwrite = new System.Windows.Forms.CheckBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.lbxFiles = new System.Windows.Forms.ListBox();
            this.lbxProcess = new System.Windows.Forms.ListBox();
            this.lblProcess = new System.Windows.Forms.Label();
            this.gbxUpload = new System.Windows.Forms.GroupBox();
            this.pgbFile = new System.Windows.Forms.ProgressBar();
            this.lblFileName = new System.Windows.Forms.Label();
            this.pgbAll = new System.Windows.Forms.ProgressBar();
            this.lblAll = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.gbxTargetDevice.SuspendLayout();
            this.gbxUpload.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxTargetDevice
            // 
            this.gbxTargetDevice.Controls.Add(this.btnDeviceInfo);
            this.gbxTargetDevice.Controls.Add(this.tbxPassword);
            this.gbxTargetDevice.Controls.Add(this.lblPassword);
            this.gbxTargetDevice.Controls.Add(this.tbxUserName);
            this.gbxTargetDevice.Controls.Add(this.lblUserName);
            this.gbxTargetDevice.Controls.Add(this.tbxIP);
            this.gbxTargetDevice.Controls.Add(this.tbxPort);
            this.gbxTargetDevice.Controls.Add(this.lblPort);
            this.gbxTargetDevice.Controls.Add(this.lblIP);
            this.gbxTargetDevice.Location = new System.Drawing.Point(9, 17);
            this.gbxTargetDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbxTargetDevice.Name = "gbxTargetDevice";
            this.gbxTargetDevice.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbxTargetDevice.Size = new System.Drawing.Size(550, 87);
            this.gbxTargetDevice.TabIndex = 0;
            this.gbxTargetDevice.TabStop = false;
            this.gbxTargetDevice.Text = "Target Device";
            // 
            // btnDeviceInfo
            // 
            this.btnDeviceInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeviceInfo.Location = new System.Drawing.Point(338, 12);
            this.btnDeviceInfo.Name = "btnDeviceInfo";
            this.btnDeviceInfo.Size = new System.Drawing.Size(197, 39);
            this.btnDeviceInfo.TabIndex = 9;
            this.btnDeviceInfo.Text = "Device\'s Information";
            this.btnDeviceInfo.UseVisualStyleBackColor = true;
            this.btnDeviceInfo.Click += new System.EventHandler(this.btnDeviceInfo_Click);
            // 
            // tbxPassword
            // 
            this.tbxPassword.Location = new System.Drawing.Point(338, 53);
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.PasswordChar = '*';
            this.tbxPassword.Size = new System.Drawing.Size(197, 25);
            this.tbxPassword.TabIndex = 8;
            this.tbxPassword.Text = "1234";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(278, 56);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(63, 20);
            this.lblPassword.TabIndex = 7;
            this.lblPassword.Text = "Password";
            // 
            // tbxUserName
            // 
            this.tbxUserName.Location = new System.Drawing.Point(74, 53);
            this.tbxUserName.Name = "tbxUserName";
            this.tbxUserName.Size = new System.Drawing.Size(197, 25);
            this.tbxUserName.TabIndex = 6;
            this.tbxUserName.Text = "em38air";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(6, 56);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(69, 20);
            this.lblUserName.TabIndex = 5;
            this.lblUserName.Text = "UserName";
            // 
            // tbxIP
            // 
            this.tbxIP.Location = new System.Drawing.Point(33, 22);
            this.tbxIP.Name = "tbxIP";
            this.tbxIP.Size = new System.Drawing.Size(120, 25);
            this.tbxIP.TabIndex = 4;
            this.tbxIP.Text = "192.168.1.100";
            // 
            // tbxPort
            // 
            this.tbxPort.Location = new System.Drawing.Point(241, 22);
            this.tbxPort.Name = "tbxPort";
            this.tbxPort.Size = new System.Drawing.Size(59, 25);
            this.tbxPort.TabIndex = 3;
            this.tbxPort.Text = "55556";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(175, 25);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(60, 20);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "TCP Port";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(6, 25);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(20, 20);
            this.lblIP.TabIndex = 0;
            this.lblIP.Text = "IP";
            // 
            // btnFiles
            // 
            this.btnFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFiles.Location = new System.Drawing.Point(567, 69);
            this.btnFiles.Name = "btnFiles";
            this.btnFiles.Size = new System.Drawing.Size(47, 35);
            this.btnFiles.TabIndex = 4;
            this.btnFiles.Text = "Files";
            this.btnFiles.UseVisualStyleBackColor = true;
            this.btnFiles.Click += new System.EventHandler(this.btnFiles_Click);
            // 
            // ckxOverwrite
            // 
            this.ckxOverwrite.AutoSize = true;
            this.ckxOverwrite.Checked = true;
            this.ckxOverwrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckxOverwrite.Location = new System.Drawing.Point(621, 75);
            this.ckxOverwrite.Name = "ckxOverwrite";
            this.ckxOverwrite.Size = new System.Drawing.Size(83, 24);
            this.ckxOverwrite.TabIndex = 5;
            this.ckxOverwrite.Text = "Overwrite";
            this.ckxOverwrite.UseVisualStyleBackColor = true;
            // 
            // btnUpload
            // 
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.Location = new System.Drawing.Point(567, 25);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(137, 35);
            this.btnUpload.TabIndex = 6;
            this.btnUpload.Text = "Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(3, 118);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(36, 20);
            this.lblFilePath.TabIndex = 7;
            this.lblFilePath.Text = "Files";
            // 
            // lbxFiles
            // 
            this.lbxFiles.FormattingEnabled = true;
            this.lbxFiles.ItemHeight = 20;
            this.lbxFiles.Location = new System.Drawing.Point(7, 141);
            this.lbxFiles.Name = "lbxFiles";
            this.lbxFiles.Size = new System.Drawing.Size(275, 384);
            this.lbxFiles.TabIndex = 8;
            this.lbxFiles.DoubleClick += new System.EventHandler(this.lbxFiles_DoubleClick);
            // 
            // lbxProcess
            // 
            this.lbxProcess.FormattingEnabled = true;
            this.lbxProcess.ItemHeight = 20;
            this.lbxProcess.Location = new System.Drawing.Point(290, 141);
            this.lbxProcess.Name = "lbxProcess";
            this.lbxProcess.Size = new System.Drawing.Size(414, 384);
            this.lbxProcess.TabIndex = 10;
            // 
            // lblProcess
            // 
            this.lblProcess.AutoSize = true;
            this.lblProcess.Location = new System.Drawing.Point(286, 118);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(54, 20);
            this.lblProcess.TabIndex = 9;
            this.lblProcess.Text = "Process";
            this.lblProcess.Click += new System.EventHandler(this.lblProcess_Click);
            // 
            // gbxUpload
            // 
            this.gbxUpload.Controls.Add(this.pgbFile);
            this.gbxUpload.Controls.Add(this.lblFileName);
            this.gbxUpload.Controls.Add(this.pgbAll);
            this.gbxUpload.Controls.Add(this.lblAll);
            this.gbxUpload.Location = new System.Drawing.Point(7, 530);
            this.gbxUpload.Name = "gbxUpload";
            this.gbxUpload.Size = new System.Drawing.Size(697, 119);
            this.gbxUpload.TabIndex = 11;
            this.gbxUpload.TabStop = false;
            this.gbxUpload.Text = "Upload Progress";
            // 
            // pgbFile
            // 
            this.pgbFile.Location = new System.Drawing.Point(14, 92);
            this.pgbFile.Name = "pgbFile";
            this.pgbFile.Size = new System.Drawing.Size(661, 17);
            this.pgbFile.TabIndex = 3;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(14, 69);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(64, 20);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "FileName";
            // 
            // pgbAll
            // 
            this.pgbAll.Location = new System.Drawing.Point(14, 45);
            this.pgbAll.Name = "pgbAll";
            this.pgbAll.Size = new System.Drawing.Size(661, 17);
            this.pgbAll.Step = 1;
            this.pgbAll.TabIndex = 1;
            // 
            // lblAll
            // 
            this.lblAll.AutoSize = true;
            this.lblAll.Location = new System.Drawing.Point(14, 22);
            this.lblAll.Name = "lblAll";
            this.lblAll.Size = new System.Drawing.Size(22, 20);
            this.lblAll.TabIndex = 0;
            this.lblAll.Text = "All";
            // 
            // btnTest
            // 
            this.btnTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTest.Enabled = false;
            this.btnTest.Location = new System.Drawing.Point(567, 94);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(137, 35);
            this.btnTest.TabIndex = 12;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // FileUploader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 657);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.gbxUpload);
            this.Controls.Add(this.lbxProcess);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.lbxFiles);
            this.Controls.Add(this.lblFilePath);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.ckxOverwrite);
            this.Controls.Add(this.gbxTargetDevice);
            this.Controls.Add(this.btnFiles);
            this.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FileUploader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EM-38 Air File Uploader";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FileUploader_FormClosed);
            this.Load += new System.EventHandler(this.FileUploader_Load);
            this.gbxTargetDevice.ResumeLayout(false);
            this.gbxTargetDevice.PerformLayout();
            this.gbxUpload.ResumeLayout(false);
            this.gbxUpload.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxTargetDevice;
        private System.Windows.Forms.Button btnFiles;
        private System.Windows.Forms.TextBox tbxPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.CheckBox ckxOverwrite;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.ListBox lbxFiles;
        private System.Windows.Forms.ListBox lbxProcess;
        private System.Windows.Forms.Label lblProcess;
        private System.Windows.Forms.TextBox tbxIP;
        private System.Windows.Forms.TextBox tbxPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbxUserName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.GroupBox gbxUpload;
        private System.Windows.Forms.ProgressBar pgbFile;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.ProgressBar pgbAll;
        private System.Windows.Forms.Label lblAll;
        private System.Windows.Forms.Button btnDeviceInfo;
        private System.Windows.Forms.Button btnTest;
    }
}
