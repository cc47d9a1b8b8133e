using System.Collections.Generic;

namespace DraviBex.TaskQueueLib
{
    /// <summary>
    /// Runs its tasks one after another: the next starts when the current one calls OnComplete.
    /// </summary>
    public class TaskQueue
    {
        private readonly Queue<Task> _tasks = new Queue<Task>();
        private Task _current;

        public void Add(Task task)
        {
            _tasks.Enqueue(task);
        }

        public void Run()
        {
            if (_current == null)
                RunNext();
        }

        private void RunNext()
        {
            _current = _tasks.Count > 0 ? _tasks.Dequeue() : null;
            if (_current == null)
                return;
            _current.OnComplete = OnTaskComplete;
            _current.Run();
        }

        private void OnTaskComplete(Task task)
        {
            if (task == _current)
                RunNext();
        }
    }
}
