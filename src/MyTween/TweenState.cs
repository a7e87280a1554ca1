/*
 * Holds one running tween: its start and end values, timing, easing, loop settings and callbacks.
 * Construction registers it with the Tween runner at once. The lerp function must therefore be set
 * before the runner's next frame, because Update calls it with no null check. Each tick advances
 * CurTime, lets the lerp closure apply the value and reports the time step. When the end is
 * reached, it either restarts for another pass or asks the runner to remove it, and the runner
 * then calls the completion callback.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace MyTween
{
    public class TweenState
    {
        /// <summary>
        /// Counts the passes left, where 0 means endless. With SetLoop(3), the end of the first
        /// pass leaves 2, the second leaves 1, and the third queues removal, giving three passes.
        /// </summary>
        public uint Loop = 1;
        /// <summary>
        /// Keeps the enum's default until SetLoop is called; SetLoop itself defaults to PingPong.
        /// </summary>
        public LoopType LoopType;
        /// <summary>
        /// 动画时间
        /// </summary>
        public float TweenTime;

        /// <summary>
        /// 当前动画的时间
        /// </summary>
        public float CurTime;

        internal float StartTime;

        /// <summary>
        /// 动画开始状态值
        /// </summary>
        internal ValueType StartState;

        /// <summary>
        /// 动画结束状态值
        /// </summary>
        internal ValueType EndState;

        /// <summary>
        /// 是否受Time.Scale影响
        /// </summary>
        internal bool IgnoreTimeScale;

        internal Ease.EaseType easeType;

        protected Action OnStartCallBack;

        protected Action<float> OnUpdateCallBack;

        protected Action OnCompletCallBack;

        protected Action<TweenState> LerpFunc;

        bool started;

        /// <param name="startState">开始状态</param>
        /// <param name="endState">结束状态</param>
        /// <param name="tweenTime">动画时间</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="ignoreTimeScale">是否受Time.Scale影响</param>
        public TweenState(ValueType startState, ValueType endState, float tweenTime, float startTime, bool ignoreTimeScale = true)
        {
            StartState = startState;
            EndState = endState;
            TweenTime = tweenTime;
            StartTime = startTime;
            IgnoreTimeScale = ignoreTimeScale;
            SetEaseType(Ease.EaseType.Liner);
            Tween.Instance.AddTweenState(this);
        }

        /// <summary>
        /// 由Tween类中的Update方法调用,在外部不用调用,
        /// </summary>
        public void Update()
        {
            // started is cleared at each loop restart, so OnStart fires once at the beginning of
            // every pass, not only the first, even while a time scale of 0 holds CurTime at 0.
            if (!started && OnStartCallBack != null)
            {
                OnStartCallBack();
            }
            started = true;

            var previousTime = CurTime;
            if (!IgnoreTimeScale)
            {
                CurTime += Time.deltaTime;
                LerpFunc(this);
            }
            else
            {
                // Unscaled time is measured from StartTime rather than added up, which is why
                // StartTime is reset at each loop restart.
                CurTime = Time.realtimeSinceStartup - StartTime;
                LerpFunc(this);
            }

            if (OnUpdateCallBack != null)
            {
                OnUpdateCallBack(CurTime - previousTime);
            }

            // With TweenTime 0 and CurTime 0, the division gives NaN. The comparison then fails
            // and the pass does not end on that tick.
            if (CurTime / TweenTime >= 1)
            {
                started = false;
                if (LoopType == LoopType.PingPong)
                {
                    // Swapping the two values reverses direction for the next pass, so a PingPong
                    // tween from 0 to 1 runs from 1 to 0 next.
                    var data = StartState;
                    StartState = EndState;
                    EndState = data;
                }
                if (Loop == 0)
                {
                    CurTime = 0;
                    StartTime = Time.realtimeSinceStartup;
                }
                else if (Loop > 1)
                {
                    // Resetting to 0 discards any overshoot past TweenTime from the last tick.
                    CurTime = 0;
                    StartTime = Time.realtimeSinceStartup;
                    Loop--;
                }
                else
                {
                    Tween.Instance.RemoveTweenState(this);
                }
            }
        }

        internal protected void CompletCallBack()
        {
            if (OnCompletCallBack != null)
            {
                OnCompletCallBack();
            }
        }

        /// <summary>
        /// Each setter replaces the previous callback rather than adding to it, and returns this so
        /// calls can be chained.
        /// </summary>
        public TweenState OnStart(Action OnStart)
        {
            OnStartCallBack = OnStart;
            return this;
        }

        public TweenState OnUpdate(Action<float> OnUpdate)
        {
            OnUpdateCallBack = OnUpdate;
            return this;
        }

        public TweenState OnComplet(Action OnComplet)
        {
            OnCompletCallBack = OnComplet;
            return this;
        }

        public TweenState SetLerp(Action<TweenState> LerpFunc)
        {
            this.LerpFunc = LerpFunc;
            return this;
        }

        public TweenState SetEaseType(Ease.EaseType type)
        {
            easeType = type;
            return this;
        }

        /// <summary>
        /// 设置循环
        /// </summary>
        /// <param name="loop">循环次数0为无限循环</param>
        /// <param name="loopType">循环方式</param>
        public TweenState SetLoop(uint loop = 1, LoopType loopType = MyTween.LoopType.PingPong)
        {
            Loop = loop;
            LoopType = loopType;
            return this;
        }
    }
}
