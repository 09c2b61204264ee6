/*
 * Dispose only forwards to the OnDispose hook, which subclasses override.
 */
namespace JALMEDEX
{
    /* 可释放对象基类，Dispose时调用OnDispose */
    public abstract class XObject
    {
        public void Dispose()
        {
            OnDispose();
        }

        protected virtual void OnDispose()
        {
        }
    }
}
