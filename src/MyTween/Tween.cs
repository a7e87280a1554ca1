/*
 * Drives every active TweenState from one lazily created scene object. Each frame it ticks all
 * registered states, then completes and drops those that asked to be removed during that tick.
 * States add themselves when constructed and queue their own removal, so removals pass through a
 * second list instead of being applied mid-iteration.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MyTween
{
    public class Tween : MonoBehaviour
    {
        List<TweenState> tweenStates;
        List<TweenState> removeTweenState;
        static Tween instance;

        public static Tween Instance
        {
            get
            {
                if (instance == null)
                {
                    // The object is created on first access. Init must run here because the lists
                    // exist only after it; while they are null, Update and AddTweenState do
                    // nothing.
                    instance = new GameObject("Tween").AddComponent<Tween>();
                    instance.Init();
                }
                return instance;
            }
        }

        private void Init()
        {
            tweenStates = new List<TweenState>();
            removeTweenState = new List<TweenState>();
        }

        void Update()
        {
            if (tweenStates != null && tweenStates.Count > 0)
            {
                foreach (var tween in tweenStates)
                {
                    tween.Update();
                }

                // Removal runs only after every state has been ticked, because removing from
                // tweenStates inside the loop above would break its enumeration. The Contains
                // check means a state queued twice completes only once.
                foreach (var tween in removeTweenState)
                {
                    if (tweenStates.Contains(tween))
                    {
                        tween.CompletCallBack();
                        tweenStates.Remove(tween);
                    }
                }
            }
            if (removeTweenState != null && removeTweenState.Count > 0)
            {
                removeTweenState.Clear();
            }
        }

        /// <summary>
        /// 添加动画状态
        /// </summary>
        public void AddTweenState(TweenState state)
        {
            if (tweenStates != null)
            {
                tweenStates.Add(state);
            }
        }

        /// <summary>
        /// 移除动画状态
        /// </summary>
        public void RemoveTweenState(TweenState state)
        {
            if (tweenStates != null && tweenStates.Contains(state))
            {
                removeTweenState.Add(state);
            }
        }
    }
}
