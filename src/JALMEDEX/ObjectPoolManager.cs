/*
 * Reuses instances of one prefab per name. ObjectPool creates inactive clones on a stack in
 * advance, hands them out on Spawn and takes them back on Unspawn. When the stack is empty it
 * makes a fresh instance with Instantiate. ObjectPoolManager creates each pool on the first
 * request for its name and disposes them all on Destroy.
 */
using UnityEngine;
using System.Collections.Generic;

namespace JALMEDEX
{
    /* 物体池管理 */
    public sealed class ObjectPool : XObject
    {
        private GameObject mPrefab; /* 用于克隆新的对象 */

        /// <summary>
        /// The loaded resource is cast with as, so anything that is not a GameObject reaches the
        /// other constructor as null.
        /// </summary>
        public ObjectPool(string name, int capacity) : this(Singleton<ResourceManager>.Instance.LoadGameObject(name) as GameObject, capacity) { }

        private Stack<GameObject> mPool = new Stack<GameObject>();

        public ObjectPool(GameObject prefab, int capacity)
        {
            if (null == prefab)
                Singleton<LogManager>.Instance.Log("prefab is not exist!!!", LogManager.ELogType.ELT_Error);

            // A missing prefab is only logged, and construction carries on with it.
            mPrefab = prefab;
            for (int i = 0; i < capacity; ++i)
            {
                GameObject go = GameObject.Instantiate(prefab);
                go.SetActive(false);
                mPool.Push(go);
            }
        }

        public GameObject Spawn(bool active = true)
        {
            if (mPool.Count > 0)
            {
                // The object returned last is reused first. If active is false, the clone stays
                // inactive.
                GameObject clone = mPool.Pop();
                if (active) clone.SetActive(true);
                return clone;
            }

            // A new instance takes the prefab's active state and ignores the active flag. It joins
            // the pool only when Unspawn is called on it.
            return GameObject.Instantiate(mPrefab);
        }

        public GameObject Spawn(Vector3 pos, Quaternion qat, bool active = true)
        {
            if (mPool.Count > 0)
            {
                GameObject clone = mPool.Pop();
                clone.transform.position = pos;
                clone.transform.rotation = qat;
                if (active) clone.SetActive(true);

                return clone;
            }

            return GameObject.Instantiate(mPrefab, pos, qat);
        }

        public void Unspawn(GameObject go)
        {
            if (go != null)
            {
                // Detaching keeps world placement by default, so the local values are saved and
                // set again. A child at local (1,0,0) under a parent at (10,0,0) ends at world
                // (1,0,0), not (11,0,0).
                Vector3 scale = go.transform.localScale;
                Vector3 pos = go.transform.localPosition;
                Quaternion qat = go.transform.localRotation;
                go.transform.SetParent(null);
                go.transform.localScale = scale;
                go.transform.localPosition = pos;
                go.transform.localRotation = qat;

                go.SetActive(false);
                // Any GameObject is accepted, and one returned twice sits on the stack twice.
                mPool.Push(go);
            }
        }

        protected override void OnDispose()
        {
            // Only idle objects on the stack are destroyed, because spawned ones are not tracked
            // here.
            foreach (GameObject go in mPool)
            {
                if (go != null) Object.Destroy(go);
            }
            mPool.Clear();
            mPrefab = null;
        }
    }

    /* 游戏物体池管理器 */
    public sealed class ObjectPoolManager : Singleton<ObjectPoolManager>
    {
        private Dictionary<string, ObjectPool> mPoolHash = new Dictionary<string, ObjectPool>();

        /* 获取当前Hash列表 */
        public Dictionary<string, ObjectPool> PoolHash { get { return mPoolHash; } }

        /* 销毁物体池列表 */
        public void Destroy()
        {
            foreach(KeyValuePair<string, ObjectPool> kv in mPoolHash)
            {
                kv.Value.Dispose();
            }
            mPoolHash.Clear();
        }

        /* 根据名称向池中获取物体 */
        public ObjectPool GetPool(string name, int capacity = 0)
        {
            ObjectPool pool = null;
            // Capacity is used only when the pool is first created. Later calls return the
            // existing pool unchanged.
            if (!mPoolHash.TryGetValue(name, out pool))
            {
                //预加载一定数量的物体
                pool = new ObjectPool(name, capacity);
                mPoolHash.Add(name, pool);
            }
            return pool;
        }
    }
}
