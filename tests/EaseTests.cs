/*
 * Checks that Ease.Smooth draws a straight line and holds at progress 1, then that
 * EasyUtil.TweenSmooth eases each component of a float, vector, Color or Quaternion on its own.
 */
using MyTween;
using UnityEngine;
using Xunit;

public class EaseTests
{
    const Ease.EaseType Liner = Ease.EaseType.Liner;

    [Fact]
    public void LinerIsAStraightLineThatHoldsAtOne()
    {
        Assert.Equal(2f, Ease.Smooth(2, 6, 0, Liner));
        // A quarter of the way from 2 to 6: 2 × 0.75 + 6 × 0.25 = 3.
        Assert.Equal(3f, Ease.Smooth(2, 6, 0.25f, Liner));
        Assert.Equal(0.7f, Ease.Smooth(0.1f, 0.7f, 1, Liner));
        // Progress 1.04 is held at 1. Without that hold it would give 0.1 × -0.04 + 0.7 × 1.04 =
        // 0.724.
        Assert.Equal(0.7f, Ease.Smooth(0.1f, 0.7f, 1.04f, Liner));
    }

    [Fact]
    public void TweenSmoothEasesEveryComponent()
    {
        Assert.Equal(5f, EasyUtil.TweenSmooth(0f, 10f, 0.5f, Liner));

        var from2 = new Vector2 { x = 0, y = 2 };
        var to2 = new Vector2 { x = 4, y = 6 };
        var v2 = EasyUtil.TweenSmooth(from2, to2, 0.5f, Liner);
        Assert.Equal((2f, 4f), (v2.x, v2.y));

        var v3 = EasyUtil.TweenSmooth(new Vector3(0, 2, 4), new Vector3(2, 6, 0), 0.5f, Liner);
        Assert.Equal((1f, 4f, 2f), (v3.x, v3.y, v3.z));

        var v4 = EasyUtil.TweenSmooth(new Vector4 { x = 0, y = 2, z = 4, w = 6 }, new Vector4 { x = 2, y = 6, z = 0, w = 8 }, 0.5f, Liner);
        Assert.Equal((1f, 4f, 2f, 7f), (v4.x, v4.y, v4.z, v4.w));

        var color = EasyUtil.TweenSmooth(new Color(0, 0.5f, 1, 0), new Color(1, 0, 0, 0.5f), 0.5f, Liner);
        Assert.Equal((0.5f, 0.25f, 0.5f, 0.25f), (color.r, color.g, color.b, color.a));

        var from = new Quaternion { x = 0, y = 0.5f, z = 1, w = 0 };
        // Each component goes halfway on its own, y from 0.5 to 0 giving 0.25. The result is
        // expected as it is, not normalized.
        var q = EasyUtil.TweenSmooth(from, new Quaternion { x = 1, y = 0, z = 0, w = 0.5f }, 0.5f, Liner);
        Assert.Equal((0.5f, 0.25f, 0.5f, 0.25f), (q.x, q.y, q.z, q.w));
    }
}
