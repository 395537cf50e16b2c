/*
 * Drives scene components through EngineLoop's simulated time and checks the timed results. The
 * tests cover path cars limited to one per CarType, texture frames stepping at a fixed interval,
 * trails cleared while inactive, a mirrored camera projection, a wheel driven by the up-arrow key,
 * and an ASCII-only toLower extension. Each test starts with EngineLoop.Reset, then advances time
 * with Run or Frame and inspects state in between.
 */
using UnityEngine;
using Xunit;

public class SceneBehaviourTests
{
    /// <summary>
    /// Builds a car that drives from its start position to (3,0,0) and then to (3,4,0) at 2 units
    /// per second. Each point's showObj is switched on when the car reaches that point.
    /// maxCarPathCount = 1 allows only one car of this CarType to run at a time.
    /// </summary>
    static MoveCarByPath Car(int type, bool cache, GameObject a, GameObject b)
    {
        var car = new GameObject("car").AddComponent<MoveCarByPath>();
        car.CarType = type;
        car.maxCarPathCount = 1;
        car.speed = 2;
        car.cacheOnDestory = cache;
        car.points.Add(new MoveCarParam { pos = new Vector3(3, 0, 0), showObj = a });
        car.points.Add(new MoveCarParam { pos = new Vector3(3, 4, 0), showObj = b });
        return car;
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CarDrivesPointsAtSpeedThenIsDestroyedOrCached(bool cache)
    {
        EngineLoop.Reset();
        GameObject a = new GameObject("a"), b = new GameObject("b");
        var car = Car(cache ? 71 : 72, cache, a, b);
        car.Play();
        var refused = Car(cache ? 71 : 72, cache, a, b);
        refused.Play();
        // The second car exceeds the limit and is refused. With caching, its object is kept but
        // deactivated; without caching, the object is destroyed, so the bool conversion yields
        // false.
        Assert.Equal(cache, (bool)refused.gameObject && !refused.gameObject.activeSelf);

        EngineLoop.Run(1.4f);
        // At 1.4 s the first point has not been reached yet, so only a is showing.
        Assert.True(a.activeSelf && !b.activeSelf);
        Assert.True(Vector3.Distance(car.transform.position, new Vector3(3, 0, 0)) > 0.1f);
        EngineLoop.Run(0.2f); // 3 units at speed 2: reached at 1.5 s
        Assert.True(b.activeSelf && !a.activeSelf);
        // Reaching the point swaps showObj. At 1.6 s the car is 0.1 s past the point, so y is
        // about 0.2.
        Assert.True(car.transform.position.x > 2.99f && car.transform.position.y < 0.3f);
        EngineLoop.Run(1.8f); // then 4 units more: 3.5 s
        // At 3.4 s the car is 1.9 s past the first point, so y is about 3.8, and it has not
        // finished yet.
        Assert.True(car && car.transform.position.y > 3.6f);
        EngineLoop.Run(0.2f);
        // After the end at 3.5 s, a cached car is deactivated at the last point, while an uncached
        // one is destroyed and tests false.
        Assert.Equal(cache, car && !car.gameObject.activeSelf && car.transform.position == new Vector3(3, 4, 0));

        var next = Car(cache ? 71 : 72, cache, a, b);
        next.Play(); // the finished car gave its slot back
        EngineLoop.Run(0.5f);
        // Starting at the origin at speed 2, the new car has x about 1 after 0.5 s, which shows it
        // was not refused.
        Assert.True(next.transform.position.x > 0.9f);
    }

    [Fact]
    public void CarKeptAtThePathsEndGivesItsSlotBack()
    {
        EngineLoop.Reset();
        GameObject a = new GameObject("a"), b = new GameObject("b");
        var car = Car(73, true, a, b);
        car.destoryOnOver = false;
        car.Play();
        EngineLoop.Run(4);
        // With destoryOnOver off, the car stays active at the last point after finishing, yet its
        // slot is still freed.
        Assert.True(car.gameObject.activeSelf && car.transform.position == new Vector3(3, 4, 0));
        var next = Car(73, true, a, b);
        next.Play();
        EngineLoop.Run(0.5f);
        Assert.True(next.transform.position.x > 0.9f);
    }

    [Theory]
    [InlineData(false, "tex_frame2")]
    [InlineData(true, "tex_frame0")]
    public void TextureAnimationStepsEveryIntervalAndStops(bool loop, string fourth)
    {
        EngineLoop.Reset();
        var go = new GameObject("anim");
        // The object is kept inactive until the fields are set, so that playing on enable uses
        // them.
        go.SetActive(false);
        var anim = go.AddComponent<TextureAnimation>();
        anim.render = go.AddComponent<Renderer>();
        anim.TexBase = new[] { "tex_frame0", "tex_frame1", "tex_frame2" };
        anim.Interval = 0.5f;
        anim.Loop = loop;
        go.SetActive(true); // OnEnable plays, as AutoPlay is on
        EngineLoop.Run(0.25f);
        // No texture is set until one full interval has passed.
        Assert.Null(anim.render.material.mainTexture);
        // The textures appear at 0.75, 1.25, 1.75 and 2.25 s. For the fourth step, a non-looping
        // animation stays on its last frame and a looping one wraps to frame 0.
        foreach (var name in new[] { "tex_frame0", "tex_frame1", "tex_frame2", fourth })
        {
            EngineLoop.Run(0.5f);
            Assert.Equal(name, anim.render.material.mainTexture.name);
        }
        anim.Stop();
        // Three intervals pass after Stop with no change, which shows that stepping has ended.
        EngineLoop.Run(1.5f);
        Assert.Equal(fourth, anim.render.material.mainTexture.name);
    }

    [Fact]
    public void TrailIsClearedAndDisabledWhileInactive()
    {
        EngineLoop.Reset();
        var go = new GameObject("trail");
        go.AddComponent<TrailResetOnEnable>();
        // The TrailRenderer is fetched without being added, so it comes with TrailResetOnEnable.
        var trail = go.GetComponent<TrailRenderer>();
        go.transform.position = Vector3.one;
        EngineLoop.Frame();
        Assert.NotEmpty(trail.points);

        go.SetActive(false);
        // Deactivation both clears the points recorded after the move and disables the renderer.
        Assert.Empty(trail.points);
        Assert.False(trail.enabled);
        go.SetActive(true);
        Assert.True(trail.enabled);
    }

    [Fact]
    public void MirrorCameraNegatesProjectionX()
    {
        EngineLoop.Reset();
        var go = new GameObject("cam");
        var cam = go.AddComponent<Camera>();
        cam.projectionMatrix = new Matrix4x4 { m00 = 2, m02 = 0.5f, m11 = 3, m22 = -1, m23 = -0.6f, m32 = -1 };
        go.AddComponent<MirrorCamera>();
        EngineLoop.Frame();
        var m = cam.projectionMatrix;
        // Only m00 changes sign, from 2 to -2; the other entries are unchanged.
        Assert.Equal(new[] { -2f, 0.5f, 3, -1, -0.6f, -1 }, new[] { m.m00, m.m02, m.m11, m.m22, m.m23, m.m32 });
    }

    [Fact]
    public void UpArrowSpinsWheelAndMotionAmountRisesToQuarter()
    {
        EngineLoop.Reset();
        var go = new GameObject("wheel");
        var body = go.AddComponent<Rigidbody>();
        var wheel = go.AddComponent<ExampleWheelController>();
        wheel.acceleration = 20;
        wheel.motionVectorRenderer = go.AddComponent<Renderer>();
        var material = wheel.motionVectorRenderer.material;
        int id = Shader.PropertyToID("_MotionAmount");
        EngineLoop.Hold(KeyCode.UpArrow, true);
        EngineLoop.Run(0.5f);
        float early = material.GetFloat(id);
        EngineLoop.Run(0.5f);
        // _MotionAmount at 0.5 s is at least 0.05, and at least 0.05 below its value at 1.0 s, so
        // it is still rising.
        Assert.InRange(early, 0.05f, material.GetFloat(id) - 0.05f);
        EngineLoop.Run(5f);
        Assert.Equal(0.25f, material.GetFloat(id));
        // After 6 s of holding the key, the amount has settled at 0.25 and the spin about x has
        // settled at -100 (to three decimals).
        Assert.Equal(-100f, body.angularVelocity.x, 3);
    }

    [Fact]
    public void ToLowerLowersOnlyAsciiCapitals()
    {
        EngineLoop.Reset();
        // Only ASCII capitals are lowered, so "é" stays as it is.
        Assert.Equal("abc1é", "AbC1é".toLower());
        string none = "abc ÄÖ";
        // A string with no ASCII capitals comes back as the same instance, and "ÄÖ" is not
        // lowered.
        Assert.Same(none, none.toLower());
        Assert.Null(((string)null).toLower());
    }
}
