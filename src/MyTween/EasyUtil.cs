/*
 * Eases between two values of the same type by applying Ease.Smooth to each component separately,
 * with one shared progress value and one ease type. Every overload is the float version repeated
 * per field. The TweenEx closures pass CurTime / TweenTime as the progress. The class keeps no
 * state between calls.
 */
using UnityEngine;

namespace MyTween
{
    class EasyUtil
    {
        /// <summary>
        /// 平滑插入值
        /// </summary>
        public static float TweenSmooth(float from, float to, float lerp, MyTween.Ease.EaseType type)
        {
            return MyTween.Ease.Smooth(from, to, lerp, type);
        }

        /// <summary>
        /// 平滑插入值
        /// </summary>
        public static Vector2 TweenSmooth(Vector2 from, Vector2 to, float lerp, MyTween.Ease.EaseType type)
        {
            // The zero vector only serves as a container. Each component is overwritten below, and
            // the result's x depends only on the two x inputs, and likewise for the other axes.
            Vector2 tv = Vector2.zero;
            tv.x = MyTween.Ease.Smooth(from.x, to.x, lerp, type);
            tv.y = MyTween.Ease.Smooth(from.y, to.y, lerp, type);
            return tv;
        }

        /// <summary>
        /// 平滑插入值
        /// </summary>
        public static Vector3 TweenSmooth(Vector3 from, Vector3 to, float lerp, MyTween.Ease.EaseType type)
        {
            Vector3 tv = Vector3.zero;
            tv.x = MyTween.Ease.Smooth(from.x, to.x, lerp, type);
            tv.y = MyTween.Ease.Smooth(from.y, to.y, lerp, type);
            tv.z = MyTween.Ease.Smooth(from.z, to.z, lerp, type);
            return tv;
        }

        /// <summary>
        /// 平滑插入值
        /// </summary>
        public static Vector4 TweenSmooth(Vector4 from, Vector4 to, float lerp, MyTween.Ease.EaseType type)
        {
            Vector4 tv = Vector4.zero;
            tv.x = MyTween.Ease.Smooth(from.x, to.x, lerp, type);
            tv.y = MyTween.Ease.Smooth(from.y, to.y, lerp, type);
            tv.z = MyTween.Ease.Smooth(from.z, to.z, lerp, type);
            tv.w = MyTween.Ease.Smooth(from.w, to.w, lerp, type);
            return tv;
        }

        /// <summary>
        /// 平滑插入颜色
        /// </summary>
        public static Color TweenSmooth(Color from, Color to, float lerp, MyTween.Ease.EaseType type)
        {
            // White is only a starting container. All four channels, alpha included, are
            // overwritten, so no channel of white survives into the result.
            Color tv = Color.white;
            tv.r = MyTween.Ease.Smooth(from.r, to.r, lerp, type);
            tv.g = MyTween.Ease.Smooth(from.g, to.g, lerp, type);
            tv.b = MyTween.Ease.Smooth(from.b, to.b, lerp, type);
            tv.a = MyTween.Ease.Smooth(from.a, to.a, lerp, type);
            return tv;
        }

        /// <summary>
        /// 平滑插入旋转
        /// </summary>
        public static Quaternion TweenSmooth(Quaternion from, Quaternion to, float lerp, MyTween.Ease.EaseType type)
        {
            // The identity rotation is only a container. All four raw quaternion components are
            // replaced by eased values, so the easing runs on x, y, z and w directly rather than
            // on angles.
            Quaternion tq = Quaternion.Euler(0, 0, 0);
            tq.x = MyTween.Ease.Smooth(from.x, to.x, lerp, type);
            tq.y = MyTween.Ease.Smooth(from.y, to.y, lerp, type);
            tq.z = MyTween.Ease.Smooth(from.z, to.z, lerp, type);
            tq.w = MyTween.Ease.Smooth(from.w, to.w, lerp, type);
            return tq;
        }
    }
}
