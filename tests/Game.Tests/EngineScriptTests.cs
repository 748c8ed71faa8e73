/*
 * Runs the engine-facing scripts against the stubs: camera shake and DOTween size tweens advanced
 * by hand with DOTween.ManualUpdate, the screen bounds test, resetting of an effect's mirror, size
 * and play state, the Spine animation check on enable, and the reuse of event listeners.
 */
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using Xunit;

public class EngineScriptTests : GameTestBase
{
    [Fact]
    public void ShakeMovesTheCameraAndCallsBackOnceWhenDone()
    {
        Transform camera = CameraMain.Instance.MainCamera.transform;
        int calls = 0;
        // ManualUpdate advances tweens by the given time. After 0.5 of the 1-second shake the
        // camera has moved and the callback has not run; once the shake is over the camera is back
        // at (0, 0, -10), and the callback has run once, though an update comes after it ends.
        CameraMain.Instance.Shake(1f, delegate { calls++; });

        DOTween.ManualUpdate(0.5f, 0.5f);
        Assert.NotEqual(new Vector3(0, 0, -10), camera.position);
        Assert.Equal(0, calls);

        DOTween.ManualUpdate(0.6f, 0.6f);
        DOTween.ManualUpdate(1f, 1f);
        Assert.Equal(new Vector3(0, 0, -10), camera.position);
        Assert.Equal(1, calls);
    }

    [Fact]
    public void IsContainCameraTestsTheScreen()
    {
        // With the stub's 1080 by 1920 screen and orthographic size 5, the view around a camera at
        // the origin spans x from -2.8125 (5 * 1080 / 1920) to 2.8125 and y from -5 to 5, so (2.5,
        // -4.5) is inside while x = 3 and y = 5.5 are not.
        Assert.True(CameraMain.Instance.IsContainCamera(new Vector3(2.5f, -4.5f, 0)));
        Assert.False(CameraMain.Instance.IsContainCamera(new Vector3(3f, 0, 0)));
        Assert.False(CameraMain.Instance.IsContainCamera(new Vector3(0, 5.5f, 0)));
    }

    /// <summary>
    /// Sets the particle rotation, child positions and rect size before BindData, so these are the
    /// values ResetProperties is expected to restore.
    /// </summary>
    private static EffectOfflineData MakeEffect(out ParticleSystem particle, out RectTransform rect)
    {
        GameObject root = new GameObject("Effect");
        particle = new GameObject("Particle").AddComponent<ParticleSystem>();
        particle.transform.SetParent(root.transform);
        particle.startRotation = 0.5f;
        GameObject rectObject = new GameObject("Rect", typeof(RectTransform));
        rectObject.transform.SetParent(root.transform);
        rectObject.AddComponent<TrailRenderer>();
        rect = (RectTransform)rectObject.transform;
        rect.sizeDelta = new Vector2(10, 20);
        EffectOfflineData effect = root.AddComponent<EffectOfflineData>();
        effect.BindData();
        return effect;
    }

    [Fact]
    public void ResetPropertiesUndoesMirrorAndSize()
    {
        ParticleSystem particle;
        RectTransform rect;
        EffectOfflineData effect = MakeEffect(out particle, out rect);

        // Mirror turns the particle 180 degrees about y and negates its start rotation, from 0.5
        // to -0.5.
        effect.Mirror();
        effect.ChangeEffectSize(new Vector3(2, 2, 2), 0);
        rect.sizeDelta = new Vector2(1, 1);
        particle.transform.localPosition = new Vector3(3, 0, 0);
        Assert.Equal(new Vector3(0, 180, 0), particle.transform.localEulerAngles);
        Assert.Equal(-0.5f, particle.startRotation);
        Assert.Equal(new Vector3(2, 2, 2), particle.transform.localScale);

        effect.ResetProperties();
        Assert.Equal(Vector3.zero, particle.transform.localEulerAngles);
        Assert.Equal(new Vector3(1, 1, 1), particle.transform.localScale);
        Assert.Equal(Vector3.zero, particle.transform.localPosition);
        Assert.Equal(0.5f, particle.startRotation);
        Assert.True(particle.isPlaying);
        Assert.Equal(new Vector2(10, 20), rect.sizeDelta);

        particle.transform.localPosition = new Vector3(3, 0, 0);
        // Passing false leaves positions as they are.
        effect.ResetProperties(false);
        Assert.Equal(new Vector3(3, 0, 0), particle.transform.localPosition);
    }

    [Fact]
    public void TweenedSizeEndsOnTargetWhenClosed()
    {
        ParticleSystem particle;
        RectTransform rect;
        EffectOfflineData effect = MakeEffect(out particle, out rect);

        // Scale tweens from 1 to 3 over 1 second, so halfway it is 2.
        effect.ChangeEffectSize(new Vector3(3, 3, 3), 1);
        DOTween.ManualUpdate(0.5f, 0.5f);
        Assert.Equal(new Vector3(2, 2, 2), particle.transform.localScale);

        // CloseTweener jumps the tween to its end value and stops it, so a later update no longer
        // moves the scale.
        effect.CloseTweener();
        Assert.Equal(new Vector3(3, 3, 3), particle.transform.localScale);
        particle.transform.localScale = new Vector3(1, 1, 1);
        DOTween.ManualUpdate(1f, 1f);
        Assert.Equal(new Vector3(1, 1, 1), particle.transform.localScale);

        effect.Panuse(true);
        Assert.True(particle.isPaused);
        effect.Panuse(false);
        Assert.True(particle.isPlaying);
    }

    [Fact]
    public void OnEnableLogsASkeletonWithoutAnimation()
    {
        ParticleSystem particle;
        RectTransform rect;
        EffectOfflineData effect = MakeEffect(out particle, out rect);
        // Only the first skeleton gets a state with the "animation" clip; the second has none and
        // is the one expected in the log.
        effect.m_SkeleAnim = new SkeletonAnimation[] { new GameObject("Good").AddComponent<SkeletonAnimation>(), new GameObject("Bad").AddComponent<SkeletonAnimation>() };
        effect.m_SkeleAnim[0].state = new Spine.AnimationState("animation");

        // The stub sends OnEnable only when the active flag changes, so the object is turned off
        // first.
        effect.gameObject.SetActive(false);
        string log = CaptureConsole(delegate { effect.gameObject.SetActive(true); });

        Assert.Equal("Bad动画名称错误，不是animation", log.Trim());
    }

    [Fact]
    public void RegisterEventReusesTheListenerAndKeepsTheLastParams()
    {
        GameObject button = new GameObject("Button");
        // Registering the same object again returns the same listener and replaces all three
        // parameters, so the ones not given become null.
        EventTriggerListener first = EventTriggerManager.RegisterEvent(button, 1, 2, 3);
        EventTriggerListener second = EventTriggerManager.RegisterEvent(button, "a");

        Assert.Same(first, second);
        Assert.Equal("a", second.m_Param1);
        Assert.Null(second.m_Param2);
        Assert.Null(second.m_Param3);
    }
}
