// Stand-in for Firebase.Extensions.TaskExtension (Firebase Unity SDK; not on any registry): ContinueWithOnMainThread
// runs the continuation on Unity's main thread, here the engine loop's scheduler.
using System;
using System.Threading.Tasks;

namespace Firebase.Extensions
{
    public static class TaskExtension
    {
        public static Task ContinueWithOnMainThread(this Task task, Action<Task> continuation) =>
            task.ContinueWith(continuation, UnityEngine.Engine.Scheduler);

        public static Task ContinueWithOnMainThread<T>(this Task<T> task, Action<Task<T>> continuation) =>
            task.ContinueWith(continuation, UnityEngine.Engine.Scheduler);
    }
}
