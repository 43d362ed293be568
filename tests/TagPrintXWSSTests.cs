/*
 * Drives the form in-process against a TcpListener that plays the printer on a free loopback port,
 * then checks the result box text. Other tests start the app from a script and search its log, or
 * call LogWriter directly. xUnit builds a new instance for each test, so every test gets its own
 * folder, form and listener, and Dispose closes the form and stops the listener.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TagPrintX_WSS;
using Xunit;

namespace Tests
{
    public class TagPrintXWSSTests : IDisposable
    {
        readonly string folder = ConsoleProgramTests.NewFolder();
        readonly FormTagPrintX_WSS form = new FormTagPrintX_WSS();
        /// <summary>
        /// Port 0 lets the OS pick a free port, which PrinterPort reads back.
        /// </summary>
        readonly TcpListener printer = new TcpListener(IPAddress.Loopback, 0);

        public TagPrintXWSSTests()
        {
            // Points LogWriter at this test's folder, so the log checks see only files made here.
            LogWriter.BaseLogFolder = folder;
            printer.Start();
        }

        public void Dispose()
        {
            form.Close();
            printer.Stop();
        }

        /// <summary>
        /// Lookups by Name work because the designer adds every control directly to the form.
        /// </summary>
        TextBox Box(string name) => (TextBox)form.Controls[name];
        void Click(string name) => ((Button)form.Controls[name]).PerformClick();
        string Results => Box("txtResult").Text;
        int PrinterPort => ((IPEndPoint)printer.LocalEndpoint).Port;

        void Connect(string ip)
        {
            // PerformClick does nothing on a control that cannot be selected, so the form is shown
            // first.
            form.Show();
            Box("txtIp").Text = ip;
            Box("txtPort").Text = PrinterPort.ToString();
            Click("btnConnect");
        }

        static string Receive(NetworkStream stream, int length)
        {
            byte[] buffer = new byte[length];
            // Read may return fewer bytes than asked for, so the loop runs until length bytes
            // arrive. The callers' ReadTimeout turns a silent sender into an exception.
            for (int read = 0; read < length; )
                read += stream.Read(buffer, read, length - read);
            return Encoding.UTF8.GetString(buffer);
        }

        static string[] WaitForLog(string log, int skip, string text)
        {
            // Polls up to 300 times at 100 ms each, about 30 s in all, and looks only at lines
            // after skip.
            for (int i = 0; i < 300; i++, Thread.Sleep(100))
            {
                string[] lines = File.Exists(log) ? File.ReadAllLines(log).Skip(skip).ToArray() : new string[0];
                if (lines.Any(line => line.Contains(text)))
                    return lines;
            }
            throw new TimeoutException(text);
        }

        [Fact]
        public void SecondStartIsRefusedWhileTheFirstKeepsRunning()
        {
            string log = Path.Combine(ConsoleProgramTests.BuildFolder, "C:/Privirex/TagPrintX_WSS/Log/Log_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            // Lines already in today's log are skipped, so only lines from these runs are
            // searched.
            int skip = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            ProcessStartInfo startInfo = new ProcessStartInfo("sh", "start-TagPrintX_WSS.sh") { WorkingDirectory = ConsoleProgramTests.BuildFolder, UseShellExecute = false };
            using (Process first = Process.Start(startInfo))
            {
                // The old-log message comes from Load, so the first copy is up before the second
                // one starts.
                WaitForLog(log, skip, "오래된 로그 파일");
                using (Process second = Process.Start(startInfo))
                {
                    string[] lines = WaitForLog(log, skip, "이미 프로세스가 실행중입니다. 중복실행 방지를 위해 종료합니다.");
                    // The first copy must survive the refused second start, and the first new line
                    // must be the Main start message.
                    Assert.False(first.HasExited);
                    Assert.Contains("TagPrintX_WSS의 Main 프로시저가 시작되었습니다.", lines[0]);
                    second.Kill();
                }
                first.Kill();
            }
        }

        [Fact]
        public void LogWriteFiltersByLevelAndDeleteLogFilesRemovesOnlyOldLogs()
        {
            Func<int, string, string> logFile = (daysBack, extension) => Path.Combine(folder, "Log_" + DateTime.Now.AddDays(-daysBack).ToString("yyyyMMdd") + extension);
            // At WARN, the INFO message is dropped and no file is created. DEBUG is restored
            // afterward so later logging is not filtered.
            LogWriter.logLevel = LogWriter.LogLevel.WARN;
            LogWriter.LogWrite(LogWriter.LogLevel.INFO, "기록되지 않는 메시지");
            Assert.False(File.Exists(logFile(0, ".log")));
            LogWriter.LogWrite(LogWriter.LogLevel.WARN, "경고 메시지");
            LogWriter.logLevel = LogWriter.LogLevel.DEBUG;
            Assert.Matches(@"^\[ \d{4}-\d\d-\d\d \d\d:\d\d:\d\d \] \[ WARN \] 경고 메시지$", File.ReadAllLines(logFile(0, ".log")).Single());

            foreach (string file in new[] { logFile(30, ".log"), logFile(29, ".log"), logFile(40, ".txt") })
                File.WriteAllText(file, "");
            // With -30, the log dated 30 days back is deleted, the one 29 days back stays, and the
            // .txt file stays, so the count is 1.
            Assert.Equal(1, LogWriter.DeleteLogFiles(-30));
            Assert.False(File.Exists(logFile(30, ".log")));
            Assert.True(File.Exists(logFile(29, ".log")) && File.Exists(logFile(40, ".txt")) && File.Exists(logFile(0, ".log")));
        }

        [Fact]
        public void PrintSendsTheFormFileThenTheTagDataAndShowsEachFailure()
        {
            string formFile = Path.Combine(folder, "form.prn");
            File.WriteAllText(formFile, "^XA^FN1^FS^XZ");
            Connect("");
            Assert.Contains("프린터 IP 또는 포트가 올바르지 않습니다.", Results);
            // An empty IP fails to parse, so nothing connects to the listener.
            Assert.False(printer.Pending());

            Connect("127.0.0.1");
            Assert.Contains("프린터 연결 상태 : 연결됨", Results);
            using (TcpClient client = printer.AcceptTcpClient())
            {
                client.GetStream().ReadTimeout = 5000;
                Box("txtFormFile").Text = formFile;
                Box("txtLabelType").Text = "1";
                Box("txtTagData").Text = "TAG-0001";
                Click("btnPrint");
                // The 13-character form file and the 8-character tag data arrive in that order, 21
                // bytes in all.
                Assert.Equal("^XA^FN1^FS^XZTAG-0001", Receive(client.GetStream(), 21));
                Assert.Contains("출력 결과 : OK", Results);

                Box("txtFormFile").Text = Path.Combine(folder, "missing.prn");
                Click("btnPrint");
                Assert.Contains("FormFile not found", Results);
            }
            printer.Stop();
            Connect("127.0.0.1");
            Assert.Contains("Connection Fail", Results);
        }

        [Fact]
        public void SendShowsThePrinterReplyOrATimeoutAndSendFormSendsTheText()
        {
            Connect("127.0.0.1");
            using (TcpClient client = printer.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 5000;
                Box("txtCommand").Text = "~HS";
                // 프린터는 받은 명령을 그대로 응답한다.
                Task.Run(() => stream.Write(Encoding.ASCII.GetBytes(Receive(stream, 3)), 0, 3));
                Click("btnSend");
                Assert.Contains("프린터 응답 : ~HS", Results);

                // No reply task runs now, so this read times out, and its ~HS stays unread in the
                // stream.
                Click("btnSend");
                Assert.Contains("Timeout", Results);
                Click("btnSendForm");
                // The 6 bytes are that unread command followed by the SendForm text.
                Assert.Equal("~HS~HS", Receive(stream, 6));
            }
        }
    }
}
