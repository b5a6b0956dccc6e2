// Stands in for the native side of the platform plugins answering the game: the platform takes a
// moment (network, its own sign-in or pay screen), then the answer reaches the game on the main
// thread in a later frame, as Unity's native messages do.
using System;
using UnityEngine;

public class NativeAnswer : MonoBehaviour
{
    private const float delay = 1f;

    private Action answer;

    public static void later(Action answer)
    {
        GameObject go = new GameObject("NativeAnswer");
        DontDestroyOnLoad(go);
        NativeAnswer native = go.AddComponent<NativeAnswer>();
        native.answer = answer;
        native.Invoke("run", delay);
    }

    private void run()
    {
        Destroy(gameObject);
        answer();
    }
}
