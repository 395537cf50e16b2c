using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LuaSceneTests
{
    [Fact]
    public void ValueTweensDeliverValuesThenDone()
    {
        EngineLoop.Reset();
        var got = new List<float>();
        Vector3 v3 = Vector3.zero;
        int done = 0;
        LeanTweenExt.Value(0, 10, 1, 0.5f, got.Add, () => done++);
        LeanTweenExt.ValueV3(Vector3.zero, new Vector3(2, 4, 6), 1, 0, v => v3 = v);
        EngineLoop.Run(1f);
        Assert.Equal(new Vector3(2, 4, 6), v3);
        Assert.Equal(0, done);
        Assert.InRange(got[got.Count - 1], 4.5f, 5.5f);
        EngineLoop.Run(0.6f);
        Assert.Equal(10, got[got.Count - 1]);
        Assert.Equal(1, done);
    }

    [Fact]
    public void CallsRepeatDelayAndWaitAFrameUnlessCancelled()
    {
        EngineLoop.Reset();
        int repeats = 0, delayed = 0, next = 0;
        LeanTweenExt.RepeatCall(0.5f, 3, () => repeats++);
        LeanTween.cancel(LeanTweenExt.DelayCall(1, () => delayed += 10));
        LeanTweenExt.DelayCall(1, () => delayed++);
        LeanTweenExt.CancelWaitForNextFrameCall(LeanTweenExt.WaitForNextFrameCall(() => next += 10));
        LeanTweenExt.WaitForNextFrameCall(() => next++);
        Assert.Equal(0, next);
        EngineLoop.Frame();
        Assert.Equal(1, next);
        EngineLoop.Run(0.9f);
        Assert.Equal((1, 0), (repeats, delayed));
        EngineLoop.Run(3);
        Assert.Equal((3, 1, 1), (repeats, delayed, next));
    }

    [Fact]
    public void ObjectsMoveAndRotateAsNamed()
    {
        EngineLoop.Reset();
        GameObject a = new GameObject("a"), b = new GameObject("b"), c = new GameObject("c"), d = new GameObject("d"), e = new GameObject("e");
        b.transform.position = new Vector3(3, 0, 0);
        b.transform.localScale = new Vector3(2, 2, 2);
        LeanTweenExt.MoveWithDir(a, new Vector3(1, 0, 0), 0.5f, 2);
        LeanTweenExt.TransPosRotScale(c.transform, b.transform, 1);
        LeanTweenExt.MoveToTransform(d, b.transform, 2);
        LeanTweenExt.MoveWithBezier(e, new Vector3(4, 0, 0), 1, 2);
        EngineLoop.Run(1);
        Assert.Equal(new Vector3(2, 0, 0), a.transform.position);
        Assert.Equal(b.transform.localScale, c.transform.localScale);
        Assert.True(e.transform.position.y > 0);
        b.transform.position = new Vector3(0, 5, 0);
        EngineLoop.Run(1.1f);
        Assert.Equal(new Vector3(4, 0, 0), a.transform.position);
        Assert.Equal(b.transform.position, d.transform.position);
        Assert.Equal(new Vector3(4, 0, 0), e.transform.position);
    }

    [Fact]
    public void ObjectsTurnSwingAndYoyo()
    {
        EngineLoop.Reset();
        GameObject a = new GameObject("a"), b = new GameObject("b"), c = new GameObject("c"), d = new GameObject("d");
        a.transform.position = new Vector3(5, 0, 0);
        int hit = 0, over = 0;
        LeanTweenExt.RotateAroundPoint(a, new Vector3(1, 0, 0), Vector3.up, 2, 2);
        LeanTweenExt.AlwaysRotateY(b, 2);
        LeanTweenExt.HammerRotate(c, 60, 0, 1, 0.5f, () => hit++, () => over++);
        LeanTweenExt.YoyoMove(d, new Vector3(0, 1, 0), 1);
        EngineLoop.Run(1);
        Assert.Equal(new Vector3(-1, 0, 0), a.transform.position);
        Assert.Equal(180, b.transform.eulerAngles.y, 3);
        Assert.Equal(0, c.transform.eulerAngles.z, 2);
        Assert.Equal((1, 0), (hit, over));
        Assert.Equal(new Vector3(0, 1, 0), d.transform.position);
        EngineLoop.Run(1);
        Assert.Equal(new Vector3(3, 0, 0), a.transform.position);
        Assert.Equal((60f, 1, 1), (c.transform.eulerAngles.z, hit, over));
        Assert.Equal(Vector3.zero, d.transform.position);
    }

    [Fact]
    public void DelayDestoryDestroysOrDeactivates()
    {
        EngineLoop.Reset();
        GameObject a = new GameObject("a"), b = new GameObject("b");
        LeanTweenExt.DelayDestory(1, a);
        LeanTweenExt.DelayDestory(1, b, true);
        EngineLoop.Run(0.9f);
        Assert.True(a && b.activeSelf);
        EngineLoop.Run(0.2f);
        Assert.False(a);
        Assert.True(b && !b.activeSelf);
    }

    [Fact]
    public void FlyerIsDestroyedOnceOutOfView()
    {
        EngineLoop.Reset();
        var cam = new GameObject("cam").AddComponent<Camera>();
        cam.projectionMatrix = Matrix4x4.Scale(new Vector3(0.2f, 0.2f, 1));
        GameObject a = new GameObject("a"), b = new GameObject("b"), c = new GameObject("c");
        b.transform.position = c.transform.position = new Vector3(-6, 0, 0);
        LeanTweenExt.MoveWithDirAutoDestoryWhenOutScreen(a, cam, new Vector3(1, 0, 0), 0.5f, false);
        LeanTweenExt.MoveWithDirAutoDestoryWhenOutScreen(b, cam, new Vector3(1, 0, 0), 0.5f, false);
        LeanTweenExt.MoveWithDirAutoDestoryWhenOutScreen(c, cam, new Vector3(1, 0, 0), 0.5f, true);
        EngineLoop.Frame();
        Assert.False(b);
        EngineLoop.Run(2.4f);
        Assert.True(a && c);
        EngineLoop.Run(0.2f);
        Assert.False(a);
        EngineLoop.Run(5.5f);
        Assert.False(c);
    }

    [Fact]
    public void AgentsHandEventsToHandlers()
    {
        EngineLoop.Reset();
        var go = new GameObject("go");
        var log = new List<string>();
        go.AddComponent<MouseAgent>().Init(o => log.Add("down " + o.name), o => log.Add("held"), null);
        go.AddComponent<CollisionAgent>().Init((o, c) => log.Add("enter " + c.gameObject.name), null, (o, c) => log.Add("exit"));
        go.AddComponent<Collision2DAgent>().Init(null, (o, c) => log.Add("stay2D " + c.gameObject.name), null);
        var other = new GameObject("other");
        go.SendMessage("OnMouseDown");
        go.SendMessage("OnMouseDrag");
        go.SendMessage("OnMouseUp");
        go.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
        go.SendMessage("OnCollisionStay", new Collision { gameObject = other });
        go.SendMessage("OnCollisionExit", new Collision { gameObject = other });
        go.SendMessage("OnCollisionStay2D", new Collision2D { gameObject = other });
        Assert.Equal(new[] { "down go", "held", "enter other", "exit", "stay2D other" }, log);
    }

    [Fact]
    public void ModelIsSharedUntilLastUnloadAndMissingPathGivesNothing()
    {
        EngineLoop.Reset();
        var a = new ModelAsset(ModelAssetManager.Singleton, "Model/car");
        var b = new ModelAsset(ModelAssetManager.Singleton, "Model/car");
        var model = a.GetMainAsset();
        Assert.True(model);
        Assert.Same(model, b.GetMainAsset());
        a.Unload();
        a.Unload();
        Assert.Null(a.GetMainAsset());
        Assert.True(model);
        b.Unload();
        Assert.False(model);
        var missing = new ModelAsset(ModelAssetManager.Singleton, "Model/none");
        Assert.Null(missing.GetMainAsset());
        missing.Unload();
    }
}
