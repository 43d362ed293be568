namespace TagPrintX_WSS
{
    partial class FormTagPrintX_WSS
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIp = new System.Windows.Forms.Label();
            this.txtIp = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblFormFile = new System.Windows.Forms.Label();
            this.txtFormFile = new System.Windows.Forms.TextBox();
            this.lblLabelType = new System.Windows.Forms.Label();
            this.txtLabelType = new System.Windows.Forms.TextBox();
            this.lblTagData = new System.Windows.Forms.Label();
            this.txtTagData = new System.Windows.Forms.TextBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblCommand = new System.Windows.Forms.Label();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnSendForm = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(12, 15);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(57, 12);
            this.lblIp.TabIndex = 0;
            this.lblIp.Text = "프린터 IP";
            // 
            // txtIp
            // 
            this.txtIp.Location = new System.Drawing.Point(90, 12);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(150, 21);
            this.txtIp.TabIndex = 1;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(250, 15);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 12);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "포트";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(290, 12);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(60, 21);
            this.txtPort.TabIndex = 3;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(360, 10);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 23);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "연결";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblFormFile
            // 
            this.lblFormFile.AutoSize = true;
            this.lblFormFile.Location = new System.Drawing.Point(12, 45);
            this.lblFormFile.Name = "lblFormFile";
            this.lblFormFile.Size = new System.Drawing.Size(45, 12);
            this.lblFormFile.TabIndex = 5;
            this.lblFormFile.Text = "폼 파일";
            // 
            // txtFormFile
            // 
            this.txtFormFile.Location = new System.Drawing.Point(90, 42);
            this.txtFormFile.Name = "txtFormFile";
            this.txtFormFile.Size = new System.Drawing.Size(370, 21);
            this.txtFormFile.TabIndex = 6;
            // 
            // lblLabelType
            // 
            this.lblLabelType.AutoSize = true;
            this.lblLabelType.Location = new System.Drawing.Point(12, 75);
            this.lblLabelType.Name = "lblLabelType";
            this.lblLabelType.Size = new System.Drawing.Size(57, 12);
            this.lblLabelType.TabIndex = 7;
            this.lblLabelType.Text = "라벨 종류";
            // 
            // txtLabelType
            // 
            this.txtLabelType.Location = new System.Drawing.Point(90, 72);
            this.txtLabelType.Name = "txtLabelType";
            this.txtLabelType.Size = new System.Drawing.Size(60, 21);
            this.txtLabelType.TabIndex = 8;
            // 
            // lblTagData
            // 
            this.lblTagData.AutoSize = true;
            this.lblTagData.Location = new System.Drawing.Point(160, 75);
            this.lblTagData.Name = "lblTagData";
            this.lblTagData.Size = new System.Drawing.Size(69, 12);
            this.lblTagData.TabIndex = 9;
            this.lblTagData.Text = "태그 데이터";
            // 
            // txtTagData
            // 
            this.txtTagData.Location = new System.Drawing.Point(240, 72);
            this.txtTagData.Name = "txtTagData";
            this.txtTagData.Size = new System.Drawing.Size(110, 21);
            this.txtTagData.TabIndex = 10;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(360, 70);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 23);
            this.btnPrint.TabIndex = 11;
            this.btnPrint.Text = "출력";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.Location = new System.Drawing.Point(12, 105);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Size = new System.Drawing.Size(29, 12);
            this.lblCommand.TabIndex = 12;
            this.lblCommand.Text = "명령";
            // 
            // txtCommand
            // 
            this.txtCommand.Location = new System.Drawing.Point(90, 102);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new System.Drawing.Size(150, 21);
            this.txtCommand.TabIndex = 13;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(250, 100);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 23);
            this.btnSend.TabIndex = 14;
            this.btnSend.Text = "명령 전송";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnSendForm
            // 
            this.btnSendForm.Location = new System.Drawing.Point(360, 100);
            this.btnSendForm.Name = "btnSendForm";
            this.btnSendForm.Size = new System.Drawing.Size(100, 23);
            this.btnSendForm.TabIndex = 15;
            this.btnSendForm.Text = "폼 전송";
            this.btnSendForm.UseVisualStyleBackColor = true;
            this.btnSendForm.Click += new System.EventHandler(this.btnSendForm_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(12, 135);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtResult.Size = new System.Drawing.Size(448, 200);
            this.txtResult.TabIndex = 16;
            // 
            // FormTagPrintX_WSS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 347);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.btnSendForm);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtCommand);
            this.Controls.Add(this.lblCommand);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.txtTagData);
            this.Controls.Add(this.lblTagData);
            this.Controls.Add(this.txtLabelType);
            this.Controls.Add(this.lblLabelType);
            this.Controls.Add(this.txtFormFile);
            this.Controls.Add(this.lblFormFile);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtIp);
            this.Controls.Add(this.lblIp);
            this.Name = "FormTagPrintX_WSS";
            this.Text = "TagPrintX_WSS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTagPrintX_WSS_FormClosing);
            this.Load += new System.EventHandler(this.FormTagPrintX_WSS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIp;
        private System.Windows.Forms.TextBox txtIp;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblFormFile;
        private System.Windows.Forms.TextBox txtFormFile;
        private System.Windows.Forms.Label lblLabelType;
        private System.Windows.Forms.TextBox txtLabelType;
        private System.Windows.Forms.Label lblTagData;
        private System.Windows.Forms.TextBox txtTagData;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblCommand;
        private System.Windows.Forms.TextBox txtCommand;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnSendForm;
        private System.Windows.Forms.TextBox txtResult;
    }
}
