/*
 * Generic state machine over states identified by an integer type. Each type can be registered
 * once. gotoState only queues a transition. update applies at most one queued transition per call:
 * after the current state's update it calls end on the old state and begin on the new one.
 * Example: with current X and queue [A], gotoState(B) makes the queue [A, B]. The next update runs
 * X.update, X.end and A.begin; the one after runs A.update, A.end and B.begin.
 */
using System.Collections.Generic;



public abstract class State
{
    public State(int type)
    {
        m_Type = type;
    }

    public int getType()
    {
        return m_Type;
    }

    public abstract void update();

    public abstract void begin();

    public abstract void end();

    int m_Type;
}

public abstract class StateMachine
{
    public StateMachine()
    {
        m_StateCollect = new Dictionary<int, State>();
        m_CurrentState = null;
    }

    public virtual void update()
    {
        if (m_CurrentState != null)
            m_CurrentState.update();
        // Because this check runs after the current update, a change requested inside that update
        // takes effect in the same call.
        if (m_NextState.Count != 0)
        {
            if (m_CurrentState != null)
                m_CurrentState.end();
            m_CurrentState = m_NextState[0];
            m_NextState.RemoveAt(0);
            m_CurrentState.begin();
        }
    }

    protected void destoryAllState()
    {
        m_StateCollect.Clear();
        m_CurrentState = null;
    }

    public State getState(int type)
    {
        if (!m_StateCollect.ContainsKey(type))
            return null;
        return m_StateCollect[type];
    }

    public bool registerState(State state)
    {
        int type = state.getType();
        // A duplicate type is rejected, and the state registered first for that type is kept.
        if (m_StateCollect.ContainsKey(type))
            return false;
        m_StateCollect.Add(type, state);
        return true;
    }

    public bool unregisterState(int type)
    {
        if (!m_StateCollect.ContainsKey(type))
            return false;
        m_StateCollect.Remove(type);
        return true;
    }
    /**
     * 切换状态
     */
    public virtual bool gotoState(int type)
    {
        State state = getState(type);
        // An unregistered type returns false and leaves the queue unchanged.
        if (state == null)
            return false;
        State nextState = this.nextState();
        if (nextState == null)
        {
            // is the same planned state.
            if (m_CurrentState != null && m_CurrentState == state)
                return true;
        }
        else
        {
            // is in goto.
            if (state == nextState)
                return true;
        }
        // push to queue
        m_NextState.Add(state);
        return true;
    }

    public State getCurrentState()
    {
        // Reports the most recently queued state, while getCurrentStateType reports the head of
        // the queue.
        if (m_NextState.Count != 0)
            return m_NextState[m_NextState.Count - 1];
        return m_CurrentState;
    }

    public State getCurrentState(out bool isActive)
    {
        if (m_NextState.Count != 0)
        {
            // isActive is false when the returned state is still waiting in the queue and has not
            // begun.
            isActive = false;
            return m_NextState[m_NextState.Count - 1];
        }
        isActive = true;
        return m_CurrentState;
    }

    State nextState()
    {
        if (m_NextState.Count == 0)
            return null;
        return m_NextState[0];
    }

    public int getCurrentStateType()
    {
        if (nextState() != null)
            return nextState().getType();
        if (m_CurrentState != null)
            return m_CurrentState.getType();
        // Returns -1 when there is neither a queued state nor a current one.
        return -1;
    }

    protected Dictionary<int, State> m_StateCollect;
    protected State m_CurrentState;
    List<State> m_NextState = new List<State>();
}
