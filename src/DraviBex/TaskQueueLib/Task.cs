using System;

namespace DraviBex.TaskQueueLib
{
    /// <summary>
    /// One step of a TaskQueue. Run starts the work; the task calls OnComplete(this) when it is done,
    /// and the queue then runs the next one.
    /// </summary>
    public abstract class Task
    {
        public Action<Task> OnComplete = task => { };

        public abstract void Run();
    }
}
