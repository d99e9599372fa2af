/*
 * Runs LoadTasks one at a time in first-in, first-out order: enqueueJob starts the queue only when
 * it is idle, and each finished task starts the next one or marks the scheduler idle.
 */
using System.Collections.Generic;
class Sheduler
{
    Queue<LoadTask> queue;
    bool running;

    Sheduler()
    {
        queue = new Queue<LoadTask>();
    }
    
    static Sheduler m_instance;

    public static Sheduler instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new Sheduler();
            }
            return m_instance;
        }
    }

    public void enqueueJob(LoadTask loadTask)
    {
        queue.Enqueue(loadTask);
        if (!running)
        {
            notifyPendingWork();
            // Setting running after the call is enough, because load always yields at least once,
            // so the finish handler cannot run before this line.
            running = true;
        }
    }

    void notifyPendingWork()
    {
        LoadTask dataTask = queue.Dequeue();
        dataTask.FinishedEvent += () =>
        {
            if (queue.Count > 0)
            {
                notifyPendingWork();
            }
            else {
                running = false;
            }
        };
        dataTask.runTask();
    }
}
