/*
 * Window that shows the player's current diamond count and handles buy and close buttons. OnOpen
 * moves its canvas onto the UI camera and caches the diamond text; OnShow refreshes the count from
 * PlayerDataManager.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public sealed class WndVIP : Window<WndVIP>
    {

        public override string PrefabName
        {
            get
            {
                return "UI/WndVIP";
            }
        }

        public Text att_text_Diamond
        {
            get
            {
                return m_text_Diamond;
            }
        }
        //========================================================
        Text m_text_Diamond;



        //==============================================================
        protected override void OnOpen()
        {
            if (mCanvas != null)
            {
                // ScreenSpaceCamera renders the canvas through worldCamera, so the two are set
                // together; both steps are skipped when the canvas is null.
                mCanvas.renderMode = RenderMode.ScreenSpaceCamera;
                mCanvas.worldCamera = Singleton<UIManager>.Instance.UICamera;
            }

            m_text_Diamond = GetText( "Text_Diamond");
        }

        protected override void OnShow()
        {
            // Relies on m_text_Diamond having been assigned in OnOpen.
            m_text_Diamond.text = Singleton<PlayerDataManager>.Instance.att_player_cur_diamond.ToString();
        }

        //==============================================================
        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Buy":
                    break;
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
