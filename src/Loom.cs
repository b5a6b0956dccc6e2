using System;
using System.Threading;

/// <summary>
/// Runs work on a worker thread and hands actions back to the main thread through DoOnMainThread.
/// </summary>
public class Loom
{
    /// <summary>
    /// The action runs in a later Update of the DoOnMainThread object.
    /// </summary>
    public static void QueueOnMainThread(Action action)
    {
        DoOnMainThread.CheckInstance();
        DoOnMainThread.call(action);
    }

    /// <summary>
    /// Call it from the main thread: it makes sure the DoOnMainThread object exists before the
    /// worker can queue its results.
    /// </summary>
    public static void RunAsync(Action action)
    {
        DoOnMainThread.CheckInstance();
        Thread thread = new Thread(() => action());
        thread.IsBackground = true;
        thread.Start();
    }
}
