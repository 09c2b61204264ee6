/*
 * Forwards Unity's lifecycle calls to the singleton managers: Start sets up logging, Update
 * advances messages by deltaTime, OnGUI draws logs, OnDestroy tears down messages and pools.
 */
using UnityEngine;

namespace JALMEDEX
{
    /* 游戏入口，驱动各管理器的Main Loop */
    public class GameMain : MonoBehaviour
    {
        void Start()
        {
            Singleton<LogManager>.Instance.Init();
        }

        void Update()
        {
            Singleton<MsgManager>.Instance.Update(Time.deltaTime);
        }

        void OnGUI()
        {
            Singleton<LogManager>.Instance.OnGUI();
        }

        void OnDestroy()
        {
            Singleton<MsgManager>.Instance.Destroy();
            Singleton<ObjectPoolManager>.Instance.Destroy();
        }
    }
}
