using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[Collection("engine")]
public class UiEngineTests
{
    // A message box's main button answers a click only while it is active and interactable.
    [Fact]
    public void MessageBoxButtonRunsCallbackOnlyWhenClickable()
    {
        EngineLoop.Reset();
        var box = new GameObject("messageBox").AddComponent<MessageBoxUI>();
        box.btn = new GameObject("btn").AddComponent<Button>();
        box.closeBtn = new GameObject("closeBtn").AddComponent<Button>();
        // With btn parented to the box, deactivating the box makes the button inactive in the
        // hierarchy.
        box.btn.transform.SetParent(box.transform, false);
        int calls = 0;
        // The callback adds callBackParam, so calls counts the clicks that reached it.
        box.closeCallBack = p => calls += (int)p;
        box.callBackParam = 1;
        EngineLoop.RunFrame();

        // Two blocked cases come first: not interactable, then interactable inside an inactive
        // box. Both must leave calls at 0.
        box.btn.interactable = false;
        EventSystem.Click(box.btn.gameObject);
        box.btn.interactable = true;
        box.gameObject.SetActive(false);
        EventSystem.Click(box.btn.gameObject);
        Assert.Equal(0, calls);

        box.gameObject.SetActive(true);
        EventSystem.Click(box.btn.gameObject);
        Assert.Equal(1, calls);
    }

    // Holding the pointer on a level-up button's label reaches the button's press trigger.
    [Fact]
    public void PressOnChildBubblesToParentTrigger()
    {
        EngineLoop.Reset();
        var trigger = new GameObject("lvUpBtn").AddComponent<PressEventTrigger>();
        var label = new GameObject("label");
        label.transform.SetParent(trigger.transform, false);
        int presses = 0;
        trigger.press.AddListener(() => presses++);
        EngineLoop.RunFrame();

        // A click alone gives no press over 0.5 s of frames.
        EventSystem.Click(label);
        for (int i = 0; i < 5; i++) EngineLoop.RunFrame(0.1f);
        Assert.Equal(0, presses);

        // The pointer down is sent to the label and bubbles up to the trigger. Over the same 0.5 s
        // it gives exactly one press.
        ExecuteEvents.ExecuteHierarchy(label, new PointerEventData(EventSystem.current), ExecuteEvents.pointerDownHandler);
        for (int i = 0; i < 5; i++) EngineLoop.RunFrame(0.1f);
        Assert.Equal(1, presses);
    }
}
