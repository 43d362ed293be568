/*
 * Declares the entry points of the native TagPrint_DLL.dll and turns result codes into readable
 * text. Each import uses the C calling convention and passes its string arguments as marshaled
 * copies of managed strings. TagPrint and ReadResponse instead fill a StringBuilder that the
 * caller supplies. GetResultTypeDescription stands alone and maps any int, including values that
 * have no ResultType member, to a message.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace TagPrintX_WSS
{
    internal static class WrapperTagPrintX
    {
        /// <summary>
        /// Shared by every DllImport below; the library is loaded through the normal DLL search at
        /// the first call to any of these functions, not at startup.
        /// </summary>
        public const string TAGPRINT_DLL_NAME = "TagPrint_DLL.dll";

        /// <summary>
        /// Backed by short while the imports return int, so the switch below casts each member to
        /// int before comparing. The values are not contiguous, for example nothing lies between 11
        /// and 20.
        /// </summary>
        public enum ResultType : short
        {
            ERR_Success = 0, ERR_PaperOut = 1, ERR_PaperJam = 2, ERR_RibbonOut = 3, ERR_HeadOpen = 4,
            ERR_RewinderFull = 5, ERR_MemoryFull = 6, ERR_FileNotFound = 7, ERR_FilenameDuplicate = 8,
            ERR_SyntaxError = 9, ERR_CutterJam = 10, ERR_CFCardError = 11,
            ERR_Paused = 20, ERR_SETMode = 21, ERR_KBDMode = 22,
            ERR_Printing = 50, ERR_DataProcess = 60, ERR_Timeout = 101, ERR_PortClosed = 102,
            ERR_FormFileNotFound = 103, ERR_CanceledByUser = 104, ERR_Etc = 105, ERR_OKAfterErr = 106,
            ERR_RfidEncoding = 107,
            ERR_UnRecorgnizeFW = 201
        } ;

        /// <summary>
        /// Cdecl makes the caller clean the stack after each call. String parameters without a
        /// CharSet setting are marshaled as null-terminated ANSI text, one byte per character.
        /// </summary>
        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int setPrintIP(string strIP);

        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int setPrintPort(string strPrintPort);

        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int setFileName(string strFileName);

        /// <summary>
        /// SendForm and setTagDts each hand over one whole string with no separate length, so the
        /// native side sees only the terminated ANSI copy.
        /// </summary>
        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SendForm(string strFormData);

        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int setTagDts(string strTagData);

        /// <summary>
        /// The StringBuilder goes out as an ANSI buffer sized by its current capacity, which the
        /// native side writes into. The caller must size it before the call, and the text is copied
        /// back into the builder on return.
        /// </summary>
        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int TagPrint([MarshalAs(UnmanagedType.LPStr)]StringBuilder strResult);

        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SendStr(string strSend);

        /// <summary>
        /// Same buffer pattern as TagPrint, used to read a reply into sResponse.
        /// </summary>
        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ReadResponse([MarshalAs(UnmanagedType.LPStr)]StringBuilder sResponse);

        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetUp();

        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ClearForm();

        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int IsOpened();

        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ClosePort();

        /// <summary>
        /// The label type is passed as a plain int by value, with no enum here to limit its range.
        /// </summary>
        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetLabelType(int iLabelType);

        [DllImport(TAGPRINT_DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetFormFileFolder(string strPath);


        /// <summary>
        /// Takes a plain int, so raw return values from the imports can be passed without a cast to
        /// ResultType.
        /// </summary>
        public static string GetResultTypeDescription(int errCode)
        {
            string sRet = "";
            // Each case compares errCode against an enum member cast to int, so the text follows
            // the enum values; for example, errCode 9 matches ERR_SyntaxError and returns Syntax
            // error.
            switch ( errCode)
            {
                // Only code 0 is described as OK; every other code returns a description of a
                // condition.
                case (int)ResultType.ERR_Success: 
                    sRet = "OK";
                    break;
                case (int)ResultType.ERR_PaperOut: 
                    sRet = "Paper Out";
                    break;
                case (int)ResultType.ERR_PaperJam: 
                    sRet = "Paper jam or missing gap";
                    break;
                case (int)ResultType.ERR_RibbonOut: 
                    sRet = "Ribbon out";
                    break;
                case (int)ResultType.ERR_HeadOpen: 
                    sRet = "Head is opened";
                    break;
                case (int)ResultType.ERR_RewinderFull: 
                    sRet = "Reqinder full";
                    break;
                case (int)ResultType.ERR_MemoryFull: 
                    sRet = "Memory is full";
                    break;
                case (int)ResultType.ERR_FileNotFound: 
                    sRet = "filenane can not be found";
                    break;
                case (int)ResultType.ERR_FilenameDuplicate: 
                    sRet = "Filename duplicate";
                    break;
                case (int)ResultType.ERR_SyntaxError: 
                    sRet = "Syntax error";
                    break;
                case (int)ResultType.ERR_CutterJam: 
                    sRet = "Cutter JAM";
                    break;
                case (int)ResultType.ERR_CFCardError: 
                    sRet = "CF Card not found";
                    break;
                case (int)ResultType.ERR_Paused: 
                    sRet = "Paused";
                    break;
                case (int)ResultType.ERR_SETMode: 
                    sRet = "In Setting Mode";
                    break;
                case (int)ResultType.ERR_KBDMode: 
                    sRet = "In Keyboard Mode";
                    break;
                case (int)ResultType.ERR_Printing: 
                    sRet = "Printer is printing";
                    break;
                case (int)ResultType.ERR_DataProcess: 
                    sRet = "Data in process";
                    break;
                case (int)ResultType.ERR_Timeout: 
                    sRet = "Timeout";
                    break;
                case (int)ResultType.ERR_PortClosed: 
                    sRet = "Connection Fail";
                    break;
                case (int)ResultType.ERR_FormFileNotFound:
                    sRet = "FormFile not found";
                    break;
                case (int)ResultType.ERR_Etc:
                    sRet = "기타오류";
                    break;
                case (int)ResultType.ERR_OKAfterErr:
                    sRet = "정상출력 후 일시적인 통신장애";
                    break;
                case (int)ResultType.ERR_RfidEncoding:
                    sRet = "RFID Encoding FAIL";
                    break;
                case (int)ResultType.ERR_UnRecorgnizeFW:
                    sRet = "Firmware 버전확인 실패";
                    break;
                    
                // Any value without a case ends here, such as 12, which lies in the gap between
                // ERR_CFCardError (11) and ERR_Paused (20), or a negative number.
                default:
                    sRet = "Unknown";
                    break;
            }

            return sRet;
        }
    }
}
