/*
 * Loads the task table once: the first GetTaskList parses the Numerical/Task JSON into
 * PlayerTaskNumerical rows in file order and caches them, and later calls return that same list.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace JALMEDEX
{
    /* 数值配置表管理 */
    public sealed class NumericalManager : Singleton<NumericalManager>
    {
        private List<PlayerTaskNumerical> mTaskList;

        /* 首次调用时从Resources/Numerical/Task读取任务表 */
        public List<PlayerTaskNumerical> GetTaskList()
        {
            // The list is built only once, so a later change to the file is not seen.
            if (mTaskList == null)
            {
                mTaskList = new List<PlayerTaskNumerical>();
                JsonData jd = JsonMapper.ToObject(Resources.Load<TextAsset>("Numerical/Task").text);
                for (int i = 0; i < jd.Count; ++i)
                {
                    PlayerTaskNumerical task = new PlayerTaskNumerical();
                    task.Deserialize(jd[i]);
                    mTaskList.Add(task);
                }
            }
            return mTaskList;
        }
    }
}
