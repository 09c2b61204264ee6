/*
 * Reads save data straight from PlayerPrefs on every access: the diamond count, the current task
 * index, and one state per task under TaskState0, TaskState1 and so on. A key never saved reads as
 * 0.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALMEDEX
{
    /* 玩家存档数据，每次读取都从PlayerPrefs获取 */
    public sealed class PlayerDataManager : Singleton<PlayerDataManager>
    {
        public int att_player_cur_diamond
        {
            get
            {
                return PlayerPrefs.GetInt("Diamond");
            }
        }

        public int att_curtask_index
        {
            get
            {
                return PlayerPrefs.GetInt("CurTaskIndex");
            }
        }

        /* 查找第一个已完成的任务 */
        public bool haveFinishTask(out int blockIndex)
        {
            List<PlayerTaskNumerical> taskList = Singleton<NumericalManager>.Instance.GetTaskList();
            for (int i = 0; i < taskList.Count; ++i)
            {
                // Keys follow the task table's positions and the first match wins; with tasks 2
                // and 4 finished, blockIndex is 2.
                if (PlayerPrefs.GetInt("TaskState" + i) == (int)EnumTaskState.e_Task_Finished)
                {
                    blockIndex = i;
                    return true;
                }
            }
            blockIndex = 0;
            return false;
        }
    }
}
