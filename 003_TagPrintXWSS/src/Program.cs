/*
 * Starts the application: it logs the start, shows a warning and exits if another process with the
 * same name is running, and otherwise runs the main form and logs the end once that form closes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TagPrintX_WSS
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            LogWriter.LogWrite(LogWriter.LogLevel.INFO, "TagPrintX_WSS의 Main 프로시저가 시작되었습니다.");
            // The result includes this process itself, so more than one entry means another
            // instance is already running.
            Process[] processes = Process.GetProcessesByName("TagPrintX_WSS");
            if (processes.Length > 1)
            {
                LogWriter.LogWrite(LogWriter.LogLevel.INFO, "이미 프로세스가 실행중입니다. 중복실행 방지를 위해 종료합니다.");
                MessageBox.Show("프로그램이 이미 실행중입니다. 중복실행을 방지하기 위해 프로그램을 종료합니다.", "중복실행", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormTagPrintX_WSS());
            // Reached only after Application.Run returns, when the main form has closed.
            LogWriter.LogWrite(LogWriter.LogLevel.INFO, "TagPrintX_WSS의 Main 프로시저가 종료되었습니다.");
        }
    }
}
