/*
 * Sends text to Unity's console at message, warning or error level, optionally with a local
 * timestamp in front, and can keep recent lines for an on-screen overlay. Init sets the three
 * switches from saved player preferences, Log applies them, and OnGUI draws the lines that Log has
 * buffered.
 */
using System;
using UnityEngine;
using System.Text;
using System.Collections.Generic;

namespace JALMEDEX
{
    /* 日志打印控制器 */
    public sealed class LogManager : Singleton<LogManager>
    {
        public enum ELogType { ELT_Msg = 0, ELT_Warning, ELT_Error, }
        List<string> mLogUIContent = new List<string>();
        private bool mLogUI;
        private bool mTimeStamp;
        private bool mLogEnable = true;

        /*  
         *  初始化，从PlayerPrefs读取数据后初始化日志控制器级别
         */
        public void Init()
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so on a device with nothing saved,
            // Init turns logging off even though the field starts as true.
            mLogEnable = Convert.ToBoolean(PlayerPrefs.GetInt("logEnable"));
            mLogUI = Convert.ToBoolean(PlayerPrefs.GetInt("logToUI"));
            mTimeStamp = Convert.ToBoolean(PlayerPrefs.GetInt("logTimeStamp"));
        }

        /*  
         *  通用日志打印接口
         *  日志前加上时间戳
         */
        public void Log(string log, ELogType logType = ELogType.ELT_Msg)
        {
            if (!mLogEnable) return;

            /* 检查是否需要添加时间戳 */
            if (mTimeStamp)
            {
                StringBuilder sb = new StringBuilder();
                // The result is local time as "yyyy-MM-dd HH:mm:ss", one space, then the text.
                sb.AppendFormat("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), log);
                log = sb.ToString();
            }

            /* 打印日志 */
            switch (logType)
            {
                case ELogType.ELT_Msg: Debug.Log(log); break;
                case ELogType.ELT_Warning: Debug.LogWarning(log); break;
                case ELogType.ELT_Error: Debug.LogError(log); break;
            }

            if (mLogUI == true)
            {
                // The list is cleared only once it already holds 21 lines, so the overlay shows 1
                // to 21 lines and the 22nd call starts it again with one.
                if (mLogUIContent.Count > 20)
                    mLogUIContent.Clear();
                mLogUIContent.Add(log);
            }
        }

        /*该接口需要放到Main Loop 里面一直刷新，请确认后开启该功能*/
        public void OnGUI()
        {
            for (int i = 0; i < mLogUIContent.Count; ++i)
                GUI.Label(new Rect(0, i * 22 + 100, 300, 20), mLogUIContent[i]);
        }
    }
}
