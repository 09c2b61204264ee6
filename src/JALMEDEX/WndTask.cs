/*
 * Window that lists the player's tasks in a grid, scrolls to a chosen row and shows the diamond
 * count. OnOpen builds one ItemTask for each entry of NumericalManager's task list and caches the
 * grid, its RectTransform and the diamond text. OnShow reads those cached fields to refresh each
 * item's text, position the grid and set the count. OnClose destroys the items and empties the
 * list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public sealed class WndTask : Window<WndTask>
    {
        public override string PrefabName
        {
            get
            {
                return "UI/WndTask";
            }
        }

        public Text att_text_Diamond
        {
            get
            {
                return m_text_Diamond;
            }
        }
        public List<ItemTask> att_item_task_list
        {
            get
            {
                return m_item_task_list;
            }
        }

        //====================================================================
        GridLayoutGroup m_task_grid;
        //====================================================================
        RectTransform m_grid_tra;
        //====================================================================
        Text m_text_Diamond;
        //====================================================================
        List<ItemTask> m_item_task_list = new List<ItemTask>();
        //====================================================================
        protected override void OnOpen()
        {
            m_task_grid =  GetGrid("Grid_Content");
            
            List<PlayerTaskNumerical> taskList = Singleton<NumericalManager>.Instance.GetTaskList();
            for (int i = 0; i < taskList.Count; i++)
            {
                // Each item gets the grid's GameObject, the name Task-i and its index i.
                ItemTask item = new ItemTask(this,m_task_grid.gameObject,"Task-"+i,i);
                item.init(taskList[i]);

                m_item_task_list.Add(item);
            }

            m_grid_tra = m_task_grid.GetComponent<RectTransform>();

            m_text_Diamond = GetText("Text_Diamond");
        }
        //====================================================================
        protected override void OnClose()
        {
            for (int i = 0; i < m_item_task_list.Count; i++)
            {
                m_item_task_list[i].Destroy();
            }
            // OnOpen appends to this same list, so without the clear a reopen would also keep the
            // destroyed items.
            m_item_task_list.Clear();
        }
        //====================================================================
        protected override void OnShow()
        {
            for (int i = 0; i < m_item_task_list.Count; i++)
            {
                m_item_task_list[i].setTextDes();
            }

            int blockIndex;
            bool haveFinish = Singleton<PlayerDataManager>.Instance.haveFinishTask(out blockIndex);
            if (haveFinish)
            {
                // One row is cell height plus vertical spacing; with cell 100, spacing 10 and
                // blockIndex 3, y is 330.
                m_grid_tra.anchoredPosition = new Vector2(0,(m_task_grid.cellSize.y + m_task_grid.spacing.y)*blockIndex);
            }
            else
            {
                List<PlayerTaskNumerical> taskList = Singleton<NumericalManager>.Instance.GetTaskList();
                int rowIndex = Singleton<PlayerDataManager>.Instance.att_curtask_index;
                // Clamps to the last row: with 10 tasks an index of 12 becomes 9; with an empty
                // list it becomes -1, giving a negative offset.
                if (rowIndex>taskList.Count-1)
                {
                    rowIndex = taskList.Count - 1;
                }
                m_grid_tra.anchoredPosition = new Vector2(0, (m_task_grid.cellSize.y + m_task_grid.spacing.y) * rowIndex);
            }

            m_text_Diamond.text = Singleton<PlayerDataManager>.Instance.att_player_cur_diamond.ToString();

        }

        //====================================================================
        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Close":
                    {                        
                        Hide();
                        Helper.PlayAudio("Close", 1);
                    }
                    break;
            }
        }
    }
}
