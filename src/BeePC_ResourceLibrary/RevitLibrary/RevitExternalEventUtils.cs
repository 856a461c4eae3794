using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 经 Revit 外部事件在有效的 API 上下文中执行动作（非模态窗口中修改模型用）。
    /// 首次使用须在 Revit API 上下文中（如命令执行时），以便创建外部事件。
    /// </summary>
    public class RevitExternalEventUtils : IExternalEventHandler
    {
        private static RevitExternalEventUtils instance;

        public static RevitExternalEventUtils Instance
        {
            get { return instance ?? (instance = new RevitExternalEventUtils()); }
        }

        private readonly ExternalEvent externalEvent;
        private readonly Queue<KeyValuePair<string, Action<UIApplication>>> actions = new Queue<KeyValuePair<string, Action<UIApplication>>>();
        private string currentName = "未定义";

        private RevitExternalEventUtils()
        {
            // ExternalEvent.Create only works inside a valid Revit API context, so the first
            // Instance access decides whether the singleton can be built at all. This one event
            // serves every queued action.
            externalEvent = ExternalEvent.Create(this);
        }

        /// <summary>
        /// 排入动作并请求 Revit 执行
        /// </summary>
        public void RaiseEvent(Action<UIApplication> action, string name = "未定义")
        {
            lock (actions)
            {
                actions.Enqueue(new KeyValuePair<string, Action<UIApplication>>(name, action));
            }
            // Raise is called outside the lock. Several raises made before Revit calls back lead
            // to one Execute, which empties the whole queue.
            externalEvent.Raise();
        }

        /// <summary>
        /// Revit 回调：依次执行已排入的动作；某个动作出错时提示，其余照常执行
        /// </summary>
        public void Execute(UIApplication app)
        {
            while (true)
            {
                KeyValuePair<string, Action<UIApplication>> item;
                // The lock is held only while dequeuing. Actions may queue more work while they
                // run, and that work runs in this same pass.
                lock (actions)
                {
                    if (actions.Count == 0)
                    {
                        return;
                    }
                    item = actions.Dequeue();
                }
                // After the queue is empty, this still holds the last action's name.
                currentName = item.Key;
                try
                {
                    item.Value(app);
                }
                catch (Exception ex)
                {
                    // A failing action only shows a message; the loop goes on with the next one.
                    BeePCMessageBox.Show(currentName + "：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// IExternalEventHandler requires this. It gives "未定义" until an action has run.
        /// </summary>
        public string GetName()
        {
            return currentName;
        }
    }
}
