/*
 * Runs queued actions on Unity's main thread. Any thread may use call to enqueue under a lock, and
 * Update drains the queue under the same lock, invoking each action in order, then ticks HttpUtil.
 * CheckInstance makes sure one such component exists, reusing one found in the scene or creating
 * one that survives scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class DoOnMainThread : MonoBehaviour {

	static DoOnMainThread instance;
	static bool IsCreated;
    public static readonly Queue<System.Action> ExecuteOnMainThread = new Queue<System.Action>();
    
    private static object m_queueLock = new object();
    public virtual void Update()
    {
        lock (m_queueLock)
        {
            while (ExecuteOnMainThread.Count > 0)
            {
                // Actions run while the lock is held, so other threads calling call wait until the
                // whole queue is drained.
                ExecuteOnMainThread.Dequeue().Invoke();

            }
        }
        HttpUtil.Update();
    }

	private void OnDestroy(){
		IsCreated = false;
	}

	public static void call(System.Action callBack){

        lock (m_queueLock)
        {
            ExecuteOnMainThread.Enqueue(callBack);
        }
	}
	static int count = 0;
    public static void CheckInstance()
    {
        try
        {
            if (!IsCreated)
            {
                instance = FindObjectOfType(typeof(DoOnMainThread)) as DoOnMainThread;
                count++;
                if (instance == null)
                {
                    GameObject singleton = new GameObject("HTTP Update Delegator" + count);
                    DontDestroyOnLoad(singleton);

                    instance = singleton.AddComponent<DoOnMainThread>();
                }

                IsCreated = true;

            }
        }
        catch { }
	}
}
