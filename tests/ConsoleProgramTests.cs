/*
 * Runs the built console programs under mono in scratch folders and checks what they print. The
 * certificate installer is checked against the local machine root store, and the process checker
 * against a process carrying the app's name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Tests
{
    public class ConsoleProgramTests
    {
        /// <summary>
        /// This is the folder the test assembly runs from, and the executables and the certificate
        /// file are read from here.
        /// </summary>
        internal static readonly string BuildFolder = AppDomain.CurrentDomain.BaseDirectory;

        internal static string NewFolder()
        {
            // A GUID in N format gives a fresh name on every call, and the folder is not removed
            // afterward.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        static string RunMono(string program, string workingFolder)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("mono", Path.Combine(BuildFolder, program))
            {
                WorkingDirectory = workingFolder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process process = Process.Start(startInfo))
            {
                // Output is read to the end before waiting, so a full pipe cannot hold the child
                // process back from exiting.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        static X509Store OpenRootStore()
        {
            X509Store store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            // ReadWrite is needed for the Remove calls and requires rights to change the machine
            // store.
            store.Open(OpenFlags.ReadWrite);
            return store;
        }

        [Fact]
        public void CertInstallerInstallsOnceThenSkipsAndReportsAMissingFile()
        {
            string certFile = Path.Combine(BuildFolder, "rootca_privirex.crt");
            X509Certificate2 cert = new X509Certificate2(X509Certificate.CreateFromSignedFile(certFile));
            string folder = NewFolder();
            File.Copy(certFile, Path.Combine(folder, "rootca_privirex.crt"));
            try
            {
                // Removing the certificate first makes the first run an install. The second run
                // must then skip it, and a run in an empty folder finds no certificate file and
                // prints an exception.
                OpenRootStore().Remove(cert);
                Assert.Contains("인증서 설치가 완료되었습니다.", RunMono("CertInstaller.exe", folder));
                Assert.True(OpenRootStore().Certificates.Contains(cert));
                Assert.Contains("동일 인증서가 이미 설치되어 있어 인증서 설치를 SKIP합니다.", RunMono("CertInstaller.exe", folder));
                Assert.Contains("Exception :", RunMono("CertInstaller.exe", NewFolder()));
            }
            finally
            {
                // Leaves the store without the certificate whatever the asserts did.
                OpenRootStore().Remove(cert);
            }
        }

        [Fact]
        public void CheckTagPrintXWSSEndsEveryRunningCopyOrSaysNoneRuns()
        {
            string folder = NewFolder();
            string program = Path.Combine(folder, "TagPrintX_WSS");
            // A copy of sleep named TagPrintX_WSS gives the checker a process to find. It would
            // otherwise run for 60 s, so an exit within 5 s shows that the checker ended it.
            File.Copy("/bin/sleep", program);
            using (Process running = Process.Start(new ProcessStartInfo(program, "60") { UseShellExecute = false }))
            {
                string output = RunMono("CheckTagPrintXWSS.exe", folder);
                Assert.True(running.WaitForExit(5000));
                Assert.Contains("종료중인 프로세스 : TagPrintX_WSS => 종료완료", output);
            }
            Assert.Contains("실행중인 TagPrintX_WSS 프로세스가 없습니다.", RunMono("CheckTagPrintXWSS.exe", folder));
        }
    }
}
