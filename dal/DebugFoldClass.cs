/*
 * Process-wide static settings and session state shared by the whole program: the XML path, user
 * ids, skin name and colour, online time, several flags and lists, and two HTTP endpoint
 * addresses. The values live for the life of the process and are read and written without locking.
 */
using System;
using System.Collections.Generic;
using DbHeapPer;
using System.Drawing;
namespace dal
{
    public static class DebugFoldClass
    {
        public static string Debugfole
        {
            // Debugfole stores nothing itself. Reads and writes go to FileFold.XmlPath.
            get { return FileFold.XmlPath; }
            set { FileFold.XmlPath = value; }
        }

        private static string _userid;
        public static string Userid
        {
            get { return DebugFoldClass._userid; }
            set { DebugFoldClass._userid = value; }
        }

        private static string _yxuserid;
        public static string Yxuserid
        {
            get { return DebugFoldClass._yxuserid; }
            set { DebugFoldClass._yxuserid = value; }
        }


        private static string _dqskin;
        public static string Dqskin
        {
            get { return DebugFoldClass._dqskin; }
            set { DebugFoldClass._dqskin = value; }
        }

        public static DateTime OnLineTime;

        public static string ZhangLing;

        private static Color _colorskin;
        public static Color Colorskin
        {
            get { return DebugFoldClass._colorskin; }
            set { DebugFoldClass._colorskin = value; }
        }

        
        public static string Pid = "0007";
        public static bool IsAccountYZ = false;  //资金账户  true资金账户处理中  false可用

        public static string btime = "";
        public static string baddress = "";
        /// <summary>本程序是否已经加载完成否就有数据进了，出现重复</summary>
        public static bool LoadComplete = true;

        /// <summary>
        /// A single shared list instance, created once at startup.
        /// </summary>
        public static List<string> GP_List = new List<string>();
        public static string tz_accid = "";
        public static string tz_gpid = "";

        /// <summary>
        /// Despite the underscore, this is a public field, and it starts as false.
        /// </summary>
        public static bool _isTest = false;

      //线上
        public static string HttpPostUrl = "http://203.0.113.10:9875/Home/IsTongBU";
        public static string HttpPostDelDataUrl = "http://203.0.113.10:9875/Home/ClearData";
    }
}
