namespace MyTween
{
    /// <summary>
    /// Ease curves: how a tween moves from its start to its end value as its progress goes from 0
    /// to 1.
    /// </summary>
    public class Ease
    {
        public enum EaseType
        {
            Liner,
        }

        /// <summary>
        /// 按缓动类型插值
        /// </summary>
        public static float Smooth(float from, float to, float lerp, EaseType type)
        {
            // Progress past 1 holds at 1, so the last frame of a tween lands exactly on its end
            // value. Liner is the only ease type, the straight line from from to to.
            if (lerp > 1)
            {
                lerp = 1;
            }
            return from * (1 - lerp) + to * lerp;
        }
    }
}
