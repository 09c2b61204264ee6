/*
 * Holds the UI camera and creates a GameObject named UICamera on first read; a destroyed camera
 * equals null, so the next read makes a new one.
 */
using UnityEngine;

namespace JALMEDEX
{
    /* UI管理，持有渲染UI的相机 */
    public sealed class UIManager : Singleton<UIManager>
    {
        private Camera mUICamera;

        /* 首次使用时创建UICamera */
        public Camera UICamera
        {
            get
            {
                if (mUICamera == null)
                    mUICamera = new GameObject("UICamera").AddComponent<Camera>();
                return mUICamera;
            }
        }
    }
}
