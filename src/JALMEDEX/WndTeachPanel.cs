/*
 * Panel window that runs an optional one-shot callback when its close button is pressed, then
 * hides.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public sealed class WndTeachPanel : Window<WndTeachPanel>
    {
        public override string PrefabName
        {
            get
            {
                return "UI/TeachPanel";
            }
        }
        //===============================================================================================
        public System.Action m_callback;
        //===============================================================================================
        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {                
                case "Button_Close":
                    {
                        if (m_callback != null)
                        {
                            m_callback();
                            // Cleared after running, so a later close runs nothing unless
                            // setCallBack is called again; the callback runs before Hide.
                            m_callback = null;
                        }
                        Hide();
                    }
                    break;                
            }
        }
        //==============================================================================================
        public void setCallBack(System.Action  callback)
        {
            // Replaces any callback that has not yet run; passing null makes closing run nothing.
            m_callback = callback;
        }
    }
}
