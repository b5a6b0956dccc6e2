/*
 * Pooled prompt texts. PreloadDamageTexts must run first: it sets the parent and fills a static
 * queue with ten inactive instances, and ShowPrompt does nothing before that. ShowPrompt reuses a
 * queued instance or creates a new one when the queue is empty, then sets the text and timers and
 * shows it at full alpha. Each instance waits 1.5 s, fades over 0.2 s, then hides itself, moves
 * off-screen and goes back into the queue.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 右上角状态文字提示控制
/// </summary>
public class PromptTextEffect : MonoBehaviour {
    float fadeTimer = 0;
    float moveTimer = 0;
    float waitTimer = 0;

    static float fadeTime = 0.2f;
    static float moveTime = 0.1f;
    static float waitTime = 1.5f;

    Text damgeText;

    private static GameObject parent;

    private Vector3 scale;
    private Vector3 position;

    void Awake()
    {
        transform.localScale = Vector3.one;
        damgeText = gameObject.GetComponentInChildren<Text>();
        // The resting local position is saved here; ShowPrompt restores it on each reuse.
        scale = transform.localScale;
        position = gameObject.transform.localPosition;
    }
    Vector3 velocity = Vector3.up * 300;

    void Update()
    {
        if (waitTimer > 0)
        {
            waitTimer -= Time.deltaTime;
            return;
        }
        if (fadeTimer > 0)
        {
            Color c = damgeText.color;
            // The alpha falls by deltaTime / 0.2 each frame, so from 1 it reaches about 0 as
            // fadeTimer runs out.
            c.a -= Time.deltaTime / fadeTime;
            damgeText.color = c;

            fadeTimer -= Time.deltaTime;
            if (fadeTimer <= 0)
            {
                gameObject.SetActive(false);
                transform.position = GameConst.sceneOffPoint;
                scriptQueue.Enqueue(this);
            }
        }
    }

    static int PRELOAD_AMOUNT = 10;

    static Queue<PromptTextEffect> scriptQueue = new Queue<PromptTextEffect>();

    public static void PreloadDamageTexts(GameObject parentObject)
    {
        // This drops queue references to any earlier instances before refilling.
        scriptQueue.Clear();
        parent = parentObject;
        PromptTextEffect pte = null;
        GameObject go;
        for (int i = 0; i < PRELOAD_AMOUNT; i++)
        {
            go = ResLoader.loadAndInstantiate("ani/effect/promptText");
            pte = go.GetComponent<PromptTextEffect>();
            scriptQueue.Enqueue(pte);
            go.transform.SetParent(parent.transform, false);
            go.SetActive(false);
        }
    }

    public static void ShowPrompt(string str, object data = null)
    {
        if (parent == null)
        {
            return;
        }
        PromptTextEffect pte = null;
        if (scriptQueue.Count > 0)
        {
            pte = scriptQueue.Dequeue();
            pte.transform.localPosition = pte.position;
        }
        else
        {
            // Instances created here also enter the queue after their fade, so the pool grows
            // under load.
            GameObject go = ResLoader.loadAndInstantiate("ani/effect/promptText");
            pte = go.GetComponent<PromptTextEffect>();
            go.transform.SetParent(parent.transform, false);
        }
        Debug.Log("dte:" + pte.position + "____" + pte.transform.localPosition);
        pte.damgeText.text = str;
        pte.moveTimer = moveTime;
        pte.fadeTimer = fadeTime;
        pte.waitTimer = waitTime;
        pte.gameObject.SetActive(true);

        // A reused text ends its fade at alpha 0 or below, so alpha is reset to 1.
        Color c = pte.damgeText.color;
        c.a = 1;
        pte.damgeText.color = c;
    }

}
