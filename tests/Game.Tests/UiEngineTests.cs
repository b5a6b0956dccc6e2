using System;
using System.Collections.Generic;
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
        box.btn.transform.SetParent(box.transform, false);
        int calls = 0;
        box.closeCallBack = p => calls += (int)p;
        box.callBackParam = 1;
        EngineLoop.RunFrame();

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

        EventSystem.Click(label);
        for (int i = 0; i < 5; i++) EngineLoop.RunFrame(0.1f);
        Assert.Equal(0, presses);

        ExecuteEvents.ExecuteHierarchy(label, new PointerEventData(EventSystem.current), ExecuteEvents.pointerDownHandler);
        for (int i = 0; i < 5; i++) EngineLoop.RunFrame(0.1f);
        Assert.Equal(1, presses);
    }

    // A particle system keeps the modes set on it before it starts, draws each quad with the
    // texture's matching corners, turns a particle to its direction when asked, and takes a
    // smaller count after it has grown.
    [Fact]
    public void ParticleSystemKeepsItsModesAndDrawsItsQuads()
    {
        EngineLoop.Reset();
        var ps = new GameObject("ps").AddComponent<ParticleProbe>();
        ps.PositionType = CCParticleSystem.CCPositionType.Grouped;
        ps.RotationIsDir = true;
        ps.Angle = 90;
        ps.Speed = 10;
        EngineLoop.RunFrame(0.25f);
        Assert.Equal(CCParticleSystem.CCPositionType.Grouped, ps.PositionType);
        // Bottom-left, bottom-right, top-right, top-left, turned a quarter to face upwards.
        UIVertex[] quad = ps.vbo.GetRange(0, 4).ToArray();
        Assert.Equal(new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) }, Array.ConvertAll(quad, v => v.uv0));
        Assert.True(quad[0].position.x > quad[2].position.x);

        ps.EmissionRate = 100;
        ps.TotalParticles = 20;
        for (int i = 0; i < 10 && ps.ParticleCount < 20; i++) EngineLoop.RunFrame(0.1f);
        ps.TotalParticles = 15;
        EngineLoop.RunFrame(0.1f);
        Assert.Null(EngineLoop.LastException);
    }

    // Keeps the vertices the canvas last built.
    class ParticleProbe : CCParticleSystem
    {
        public List<UIVertex> vbo = new List<UIVertex>();

        protected override void OnFillVBO(List<UIVertex> v)
        {
            base.OnFillVBO(v);
            vbo = new List<UIVertex>(v);
        }
    }
}
