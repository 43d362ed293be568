/*
 * Kills each running TagPrintX_WSS process and reports it on the console, or reports that none is
 * running, then waits two seconds before exiting.
 */
using System;
using System.Diagnostics;

namespace CheckTagPrintXWSS
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("가온시스템 프로세스 종료 유틸리티 ver 1.0");
            // Matches by process name without the .exe extension; an empty array means nothing is
            // running.
            Process[] findCurrentRunProgramExe = Process.GetProcessesByName("TagPrintX_WSS");
            if (findCurrentRunProgramExe.Length > 0)
            {
                Console.WriteLine("실행중인 TagPrintX_WSS 프로세스를 종료합니다.");
                foreach(Process proc in findCurrentRunProgramExe)
                {
                    proc.Kill();
                    Console.WriteLine("종료중인 프로세스 : {0} => 종료완료", proc.ProcessName);
                    // The two-second wait comes after each kill, so three matching processes make
                    // the program run about six seconds.
                    System.Threading.Thread.Sleep(2000);
                }
            }
            else
            {
                Console.WriteLine("실행중인 TagPrintX_WSS 프로세스가 없습니다.");
                System.Threading.Thread.Sleep(2000);
            }
        }
    }
}
