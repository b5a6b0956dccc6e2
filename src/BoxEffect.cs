/*
 * Plays a box animation whenever the static ActionManager.boxEffectPlayerEvent is invoked, and
 * clears that event when destroyed so it no longer points at this object.
 */
using UnityEngine;
using System.Collections;

public class BoxEffect : MonoBehaviour
{

    public Animator animator;

    public float deleteTime = 1;

	// Use this for initialization
	void Awake ()
    {
        ActionManager.boxEffectPlayerEvent = boxEffectFun;
	}

    void OnDestroy()
    {
        ActionManager.boxEffectPlayerEvent = null;
    }

    void Start()
    {

    }

    private void boxEffectFun()
    {
        animator.SetBool("play", true);
        // Restarting the coroutine means play turns false deleteTime seconds after the latest
        // trigger.
        StopCoroutine("deleteSelf");
        StartCoroutine("deleteSelf");
    }

    IEnumerator deleteSelf()
    {
        yield return new WaitForSeconds(deleteTime);
        animator.SetBool("play", false);
    }

}
