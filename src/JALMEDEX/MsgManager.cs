/*
 * Delivers named messages, each with keyed arguments, to the handlers registered under the same
 * name. SendMessage calls the matching handlers at once. PostMessage queues a message until the
 * next Update empties the queue, and both paths end in the same dispatch.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALMEDEX
{
    /* 一个消息类 */
    public class Message
    {
        public Message(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        private Dictionary<string, object> mArgHash = new Dictionary<string, object>();

        public void AddArg(string name, object arg)
        {
            // Dictionary.Add throws if the same argument name is added twice.
            mArgHash.Add(name, arg);
        }

        public object GetArg(string name)
        {
            // A missing name and an argument stored as null both come back as null.
            object returnValue = null;
            if (mArgHash.TryGetValue(name, out returnValue))
                return returnValue;
            return null;
        }
    }

    /* 消息处理器[管理消息的收发、记录和触发] */
    public sealed class MsgManager : Singleton<MsgManager>
    {
        /// <summary>
        /// Maps each message name to its handlers, which are called in the order they were
        /// registered.
        /// </summary>
        private Dictionary<string, List<DelegateMsgHandler>> mMsgHandlerHash = new Dictionary<string, List<DelegateMsgHandler>>();
        private Queue<Message> mMsgQueue = new Queue<Message>();

        /* 销毁所有消息列表 */
        public void Destroy()
        {
            mMsgHandlerHash.Clear();
            mMsgQueue.Clear();
        }

        /* 发送一条消息，在SendMessage之前应该做好消息完整性检查 */
        public void SendMessage(Message msg)
        {
            List<DelegateMsgHandler> handlerList = null;
            // A message whose name has no registrations is dropped without notice. It is not kept
            // for handlers that register later.
            if (mMsgHandlerHash.TryGetValue(msg.Name, out handlerList))
            {
                // Dispatch runs over a copy of the list, so handlers may Register or Unregister
                // during the loop. Those changes take effect from the next message.
                foreach (DelegateMsgHandler handler in handlerList.ToArray())
                {
                    handler(msg);
                }
            }
        }

        /* 用于GameLoop中发送消息加入队列 */
        public void PostMessage(Message msg)
        {
            mMsgQueue.Enqueue(msg);
        }

        /* 发送队列中的所有消息，然后清空队列 */
        public void Update(float fTick)
        {
            // Messages posted by handlers here wait for the next Update.
            for (int count = mMsgQueue.Count; count > 0; --count)
            {
                SendMessage(mMsgQueue.Dequeue());
            }
        }

        /* 注册添加监听方法 */
        public void Register(string name, DelegateMsgHandler handler)
        {
            List<DelegateMsgHandler> handlerList = null;
            if (!mMsgHandlerHash.TryGetValue(name, out handlerList))
            {
                handlerList = new List<DelegateMsgHandler>();
                mMsgHandlerHash.Add(name, handlerList);
            }
            // There is no duplicate check, so a handler registered twice runs twice for each
            // message.
            handlerList.Add(handler);
        }

        /* 移除对应的消息监听函数 */
        public void Unregister(string name, DelegateMsgHandler handler)
        {
            List<DelegateMsgHandler> handlerList = null;
            if (mMsgHandlerHash.TryGetValue(name, out handlerList))
            {
                // List.Remove drops only the first matching entry, and a list left empty stays in
                // the dictionary.
                handlerList.Remove(handler);
            }
        }
    }
}
