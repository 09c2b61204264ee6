/*
 * Makes each window type a singleton that builds its UI from a prefab on demand and reaches its
 * widgets by name. mRoot is the live clone: Open builds it only when it is null, wires the buttons
 * and calls OnOpen once per build, then Show activates it and calls OnShow every time. Hide only
 * deactivates the clone, so its listeners and state stay.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    /// <summary>
    /// Window base. Open loads PrefabName and routes every button's click to OnClicked; Close
    /// destroys the window, so the next Open starts anew.
    /// </summary>
    public abstract class Window<T> : Singleton<T> where T : new()
    {
        public abstract string PrefabName { get; }

        //====================================================================
        protected Canvas mCanvas;
        //====================================================================
        GameObject mRoot;
        //====================================================================
        public void Open()
        {
            // Opening an open window only shows it.
            if (mRoot == null)
            {
                mRoot = Object.Instantiate(Singleton<ResourceManager>.Instance.LoadGameObject(PrefabName) as GameObject);
                mCanvas = mRoot.GetComponent<Canvas>();
                // Inactive buttons are included, so buttons that appear later also have a
                // listener.
                foreach (Button button in mRoot.GetComponentsInChildren<Button>(true))
                {
                    GameObject go = button.gameObject;
                    // Each listener captures its own button's object, so OnClicked can tell
                    // buttons apart by go.name.
                    button.onClick.AddListener(() => OnClicked(go));
                }
                OnOpen();
            }
            Show();
        }
        //====================================================================
        public void Show()
        {
            // Needs the mRoot that Open makes; before the first Open or after Close, this throws.
            mRoot.SetActive(true);
            OnShow();
        }
        //====================================================================
        public void Hide()
        {
            mRoot.SetActive(false);
        }
        //====================================================================
        public void Close()
        {
            // OnClose runs before destruction, so overrides can still reach the widgets.
            OnClose();
            Object.Destroy(mRoot);
            mRoot = null;
        }
        //====================================================================
        protected Text GetText(string name)
        {
            return GetChild<Text>(name);
        }
        //====================================================================
        protected GridLayoutGroup GetGrid(string name)
        {
            return GetChild<GridLayoutGroup>(name);
        }
        //====================================================================
        C GetChild<C>(string name) where C : Component
        {
            // Searches the whole clone, inactive parts included, and returns the first C whose
            // object has that name, or null if none does.
            foreach (C component in mRoot.GetComponentsInChildren<C>(true))
            {
                if (component.name == name) return component;
            }
            return null;
        }
        //====================================================================
        protected virtual void OnOpen() { }
        protected virtual void OnClose() { }
        protected virtual void OnShow() { }
        protected virtual void OnClicked(GameObject go) { }
    }
}
