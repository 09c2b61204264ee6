/*
 * Loads an asset from Resources by path; callers cast the result to GameObject.
 */
using UnityEngine;

namespace JALMEDEX
{
    /* 资源加载管理 */
    public sealed class ResourceManager : Singleton<ResourceManager>
    {
        /* 从Resources目录按名称加载物体，不存在时返回null */
        public Object LoadGameObject(string name)
        {
            return Resources.Load(name);
        }
    }
}
