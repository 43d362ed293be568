/*
 * Appends timestamped, level-tagged lines to one log file per day under BaseLogFolder, and deletes
 * daily files by the date in their names. LogWrite filters by the shared logLevel threshold,
 * builds the path Log_yyyyMMdd.log from the current date and appends one line. DeleteLogFiles
 * parses that same name pattern back into a number to compare dates. Both methods take the same
 * lock object, so a cleanup pass and a write never run over the files at the same time, and
 * exceptions from file access are rethrown to the caller.
 */
using System;
using System.Text;
using System.IO;
using Newtonsoft.Json;

namespace TagPrintX_WSS
{
    internal static class LogWriter
    {
        /// <summary>
        /// Comparisons rely on the numeric order DEBUG 0, INFO 1, WARN 2, ERROR 3; with logLevel
        /// set to WARN, an INFO call (1 &lt; 2) returns 0 without writing.
        /// </summary>
        internal enum LogLevel : ushort
        {
            DEBUG = 0,
            INFO,
            WARN,
            ERROR,
        }
        /// <summary>
        /// Read on every call by both methods, so changing it redirects writing and cleanup alike.
        /// </summary>
        internal static string BaseLogFolder = "C:\\Privirex\\TagPrintX_WSS\\Log";
        internal static LogLevel logLevel = LogLevel.DEBUG;
        static object lockObject = new object();
        #region 로그 기록
        /// <summary>
        /// 지정한 폴더에 로그 파일을 생성한 후 로그 메시지를 기록합니다.
        /// 로그 파일의 이름은 Log_YYYYMMDD.log
        /// </summary>
        /// <param name="level">로그 레벨</param>
        /// <param name="message">로그 메시지</param>
        internal static int LogWrite(LogLevel level, string message)
        {
            // 현재 로그 레벨이 기준레벨보다 낮으면 로그를 기록하지 않는다.
            if (level < logLevel)
                return 0;

            int retVal = -1;

            // The date is taken once per call, so a line written just after midnight goes into the
            // new day's file.
            string LOG_FILE_NAME = BaseLogFolder + "\\Log_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
            string LOG_MESSAGE = "";
            DirectoryInfo logFolder = new DirectoryInfo(BaseLogFolder);
            try
            {
                if (!logFolder.Exists)
                {
                    // BaseLogFolder 가 없으면 생성한다.
                    Directory.CreateDirectory(BaseLogFolder);
                }

                // Opening, writing and closing all happen inside the lock, so concurrent callers
                // append whole lines one after another.
                lock (lockObject)
                {
                    // Append mode (true) keeps the earlier lines of the same day instead of
                    // overwriting them.
                    StreamWriter logFileWriter = new StreamWriter(LOG_FILE_NAME, true, System.Text.Encoding.Default);
                    // The branches differ only in the level tag; a value outside the four members
                    // leaves LOG_MESSAGE empty and writes a blank line.
                    if (level == LogLevel.DEBUG)
                    {
                        LOG_MESSAGE = string.Format("[ {0} ] [ DEBUG ] {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), message);
                    }
                    else if (level == LogLevel.INFO)
                    {
                        LOG_MESSAGE = string.Format("[ {0} ] [ INFO ] {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), message);
                    }
                    else if (level == LogLevel.WARN)
                    {
                        LOG_MESSAGE = string.Format("[ {0} ] [ WARN ] {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), message);
                    }
                    else if (level == LogLevel.ERROR)
                    {
                        LOG_MESSAGE = string.Format("[ {0} ] [ ERROR ] {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), message);
                    }
                    logFileWriter.WriteLine(LOG_MESSAGE);
                    logFileWriter.Close();
                    retVal = 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return retVal;
        }
        #endregion
        #region 로그 정리
        /// <summary>
        /// 지정한 Folder에서 days 일 이전의 log 파일들을 삭제한다.
        /// 로그 파일의 이름은 Log_YYYYMMDD.log
        /// </summary>
        /// <param name="days"></param>
        internal static int DeleteLogFiles(int days)
        {
            int deletedCount = 0;
            DirectoryInfo logFolder = new DirectoryInfo(BaseLogFolder);

            // Today shifted by days, as a yyyyMMdd number; days = -30 puts the cutoff 30 days
            // back, and every file dated on or before it is deleted.
            string criteriaStr = DateTime.Now.AddDays(days).ToString("yyyyMMdd");
            lock (lockObject)
            {
                if (logFolder.Exists)
                {
                    try
                    {
                        foreach (var logFile in logFolder.GetFiles())
                        {
                            // Only files with a .log extension, in any letter case, are
                            // considered.
                            if (logFile.Extension.ToLower().CompareTo(".log") != 0)
                                continue;
                            // Drops the four-character extension, then the four-character Log_
                            // prefix, leaving just the eight date digits.
                            string fileDate = logFile.Name.Substring(0, logFile.Name.Length - 4).Substring(4);
                            // An integer comparison works because yyyyMMdd numbers grow with the
                            // date; a .log name whose middle part is not a number makes
                            // Convert.ToInt32 throw, which ends the loop, and files deleted before
                            // that stay deleted.
                            if (Convert.ToInt32(fileDate) <= Convert.ToInt32(criteriaStr))
                            {
                                logFile.Delete();
                                deletedCount++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }

            return deletedCount;
        }
        #endregion
    }
}
