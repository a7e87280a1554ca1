namespace MyTween
{
    /// <summary>
    /// How a TweenState plays each pass after the first.
    /// </summary>
    public enum LoopType
    {
        /// <summary>
        /// 每次从开始状态重新播放
        /// </summary>
        Restart,

        /// <summary>
        /// 每次播放后交换开始与结束状态
        /// </summary>
        PingPong,
    }
}
