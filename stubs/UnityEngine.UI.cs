/* Stand-in for Unity's UI components and events: they hold their values, and a Button's
 * onClick runs its listeners when invoked. */
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class GridLayoutGroup : Component
    {
        public Vector2 cellSize;
        public Vector2 spacing;
    }

    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();

        /* A clone's onClick is its own */
        internal override Component Copy(GameObject owner)
        {
            Button copy = base.Copy(owner) as Button;
            copy.onClick = new UnityEvent();
            return copy;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction mCalls;

        public void AddListener(UnityAction call)
        {
            mCalls += call;
        }

        public void Invoke()
        {
            if (mCalls != null) mCalls();
        }
    }
}
