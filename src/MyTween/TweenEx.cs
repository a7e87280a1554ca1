/*
 * Extension methods that start tweens on transform and UI properties. Each one reads the
 * property's current value as the start and builds a TweenState, whose constructor registers it
 * with the Tween runner straight away. It then attaches a lerp closure that, on each tick, writes
 * the eased value for CurTime / TweenTime back to the property. The returned state can be chained
 * with ease, loop and callback setters before the next frame. The single-axis variants fix the
 * other axes at their values at call time and pass on to the full versions.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace MyTween
{
    public static class TweenEx
    {
        public static TweenState DoAlpha(this CanvasGroup canvasGroup, float EndState, float TweenTime, bool IgnoreTimeScale = false)
        {
            // Time.realtimeSinceStartup is recorded as the start time, and it is only read when
            // IgnoreTimeScale is true. With TweenTime 0.5 and CurTime 0.25, the progress passed
            // below is 0.5. On the last frame CurTime can overshoot, so for example 0.52 gives
            // 1.04.
            TweenState state = new TweenState(canvasGroup.alpha, EndState, TweenTime, Time.realtimeSinceStartup, IgnoreTimeScale);
            return state.SetLerp
            (
                (tweenState) =>
                    {
                        canvasGroup.alpha = EasyUtil.TweenSmooth((float)tweenState.StartState, (float)tweenState.EndState, tweenState.CurTime / tweenState.TweenTime, tweenState.easeType);
                    }
            );
        }

        public static TweenState DoLocalScale(this Transform tr, Vector3 EndState, float TweenTime, bool IgnoreTimeScale = false)
        {
            TweenState state = new TweenState(tr.localScale, EndState, TweenTime, Time.realtimeSinceStartup, IgnoreTimeScale);
            return state.SetLerp((tweenState) =>
                {
                    // A destroyed Transform compares equal to null in Unity. The tween still runs
                    // to completion but stops writing to the object.
                    if (tr != null)
                    {
                        tr.localScale = EasyUtil.TweenSmooth((Vector3)tweenState.StartState, (Vector3)tweenState.EndState, tweenState.CurTime / tweenState.TweenTime, tweenState.easeType);
                    }
                }
            );
        }

        public static TweenState DoLocalMove(this Transform tr, Vector3 EndState, float TweenTime, bool IgnoreTimeScale = false)
        {
            TweenState state = new TweenState(tr.localPosition, EndState, TweenTime, Time.realtimeSinceStartup, IgnoreTimeScale);
            return state.SetLerp((tweenState) =>
                {
                    if (tr != null)
                    {
                        // This ratio divides by the TweenTime argument captured by the closure,
                        // not by the state's TweenTime field.
                        tr.localPosition = EasyUtil.TweenSmooth((Vector3)tweenState.StartState, (Vector3)tweenState.EndState, tweenState.CurTime / TweenTime, tweenState.easeType);
                    }
                }
            );
        }

        public static TweenState DoAnchorPostion3DMove(this RectTransform tr, Vector3 EndState, float TweenTime, bool IgnoreTimeScale = false)
        {
            TweenState state = new TweenState(tr.anchoredPosition3D, EndState, TweenTime, Time.realtimeSinceStartup, IgnoreTimeScale);
            return state.SetLerp((tweenState) =>
                {
                    if (tr != null)
                    {
                        tr.anchoredPosition3D = EasyUtil.TweenSmooth((Vector3)tweenState.StartState, (Vector3)tweenState.EndState, tweenState.CurTime / TweenTime, tweenState.easeType);
                    }
                }
            );
        }

        public static TweenState DoLocalMoveY(this Transform tr, float EndState, float TweenTime, bool IgnoreTimeScale = false)
        {
            // The x and z values are read once here. Any later change to them by other code is
            // overwritten by the tween on each frame.
            return tr.DoLocalMove(new Vector3(tr.localPosition.x, EndState, tr.localPosition.z), TweenTime, IgnoreTimeScale);
        }

        public static TweenState DoLocalMoveX(this Transform tr, float EndState, float TweenTime, bool IgnoreTimeScale = false)
        {
            return tr.DoLocalMove(new Vector3(EndState, tr.localPosition.y, tr.localPosition.z), TweenTime, IgnoreTimeScale);
        }

        public static TweenState DoLocalRotate(this Transform tr, Vector3 EndState, float TweenTime, bool IgnoreTimeScale = false)
        {
            // The Euler target is turned into a quaternion once, and the start is the current
            // local rotation.
            TweenState state = new TweenState(tr.localRotation, Quaternion.Euler(EndState), TweenTime, Time.realtimeSinceStartup, IgnoreTimeScale);
            return state.SetLerp((tweenState) =>
                {
                    if (tr != null)
                    {
                        tr.localRotation = EasyUtil.TweenSmooth((Quaternion)tweenState.StartState, (Quaternion)tweenState.EndState, tweenState.CurTime / tweenState.TweenTime, tweenState.easeType);
                    }
                }
            );
        }

        public static TweenState DoLocalRotateZ(this Transform tr, float EndState, float TweenTime, bool IgnoreTimeScale = false)
        {
            // Only z differs in the target, but the tween itself runs on the full quaternion built
            // from all three angles.
            return tr.DoLocalRotate(new Vector3(tr.localEulerAngles.x, tr.localEulerAngles.y, EndState), TweenTime, IgnoreTimeScale);
        }

        public static TweenState DoFillAmount(this Image image, float EndState, float TweenTime, bool IgnoreTimeScale = false)
        {
            TweenState state = new TweenState(image.fillAmount, EndState, TweenTime, Time.realtimeSinceStartup, IgnoreTimeScale);
            return state.SetLerp((State) =>
                {
                    if (image == null)
                    {
                        return;
                    }
                    // The closure reads the outer state variable instead of its parameter; both
                    // refer to the same TweenState.
                    image.fillAmount = EasyUtil.TweenSmooth((float)state.StartState, (float)state.EndState, state.CurTime / state.TweenTime, state.easeType);
                }
            );
        }

        public static TweenState DoAphach(this Image image, float EndState, float TweenTime, bool IgnoreTimeScale = false)
        {
            TweenState state = new TweenState(image.color.a, EndState, TweenTime, Time.realtimeSinceStartup, IgnoreTimeScale);
            return state.SetLerp((State) =>
                {
                    if (image == null)
                    {
                        return;
                    }
                    // The colour is read again on every tick, so r, g and b follow other changes
                    // to the image while only alpha is eased.
                    var color = image.color;
                    image.color = new Color(color.r, color.g, color.b, EasyUtil.TweenSmooth((float)state.StartState, (float)state.EndState, state.CurTime / state.TweenTime, state.easeType));
                }
            );
        }
    }
}
