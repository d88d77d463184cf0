namespace FileUploader_EM38A
{
    partial class fmDeviceInfomation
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
            this.lbxInformation = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lbxInformation
            // 
            this.lbxInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxInformation.FormattingEnabled = true;
            this.lbxInformation.ItemHeight = 20;
            this.lbxInformation.Name = "lbxInformation";
            this.lbxInformation.TabIndex = 0;
            // 
            // fmDeviceInfomation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.lbxInformation);
            this.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmDeviceInfomation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device\'s Information";
            this.Load += new System.EventHandler(this.fmDeviceInfomation_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lbxInformation;
    }
}
