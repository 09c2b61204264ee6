/*
 * Wraps one clone of the UI/ItemTask prefab as a row under the given parent and shows a task's
 * description in it. The constructor makes, names and parents the clone, init stores the task and
 * fills the label, and Destroy removes the clone.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    /* 任务列表中的一行 */
    public sealed class ItemTask
    {
        GameObject m_item;
        //====================================================================
        PlayerTaskNumerical m_task;
        //====================================================================
        public ItemTask(WndTask wnd, GameObject parent, string name, int index)
        {
            m_item = Object.Instantiate(Singleton<ResourceManager>.Instance.LoadGameObject("UI/ItemTask") as GameObject);
            m_item.name = name;
            m_item.transform.SetParent(parent.transform);
        }
        //====================================================================
        public void init(PlayerTaskNumerical task)
        {
            m_task = task;
            setTextDes();
        }
        //====================================================================
        public void setTextDes()
        {
            // Inactive children are searched too, and every Text named Text_Des is set; init must
            // have set m_task first, or reading des throws.
            foreach (Text text in m_item.GetComponentsInChildren<Text>(true))
            {
                if (text.name == "Text_Des") text.text = m_task.des;
            }
        }
        //====================================================================
        public void Destroy()
        {
            Object.Destroy(m_item);
        }
    }
}
