/*
 * Wraps one ABResource for Sheduler: runTask starts its load coroutine on
 * CoroutineManager.instance and raises FinishedEvent when it completes.
 */
using System;

class LoadTask
{
    public ABResource info;
    public event Action FinishedEvent;
    public LoadTask(ABResource info)
    {
        this.info = info;
    }
    public void runTask()
    {
        CoroutineManager.instance.StartCoroutine(info.load(
            ()=>{
            if (FinishedEvent != null)
                FinishedEvent();
        }));
    }
}
