/*
 * Lazily creates one shared instance for each type T with new T() on the first read of Instance.
 */
namespace JALMEDEX
{
    /* 单例基类，首次访问时创建实例 */
    public class Singleton<T> where T : new()
    {
        private static T mInstance;

        public static T Instance
        {
            get
            {
                if (mInstance == null)
                    mInstance = new T();
                return mInstance;
            }
        }
    }
}
