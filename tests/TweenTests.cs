/*
 * Starts tweens on new objects through the TweenEx extensions and plays them with Engine.Frame in
 * quarter-second steps, checking each target halfway through and at the end of a one-second tween.
 * Later tests check callback counts, the Restart, PingPong and endless loop kinds, time scale, and
 * removal through Tween.Instance. Each tween starts from the target's value at the moment it is
 * made, so a test can chain tweens on one object by first playing out the one before.
 */
using System.Collections.Generic;
using MyTween;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Time and Tween.Instance are static, so no two tests may play frames at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TweenTests
{
    // A quarter second adds up exactly in floats, so passes end on the frame they should.
    static void Frames(int count)
    {
        for (var i = 0; i < count; i++)
        {
            // Each call sets Time.deltaTime to 0.25 × timeScale and runs every MonoBehaviour's
            // Update once, so four calls play one second.
            Engine.Frame(0.25f);
        }
    }

    [Fact]
    public void DoAlphaTweensTheCanvasGroup()
    {
        var group = new CanvasGroup();
        group.DoAlpha(0, 1);
        Frames(2);
        // Two frames are half of the one-second tween: 1 × 0.5 + 0 × 0.5 = 0.5.
        Assert.Equal(0.5f, group.alpha);
        Frames(2);
        Assert.Equal(0f, group.alpha);
    }

    [Fact]
    public void DoFillAmountTweensTheImage()
    {
        var image = new Image();
        image.DoFillAmount(0.5f, 1);
        Frames(2);
        // Halfway from the starting fillAmount of 1 to 0.5.
        Assert.Equal(0.75f, image.fillAmount);
        Frames(2);
        Assert.Equal(0.5f, image.fillAmount);
    }

    [Fact]
    public void DoAphachTweensAlphaAndKeepsTheOtherChannels()
    {
        var image = new Image { color = new Color(0.2f, 0.4f, 0.6f, 1) };
        image.DoAphach(0, 1);
        Frames(2);
        // Only alpha moves, from 1 to 0; r, g and b keep the values set before the tween.
        Assert.Equal((0.2f, 0.4f, 0.6f, 0.5f), (image.color.r, image.color.g, image.color.b, image.color.a));
        Frames(2);
        Assert.Equal((0.2f, 0.4f, 0.6f, 0f), (image.color.r, image.color.g, image.color.b, image.color.a));
    }

    [Fact]
    public void DoLocalScaleTweensTheScale()
    {
        var transform = new Transform();
        transform.DoLocalScale(new Vector3(3, 5, 1), 1);
        Frames(2);
        // Halfway from the starting scale (1, 1, 1) to (3, 5, 1).
        Assert.Equal((2f, 3f, 1f), (transform.localScale.x, transform.localScale.y, transform.localScale.z));
        Frames(2);
        Assert.Equal((3f, 5f, 1f), (transform.localScale.x, transform.localScale.y, transform.localScale.z));
    }

    [Fact]
    public void DoLocalMoveTweensThePosition()
    {
        var transform = new Transform();
        transform.DoLocalMove(new Vector3(2, 4, 6), 1);
        Frames(2);
        Assert.Equal((1f, 2f, 3f), (transform.localPosition.x, transform.localPosition.y, transform.localPosition.z));
        Frames(2);
        Assert.Equal((2f, 4f, 6f), (transform.localPosition.x, transform.localPosition.y, transform.localPosition.z));

        // This tween starts from the current x of 2, so halfway is 3, while y and z stay at 4 and
        // 6.
        transform.DoLocalMoveX(4, 1);
        Frames(2);
        Assert.Equal((3f, 4f, 6f), (transform.localPosition.x, transform.localPosition.y, transform.localPosition.z));
        Frames(2);
        // The x tween reached 4 two frames earlier. This one starts from y = 4, so halfway is 2.
        transform.DoLocalMoveY(0, 1);
        Frames(2);
        Assert.Equal((4f, 2f, 6f), (transform.localPosition.x, transform.localPosition.y, transform.localPosition.z));
        Frames(2);
        Assert.Equal((4f, 0f, 6f), (transform.localPosition.x, transform.localPosition.y, transform.localPosition.z));
    }

    [Fact]
    public void DoAnchorPostion3DMoveTweensTheAnchoredPosition()
    {
        var transform = new RectTransform();
        transform.DoAnchorPostion3DMove(new Vector3(-2, 4, 8), 1);
        Frames(2);
        var halfway = transform.anchoredPosition3D;
        Assert.Equal((-1f, 2f, 4f), (halfway.x, halfway.y, halfway.z));
        Frames(2);
        var end = transform.anchoredPosition3D;
        Assert.Equal((-2f, 4f, 8f), (end.x, end.y, end.z));
    }

    [Fact]
    public void DoLocalRotateTweensTheRotation()
    {
        var transform = new Transform();
        transform.DoLocalRotate(new Vector3(0, 0, 90), 1);
        Frames(2);
        // The quaternion is eased component by component, halfway from (0, 0, 0, 1) to (0, 0, 0.707, 0.707).
        Assert.Equal(0.3536f, transform.localRotation.z, 3);
        Assert.Equal(0.8536f, transform.localRotation.w, 3);
        Frames(2);
        Assert.Equal(90f, transform.localEulerAngles.z, 3);

        // This tween starts from the 90 degree rotation (0, 0, 0.707, 0.707) and heads for about
        // (0, 0, 1, 0). Halfway, z is (0.707 + 1) / 2 = 0.8536 and w is 0.707 / 2 = 0.3536.
        transform.DoLocalRotateZ(180, 1);
        Frames(2);
        Assert.Equal(0.8536f, transform.localRotation.z, 3);
        Assert.Equal(0.3536f, transform.localRotation.w, 3);
        Frames(2);
        // At the end the quaternion is a half turn about z alone, so x and y read 0.
        Assert.Equal(180f, transform.localEulerAngles.z, 3);
        Assert.Equal(0f, transform.localEulerAngles.x, 3);
        Assert.Equal(0f, transform.localEulerAngles.y, 3);
    }

    [Fact]
    public void CallbacksFireAtEachPassEachFrameAndOnceAtTheEnd()
    {
        var starts = 0;
        var updates = new List<float>();
        var completes = 0;
        // Two passes of half a second each take four frames. Starts count the passes begun. The
        // four update entries are the 0.25 handed to OnUpdate on each frame the tween played, and
        // the two frames after it add none.
        new CanvasGroup().DoAlpha(0, 0.5f).SetLoop(2, LoopType.Restart)
            .OnStart(() => starts++).OnUpdate(updates.Add).OnComplet(() => completes++);
        Frames(1);
        Assert.Equal((1, 0), (starts, completes));
        Frames(2);
        Assert.Equal((2, 0), (starts, completes));
        Frames(3);
        // After six frames both passes have played, and the complete callback has fired once, not
        // once per pass.
        Assert.Equal((2, 1), (starts, completes));
        Assert.Equal(new[] { 0.25f, 0.25f, 0.25f, 0.25f }, updates);
    }

    [Fact]
    public void LoopsRestartPingPongOrRepeatForever()
    {
        var restart = new CanvasGroup { alpha = 0 };
        var pingPong = new CanvasGroup { alpha = 0 };
        var forever = new CanvasGroup { alpha = 0 };
        var completed = new List<string>();
        // Each pass takes two frames. Restart goes from 0 to 1 again on every pass. PingPong plays
        // 0 to 1 and then 1 to 0, ending its two passes on frame four and holding 0 after that.
        // SetLoop(0) repeats without end.
        restart.DoAlpha(1, 0.5f).SetLoop(3, LoopType.Restart).OnComplet(() => completed.Add("restart"));
        pingPong.DoAlpha(1, 0.5f).SetLoop(2, LoopType.PingPong).OnComplet(() => completed.Add("pingPong"));
        forever.DoAlpha(1, 0.5f).SetLoop(0).OnComplet(() => completed.Add("forever"));
        var restartValues = new List<float>();
        var pingPongValues = new List<float>();
        for (var i = 0; i < 6; i++)
        {
            Frames(1);
            restartValues.Add(restart.alpha);
            pingPongValues.Add(pingPong.alpha);
        }
        Assert.Equal(new[] { 0.5f, 1, 0.5f, 1, 0.5f, 1 }, restartValues);
        Assert.Equal(new[] { 0.5f, 1, 0.5f, 0, 0, 0 }, pingPongValues);
        // Frame 27 is halfway through the fourteenth pass of the tween that never completes.
        Frames(21);
        // PingPong finishes on frame four, before Restart on frame six, and the endless tween
        // never completes.
        Assert.Equal(new[] { "pingPong", "restart" }, completed);
        Assert.Equal(0.5f, forever.alpha);
    }

    [Fact]
    public void ATimeScaleOfZeroFreezesOnlyScaledTweens()
    {
        var unscaled = new CanvasGroup();
        var scaled = new CanvasGroup();
        // With timeScale 0 each frame's deltaTime is 0. Only the tween made with true as its third
        // argument moves, by 0.25 s a frame.
        Time.timeScale = 0;
        try
        {
            unscaled.DoAlpha(0, 1, true);
            scaled.DoAlpha(0, 1);
            Frames(2);
        }
        finally
        {
            // Restored in finally, so later tests that share the static clock are not frozen even
            // if a step above throws.
            Time.timeScale = 1;
        }
        Assert.Equal(0.5f, unscaled.alpha);
        Assert.Equal(1f, scaled.alpha);
    }

    [Fact]
    public void RemovingCompletesOnceAndIgnoresStatesNotRegistered()
    {
        var group = new CanvasGroup();
        var completes = 0;
        var state = group.DoAlpha(0, 1).OnComplet(() => completes++);
        Frames(1);
        Tween.Instance.RemoveTweenState(state);
        // The second call on the same state does not complete it again, so the count stays 1.
        Tween.Instance.RemoveTweenState(state);
        Frames(1);
        Assert.Equal(1, completes);
        // 0.5 is two frames of progress, so the state still played the frame after the removal
        // calls and then stopped.
        Assert.Equal(0.5f, group.alpha);

        // The state is no longer registered, so this call neither completes it again nor moves
        // alpha.
        Tween.Instance.RemoveTweenState(state);
        Frames(4);
        Assert.Equal(1, completes);
        Assert.Equal(0.5f, group.alpha);
    }
}
