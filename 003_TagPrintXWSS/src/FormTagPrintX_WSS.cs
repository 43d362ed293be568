/*
 * Drives the tag printer library through WrapperTagPrintX. Connect sets IP and port and then opens
 * the link, Print loads the form file, label type and tag data and then prints, and the send
 * buttons push raw text. Every library return code goes through ShowResult into AddResult, which
 * writes each line both to the log file and to the result box.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace TagPrintX_WSS
{
    public partial class FormTagPrintX_WSS : Form
    {
        public FormTagPrintX_WSS()
        {
            InitializeComponent();
        }

        #region 폼 이벤트
        private void FormTagPrintX_WSS_Load(object sender, EventArgs e)
        {
            // 30일 이전의 로그 파일을 정리한다.
            int deletedCount = LogWriter.DeleteLogFiles(-30);
            AddResult(LogWriter.LogLevel.INFO, string.Format("오래된 로그 파일 {0}개를 삭제했습니다.", deletedCount));
        }

        private void FormTagPrintX_WSS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether or not a connection was opened, and the close code is
            // still logged.
            ShowResult("포트 닫기", WrapperTagPrintX.ClosePort());
        }
        #endregion

        #region 프린터 연결
        private void btnConnect_Click(object sender, EventArgs e)
        {
            IPAddress ipAddress;
            int port;
            // Both fields must parse, so an empty IP or a non-numeric port stops here before any
            // library setting changes.
            if (!IPAddress.TryParse(txtIp.Text, out ipAddress) || !int.TryParse(txtPort.Text, out port))
            {
                AddResult(LogWriter.LogLevel.WARN, "프린터 IP 또는 포트가 올바르지 않습니다.");
                return;
            }

            PrinterConnectionInfo printerConnectionInfo = new PrinterConnectionInfo(PrinterConnectionType.TCP, ipAddress, port);
            // IP and port are set before SetUp opens the link with them. IsOpened returning 1 is
            // shown as connected, and any other value as not connected.
            ShowResult("IP 설정", WrapperTagPrintX.setPrintIP(printerConnectionInfo.IpAddress.ToString()));
            ShowResult("포트 설정", WrapperTagPrintX.setPrintPort(printerConnectionInfo.Port.ToString()));
            ShowResult("프린터 연결", WrapperTagPrintX.SetUp());
            AddResult(LogWriter.LogLevel.INFO, WrapperTagPrintX.IsOpened() == 1 ? "프린터 연결 상태 : 연결됨" : "프린터 연결 상태 : 연결 안 됨");
        }
        #endregion

        #region 태그 출력
        private void btnPrint_Click(object sender, EventArgs e)
        {
            int labelType;
            // A failed parse leaves labelType at 0, and that value is passed on as it is.
            int.TryParse(txtLabelType.Text, out labelType);
            StringBuilder printResult = new StringBuilder(1024);

            // The full path is split, so C:\forms\a.prn gives the folder C:\forms and the name
            // a.prn.
            ShowResult("폼 파일 폴더 설정", WrapperTagPrintX.SetFormFileFolder(Path.GetDirectoryName(txtFormFile.Text)));
            ShowResult("폼 파일 이름 설정", WrapperTagPrintX.setFileName(Path.GetFileName(txtFormFile.Text)));
            ShowResult("라벨 종류 설정", WrapperTagPrintX.SetLabelType(labelType));
            ShowResult("태그 데이터 설정", WrapperTagPrintX.setTagDts(txtTagData.Text));
            ShowResult("태그 출력", WrapperTagPrintX.TagPrint(printResult));
            AddResult(LogWriter.LogLevel.INFO, "출력 결과 : " + printResult);
            // ShowResult never stops this sequence, so the form is cleared even when an earlier
            // step failed.
            ShowResult("폼 초기화", WrapperTagPrintX.ClearForm());
        }
        #endregion

        #region 명령 전송
        private void btnSend_Click(object sender, EventArgs e)
        {
            StringBuilder response = new StringBuilder(1024);
            // A nonzero send code returns before reading, so no reply is waited for after a failed
            // send.
            if (ShowResult("명령 전송", WrapperTagPrintX.SendStr(txtCommand.Text)) != 0)
                return;

            if (ShowResult("응답 수신", WrapperTagPrintX.ReadResponse(response)) == 0)
                AddResult(LogWriter.LogLevel.INFO, "프린터 응답 : " + response);
        }

        private void btnSendForm_Click(object sender, EventArgs e)
        {
            // This sends the command box text, not the form file path.
            ShowResult("폼 전송", WrapperTagPrintX.SendForm(txtCommand.Text));
        }
        #endregion

        #region 결과 표시
        /// <summary>
        /// 프린터 라이브러리의 반환값을 결과창에 표시하고 로그에 기록한다.
        /// </summary>
        private int ShowResult(string job, int result)
        {
            // Code 0 logs as INFO and anything else as ERROR. The code is returned so that callers
            // can branch on it.
            AddResult(result == 0 ? LogWriter.LogLevel.INFO : LogWriter.LogLevel.ERROR,
                string.Format("{0} : {1} ({2})", job, WrapperTagPrintX.GetResultTypeDescription(result), result));
            return result;
        }

        private void AddResult(LogWriter.LogLevel level, string message)
        {
            LogWriter.LogWrite(level, message);
            txtResult.AppendText(message + Environment.NewLine);
        }
        #endregion
    }
}
