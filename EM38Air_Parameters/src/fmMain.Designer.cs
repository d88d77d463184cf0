namespace EM38Air_Parameters
{
    partial class fmMain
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
            this.lblIP = new System.Windows.Forms.Label();
            this.tbxIP = new System.Windows.Forms.TextBox();
            this.tbxGateway = new System.Windows.Forms.TextBox();
            this.lblGateway = new System.Windows.Forms.Label();
            this.tbxDNS = new System.Windows.Forms.TextBox();
            this.lblDNS = new System.Windows.Forms.Label();
            this.tbxNetMask = new System.Windows.Forms.TextBox();
            this.lblNetMask = new System.Windows.Forms.Label();
            this.tbxWebPassword = new System.Windows.Forms.TextBox();
            this.lblWebPassword = new System.Windows.Forms.Label();
            this.tbxWebUserName = new System.Windows.Forms.TextBox();
            this.lblWebUserName = new System.Windows.Forms.Label();
            this.tbxUpdatePassword = new System.Windows.Forms.TextBox();
            this.lblUpdatePassword = new System.Windows.Forms.Label();
            this.tbxUpdateUserName = new System.Windows.Forms.TextBox();
            this.lblUpdateUserName = new System.Windows.Forms.Label();
            this.tbxWiFiPassword = new System.Windows.Forms.TextBox();
            this.lblWiFiPassword = new System.Windows.Forms.Label();
            this.tbxWiFiSSID = new System.Windows.Forms.TextBox();
            this.lblWiFiSSID = new System.Windows.Forms.Label();
            this.tbxNTPServer = new System.Windows.Forms.TextBox();
            this.lblNTPServer = new System.Windows.Forms.Label();
            this.tbxTCPTransferPort = new System.Windows.Forms.TextBox();
            this.lblTCPTransferPort = new System.Windows.Forms.Label();
            this.tbxTCPCommandPort = new System.Windows.Forms.TextBox();
            this.lblTCPCommandPort = new System.Windows.Forms.Label();
            this.tbxDaylightSaving = new System.Windows.Forms.TextBox();
            this.lblDaylightSaving = new System.Windows.Forms.Label();
            this.tbxGMTOffset = new System.Windows.Forms.TextBox();
            this.lblGMTOffset = new System.Windows.Forms.Label();
            this.tbxAPNetMask = new System.Windows.Forms.TextBox();
            this.lblAPNetMask = new System.Windows.Forms.Label();
            this.tbxAPGateway = new System.Windows.Forms.TextBox();
            this.lblAPGateway = new System.Windows.Forms.Label();
            this.tbxAPIP = new System.Windows.Forms.TextBox();
            this.lblAPIP = new System.Windows.Forms.Label();
            this.tbxAPPassword = new System.Windows.Forms.TextBox();
            this.lblAPPassword = new System.Windows.Forms.Label();
            this.tbxAPSSID = new System.Windows.Forms.TextBox();
            this.lblAPSSID = new System.Windows.Forms.Label();
            this.btnSaveToSD = new System.Windows.Forms.Button();
            this.lblTargetDisk = new System.Windows.Forms.Label();
            this.cbxTargetDisk = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnRenew = new System.Windows.Forms.Button();
            this.btnSaveToHDD = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(19, 57);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(150, 19);
            this.lblIP.TabIndex = 0;
            this.lblIP.Text = "IP";
            this.lblIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxIP
            // 
            this.tbxIP.Location = new System.Drawing.Point(175, 54);
            this.tbxIP.Name = "tbxIP";
            this.tbxIP.Size = new System.Drawing.Size(125, 27);
            this.tbxIP.TabIndex = 1;
            // 
            // tbxGateway
            // 
            this.tbxGateway.Location = new System.Drawing.Point(175, 120);
            this.tbxGateway.Name = "tbxGateway";
            this.tbxGateway.Size = new System.Drawing.Size(125, 27);
            this.tbxGateway.TabIndex = 3;
            // 
            // lblGateway
            // 
            this.lblGateway.Location = new System.Drawing.Point(19, 123);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(150, 19);
            this.lblGateway.TabIndex = 2;
            this.lblGateway.Text = "Gateway";
            this.lblGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDNS
            // 
            this.tbxDNS.Location = new System.Drawing.Point(175, 153);
            this.tbxDNS.Name = "tbxDNS";
            this.tbxDNS.Size = new System.Drawing.Size(125, 27);
            this.tbxDNS.TabIndex = 7;
            // 
            // lblDNS
            // 
            this.lblDNS.Location = new System.Drawing.Point(19, 156);
            this.lblDNS.Name = "lblDNS";
            this.lblDNS.Size = new System.Drawing.Size(150, 19);
            this.lblDNS.TabIndex = 6;
            this.lblDNS.Text = "DNS";
            this.lblDNS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxNetMask
            // 
            this.tbxNetMask.Location = new System.Drawing.Point(175, 87);
            this.tbxNetMask.Name = "tbxNetMask";
            this.tbxNetMask.Size = new System.Drawing.Size(125, 27);
            this.tbxNetMask.TabIndex = 5;
            // 
            // lblNetMask
            // 
            this.lblNetMask.Location = new System.Drawing.Point(19, 90);
            this.lblNetMask.Name = "lblNetMask";
            this.lblNetMask.Size = new System.Drawing.Size(150, 19);
            this.lblNetMask.TabIndex = 4;
            this.lblNetMask.Text = "Net Mask";
            this.lblNetMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxWebPassword
            // 
            this.tbxWebPassword.Location = new System.Drawing.Point(175, 219);
            this.tbxWebPassword.Name = "tbxWebPassword";
            this.tbxWebPassword.PasswordChar = '*';
            this.tbxWebPassword.Size = new System.Drawing.Size(125, 27);
            this.tbxWebPassword.TabIndex = 11;
            // 
            // lblWebPassword
            // 
            this.lblWebPassword.Location = new System.Drawing.Point(19, 222);
            this.lblWebPassword.Name = "lblWebPassword";
            this.lblWebPassword.Size = new System.Drawing.Size(150, 19);
            this.lblWebPassword.TabIndex = 10;
            this.lblWebPassword.Text = "Web Password";
            this.lblWebPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxWebUserName
            // 
            this.tbxWebUserName.Location = new System.Drawing.Point(175, 186);
            this.tbxWebUserName.Name = "tbxWebUserName";
            this.tbxWebUserName.Size = new System.Drawing.Size(125, 27);
            this.tbxWebUserName.TabIndex = 9;
            // 
            // lblWebUserName
            // 
            this.lblWebUserName.Location = new System.Drawing.Point(19, 189);
            this.lblWebUserName.Name = "lblWebUserName";
            this.lblWebUserName.Size = new System.Drawing.Size(150, 19);
            this.lblWebUserName.TabIndex = 8;
            this.lblWebUserName.Text = "Web User Name";
            this.lblWebUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxUpdatePassword
            // 
            this.tbxUpdatePassword.Location = new System.Drawing.Point(175, 285);
            this.tbxUpdatePassword.Name = "tbxUpdatePassword";
            this.tbxUpdatePassword.PasswordChar = '*';
            this.tbxUpdatePassword.Size = new System.Drawing.Size(125, 27);
            this.tbxUpdatePassword.TabIndex = 15;
            // 
            // lblUpdatePassword
            // 
            this.lblUpdatePassword.Location = new System.Drawing.Point(19, 288);
            this.lblUpdatePassword.Name = "lblUpdatePassword";
            this.lblUpdatePassword.Size = new System.Drawing.Size(150, 19);
            this.lblUpdatePassword.TabIndex = 14;
            this.lblUpdatePassword.Text = "Update Password";
            this.lblUpdatePassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxUpdateUserName
            // 
            this.tbxUpdateUserName.Location = new System.Drawing.Point(175, 252);
            this.tbxUpdateUserName.Name = "tbxUpdateUserName";
            this.tbxUpdateUserName.Size = new System.Drawing.Size(125, 27);
            this.tbxUpdateUserName.TabIndex = 13;
            // 
            // lblUpdateUserName
            // 
            this.lblUpdateUserName.Location = new System.Drawing.Point(19, 255);
            this.lblUpdateUserName.Name = "lblUpdateUserName";
            this.lblUpdateUserName.Size = new System.Drawing.Size(150, 19);
            this.lblUpdateUserName.TabIndex = 12;
            this.lblUpdateUserName.Text = "Update User Name";
            this.lblUpdateUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxWiFiPassword
            // 
            this.tbxWiFiPassword.Location = new System.Drawing.Point(175, 351);
            this.tbxWiFiPassword.Name = "tbxWiFiPassword";
            this.tbxWiFiPassword.PasswordChar = '*';
            this.tbxWiFiPassword.Size = new System.Drawing.Size(125, 27);
            this.tbxWiFiPassword.TabIndex = 19;
            // 
            // lblWiFiPassword
            // 
            this.lblWiFiPassword.Location = new System.Drawing.Point(19, 354);
            this.lblWiFiPassword.Name = "lblWiFiPassword";
            this.lblWiFiPassword.Size = new System.Drawing.Size(150, 19);
            this.lblWiFiPassword.TabIndex = 18;
            this.lblWiFiPassword.Text = "WiFi Password";
            this.lblWiFiPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxWiFiSSID
            // 
            this.tbxWiFiSSID.Location = new System.Drawing.Point(175, 318);
            this.tbxWiFiSSID.Name = "tbxWiFiSSID";
            this.tbxWiFiSSID.Size = new System.Drawing.Size(125, 27);
            this.tbxWiFiSSID.TabIndex = 17;
            // 
            // lblWiFiSSID
            // 
            this.lblWiFiSSID.Location = new System.Drawing.Point(19, 321);
            this.lblWiFiSSID.Name = "lblWiFiSSID";
            this.lblWiFiSSID.Size = new System.Drawing.Size(150, 19);
            this.lblWiFiSSID.TabIndex = 16;
            this.lblWiFiSSID.Text = "WiFi SSID";
            this.lblWiFiSSID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxNTPServer
            // 
            this.tbxNTPServer.Location = new System.Drawing.Point(469, 351);
            this.tbxNTPServer.Name = "tbxNTPServer";
            this.tbxNTPServer.Size = new System.Drawing.Size(125, 27);
            this.tbxNTPServer.TabIndex = 39;
            // 
            // lblNTPServer
            // 
            this.lblNTPServer.Location = new System.Drawing.Point(313, 354);
            this.lblNTPServer.Name = "lblNTPServer";
            this.lblNTPServer.Size = new System.Drawing.Size(150, 19);
            this.lblNTPServer.TabIndex = 38;
            this.lblNTPServer.Text = "NTP Server";
            this.lblNTPServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxTCPTransferPort
            // 
            this.tbxTCPTransferPort.Location = new System.Drawing.Point(469, 318);
            this.tbxTCPTransferPort.Name = "tbxTCPTransferPort";
            this.tbxTCPTransferPort.Size = new System.Drawing.Size(125, 27);
            this.tbxTCPTransferPort.TabIndex = 37;
            // 
            // lblTCPTransferPort
            // 
            this.lblTCPTransferPort.Location = new System.Drawing.Point(313, 321);
            this.lblTCPTransferPort.Name = "lblTCPTransferPort";
            this.lblTCPTransferPort.Size = new System.Drawing.Size(150, 19);
            this.lblTCPTransferPort.TabIndex = 36;
            this.lblTCPTransferPort.Text = "TCP Transfer Port";
            this.lblTCPTransferPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxTCPCommandPort
            // 
            this.tbxTCPCommandPort.Location = new System.Drawing.Point(469, 285);
            this.tbxTCPCommandPort.Name = "tbxTCPCommandPort";
            this.tbxTCPCommandPort.Size = new System.Drawing.Size(125, 27);
            this.tbxTCPCommandPort.TabIndex = 35;
            // 
            // lblTCPCommandPort
            // 
            this.lblTCPCommandPort.Location = new System.Drawing.Point(313, 288);
            this.lblTCPCommandPort.Name = "lblTCPCommandPort";
            this.lblTCPCommandPort.Size = new System.Drawing.Size(150, 19);
            this.lblTCPCommandPort.TabIndex = 34;
            this.lblTCPCommandPort.Text = "TCP Command Port";
            this.lblTCPCommandPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDaylightSaving
            // 
            this.tbxDaylightSaving.Location = new System.Drawing.Point(469, 252);
            this.tbxDaylightSaving.Name = "tbxDaylightSaving";
            this.tbxDaylightSaving.Size = new System.Drawing.Size(125, 27);
            this.tbxDaylightSaving.TabIndex = 33;
            // 
            // lblDaylightSaving
            // 
            this.lblDaylightSaving.Location = new System.Drawing.Point(313, 255);
            this.lblDaylightSaving.Name = "lblDaylightSaving";
            this.lblDaylightSaving.Size = new System.Drawing.Size(150, 19);
            this.lblDaylightSaving.TabIndex = 32;
            this.lblDaylightSaving.Text = "Daylight Saving";
            this.lblDaylightSaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxGMTOffset
            // 
            this.tbxGMTOffset.Location = new System.Drawing.Point(469, 219);
            this.tbxGMTOffset.Name = "tbxGMTOffset";
            this.tbxGMTOffset.Size = new System.Drawing.Size(125, 27);
            this.tbxGMTOffset.TabIndex = 31;
            // 
            // lblGMTOffset
            // 
            this.lblGMTOffset.Location = new System.Drawing.Point(313, 222);
            this.lblGMTOffset.Name = "lblGMTOffset";
            this.lblGMTOffset.Size = new System.Drawing.Size(150, 19);
            this.lblGMTOffset.TabIndex = 30;
            this.lblGMTOffset.Text = "GMT Offset";
            this.lblGMTOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAPNetMask
            // 
            this.tbxAPNetMask.Location = new System.Drawing.Point(469, 153);
            this.tbxAPNetMask.Name = "tbxAPNetMask";
            this.tbxAPNetMask.Size = new System.Drawing.Size(125, 27);
            this.tbxAPNetMask.TabIndex = 29;
            // 
            // lblAPNetMask
            // 
            this.lblAPNetMask.Location = new System.Drawing.Point(313, 156);
            this.lblAPNetMask.Name = "lblAPNetMask";
            this.lblAPNetMask.Size = new System.Drawing.Size(150, 19);
            this.lblAPNetMask.TabIndex = 28;
            this.lblAPNetMask.Text = "AP Net Mask";
            this.lblAPNetMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAPGateway
            // 
            this.tbxAPGateway.Location = new System.Drawing.Point(469, 186);
            this.tbxAPGateway.Name = "tbxAPGateway";
            this.tbxAPGateway.Size = new System.Drawing.Size(125, 27);
            this.tbxAPGateway.TabIndex = 27;
            // 
            // lblAPGateway
            // 
            this.lblAPGateway.Location = new System.Drawing.Point(313, 189);
            this.lblAPGateway.Name = "lblAPGateway";
            this.lblAPGateway.Size = new System.Drawing.Size(150, 19);
            this.lblAPGateway.TabIndex = 26;
            this.lblAPGateway.Text = "AP Gateway";
            this.lblAPGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAPIP
            // 
            this.tbxAPIP.Location = new System.Drawing.Point(469, 120);
            this.tbxAPIP.Name = "tbxAPIP";
            this.tbxAPIP.Size = new System.Drawing.Size(125, 27);
            this.tbxAPIP.TabIndex = 25;
            // 
            // lblAPIP
            // 
            this.lblAPIP.Location = new System.Drawing.Point(313, 123);
            this.lblAPIP.Name = "lblAPIP";
            this.lblAPIP.Size = new System.Drawing.Size(150, 19);
            this.lblAPIP.TabIndex = 24;
            this.lblAPIP.Text = "AP IP";
            this.lblAPIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAPPassword
            // 
            this.tbxAPPassword.Location = new System.Drawing.Point(469, 87);
            this.tbxAPPassword.Name = "tbxAPPassword";
            this.tbxAPPassword.PasswordChar = '*';
            this.tbxAPPassword.Size = new System.Drawing.Size(125, 27);
            this.tbxAPPassword.TabIndex = 23;
            // 
            // lblAPPassword
            // 
            this.lblAPPassword.Location = new System.Drawing.Point(313, 90);
            this.lblAPPassword.Name = "lblAPPassword";
            this.lblAPPassword.Size = new System.Drawing.Size(150, 19);
            this.lblAPPassword.TabIndex = 22;
            this.lblAPPassword.Text = "AP Password";
            this.lblAPPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAPSSID
            // 
            this.tbxAPSSID.Location = new System.Drawing.Point(469, 54);
            this.tbxAPSSID.Name = "tbxAPSSID";
            this.tbxAPSSID.Size = new System.Drawing.Size(125, 27);
            this.tbxAPSSID.TabIndex = 21;
            // 
            // lblAPSSID
            // 
            this.lblAPSSID.Location = new System.Drawing.Point(313, 57);
            this.lblAPSSID.Name = "lblAPSSID";
            this.lblAPSSID.Size = new System.Drawing.Size(150, 19);
            this.lblAPSSID.TabIndex = 20;
            this.lblAPSSID.Text = "AP SSID";
            this.lblAPSSID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSaveToSD
            // 
            this.btnSaveToSD.Location = new System.Drawing.Point(162, 395);
            this.btnSaveToSD.Name = "btnSaveToSD";
            this.btnSaveToSD.Size = new System.Drawing.Size(129, 29);
            this.btnSaveToSD.TabIndex = 40;
            this.btnSaveToSD.Text = "Save To SD";
            this.btnSaveToSD.UseVisualStyleBackColor = true;
            this.btnSaveToSD.Click += new System.EventHandler(this.btnSaveToSD_Click);
            // 
            // lblTargetDisk
            // 
            this.lblTargetDisk.AutoSize = true;
            this.lblTargetDisk.Location = new System.Drawing.Point(19, 13);
            this.lblTargetDisk.Name = "lblTargetDisk";
            this.lblTargetDisk.Size = new System.Drawing.Size(88, 19);
            this.lblTargetDisk.TabIndex = 41;
            this.lblTargetDisk.Text = "Target Disk";
            // 
            // cbxTargetDisk
            // 
            this.cbxTargetDisk.FormattingEnabled = true;
            this.cbxTargetDisk.Location = new System.Drawing.Point(113, 10);
            this.cbxTargetDisk.Name = "cbxTargetDisk";
            this.cbxTargetDisk.Size = new System.Drawing.Size(350, 27);
            this.cbxTargetDisk.TabIndex = 42;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(465, 395);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(129, 29);
            this.btnRead.TabIndex = 43;
            this.btnRead.Text = "Read From SD";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(12, 395);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(129, 29);
            this.btnDefault.TabIndex = 44;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnRenew
            // 
            this.btnRenew.Location = new System.Drawing.Point(469, 10);
            this.btnRenew.Name = "btnRenew";
            this.btnRenew.Size = new System.Drawing.Size(125, 27);
            this.btnRenew.TabIndex = 45;
            this.btnRenew.Text = "Refresh";
            this.btnRenew.UseVisualStyleBackColor = true;
            this.btnRenew.Click += new System.EventHandler(this.btnRenew_Click);
            // 
            // btnSaveToHDD
            // 
            this.btnSaveToHDD.Location = new System.Drawing.Point(314, 395);
            this.btnSaveToHDD.Name = "btnSaveToHDD";
            this.btnSaveToHDD.Size = new System.Drawing.Size(129, 29);
            this.btnSaveToHDD.TabIndex = 46;
            this.btnSaveToHDD.Text = "Save To HDD";
            this.btnSaveToHDD.UseVisualStyleBackColor = true;
            this.btnSaveToHDD.Click += new System.EventHandler(this.btnSaveToHDD_Click);
            // 
            // fmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 436);
            this.Controls.Add(this.btnSaveToHDD);
            this.Controls.Add(this.btnRenew);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.cbxTargetDisk);
            this.Controls.Add(this.lblTargetDisk);
            this.Controls.Add(this.btnSaveToSD);
            this.Controls.Add(this.tbxNTPServer);
            this.Controls.Add(this.lblNTPServer);
            this.Controls.Add(this.tbxTCPTransferPort);
            this.Controls.Add(this.lblTCPTransferPort);
            this.Controls.Add(this.tbxTCPCommandPort);
            this.Controls.Add(this.lblTCPCommandPort);
            this.Controls.Add(this.tbxDaylightSaving);
            this.Controls.Add(this.lblDaylightSaving);
            this.Controls.Add(this.tbxGMTOffset);
            this.Controls.Add(this.lblGMTOffset);
            this.Controls.Add(this.tbxAPNetMask);
            this.Controls.Add(this.lblAPNetMask);
            this.Controls.Add(this.tbxAPGateway);
            this.Controls.Add(this.lblAPGateway);
            this.Controls.Add(this.tbxAPIP);
            this.Controls.Add(this.lblAPIP);
            this.Controls.Add(this.tbxAPPassword);
            this.Controls.Add(this.lblAPPassword);
            this.Controls.Add(this.tbxAPSSID);
            this.Controls.Add(this.lblAPSSID);
            this.Controls.Add(this.tbxWiFiPassword);
            this.Controls.Add(this.lblWiFiPassword);
            this.Controls.Add(this.tbxWiFiSSID);
            this.Controls.Add(this.lblWiFiSSID);
            this.Controls.Add(this.tbxUpdatePassword);
            this.Controls.Add(this.lblUpdatePassword);
            this.Controls.Add(this.tbxUpdateUserName);
            this.Controls.Add(this.lblUpdateUserName);
            this.Controls.Add(this.tbxWebPassword);
            this.Controls.Add(this.lblWebPassword);
            this.Controls.Add(this.tbxWebUserName);
            this.Controls.Add(this.lblWebUserName);
            this.Controls.Add(this.tbxDNS);
            this.Controls.Add(this.lblDNS);
            this.Controls.Add(this.tbxNetMask);
            this.Controls.Add(this.lblNetMask);
            this.Controls.Add(this.tbxGateway);
            this.Controls.Add(this.lblGateway);
            this.Controls.Add(this.tbxIP);
            this.Controls.Add(this.lblIP);
            this.Name = "fmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EM-38Air Parameters";
            this.Load += new System.EventHandler(this.fmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox tbxIP;
        private System.Windows.Forms.TextBox tbxGateway;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.TextBox tbxDNS;
        private System.Windows.Forms.Label lblDNS;
        private System.Windows.Forms.TextBox tbxNetMask;
        private System.Windows.Forms.Label lblNetMask;
        private System.Windows.Forms.TextBox tbxWebPassword;
        private System.Windows.Forms.Label lblWebPassword;
        private System.Windows.Forms.TextBox tbxWebUserName;
        private System.Windows.Forms.Label lblWebUserName;
        private System.Windows.Forms.TextBox tbxUpdatePassword;
        private System.Windows.Forms.Label lblUpdatePassword;
        private System.Windows.Forms.TextBox tbxUpdateUserName;
        private System.Windows.Forms.Label lblUpdateUserName;
        private System.Windows.Forms.TextBox tbxWiFiPassword;
        private System.Windows.Forms.Label lblWiFiPassword;
        private System.Windows.Forms.TextBox tbxWiFiSSID;
        private System.Windows.Forms.Label lblWiFiSSID;
        private System.Windows.Forms.TextBox tbxNTPServer;
        private System.Windows.Forms.Label lblNTPServer;
        private System.Windows.Forms.TextBox tbxTCPTransferPort;
        private System.Windows.Forms.Label lblTCPTransferPort;
        private System.Windows.Forms.TextBox tbxTCPCommandPort;
        private System.Windows.Forms.Label lblTCPCommandPort;
        private System.Windows.Forms.TextBox tbxDaylightSaving;
        private System.Windows.Forms.Label lblDaylightSaving;
        private System.Windows.Forms.TextBox tbxGMTOffset;
        private System.Windows.Forms.Label lblGMTOffset;
        private System.Windows.Forms.TextBox tbxAPNetMask;
        private System.Windows.Forms.Label lblAPNetMask;
        private System.Windows.Forms.TextBox tbxAPGateway;
        private System.Windows.Forms.Label lblAPGateway;
        private System.Windows.Forms.TextBox tbxAPIP;
        private System.Windows.Forms.Label lblAPIP;
        private System.Windows.Forms.TextBox tbxAPPassword;
        private System.Windows.Forms.Label lblAPPassword;
        private System.Windows.Forms.TextBox tbxAPSSID;
        private System.Windows.Forms.Label lblAPSSID;
        private System.Windows.Forms.Button btnSaveToSD;
        private System.Windows.Forms.Label lblTargetDisk;
        private System.Windows.Forms.ComboBox cbxTargetDisk;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnRenew;
        private System.Windows.Forms.Button btnSaveToHDD;
    }
}
