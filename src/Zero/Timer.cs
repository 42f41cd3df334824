using System;
using UnityEngine;

namespace Zero
{
    /// <summary>
    /// Fires onTriggered once every interval seconds of game time while started, counting the
    /// triggers since the last Reset.
    /// </summary>
    public class Timer
    {
        float _interval;
        float _elapsed;
        float _delay;
        bool _running;

        public event Action<Timer> onTriggered;

        public long triggeredTimes { get; private set; }

        public Timer(float interval)
        {
            _interval = interval;
        }

        /// <summary>
        /// The first trigger comes delay + interval seconds from now; starting a running timer
        /// changes nothing.
        /// </summary>
        public void Start(float delay = 0)
        {
            if (_running)
            {
                return;
            }
            _running = true;
            _delay = delay;
            ILBridge.Ins.onUpdate += Tick;
        }

        public void Stop()
        {
            if (!_running)
            {
                return;
            }
            _running = false;
            ILBridge.Ins.onUpdate -= Tick;
        }

        /// <summary>
        /// New interval, count back to 0 and the wait restarts; a running timer keeps running.
        /// </summary>
        public void Reset(float interval)
        {
            _interval = interval;
            _elapsed = 0;
            _delay = 0;
            triggeredTimes = 0;
        }

        void Tick()
        {
            float dt = Time.deltaTime;
            if (_delay > 0)
            {
                _delay -= dt;
                if (_delay > 0)
                {
                    return;
                }
                dt = -_delay;
                _delay = 0;
            }
            _elapsed += dt;
            while (_running && _interval > 0 && _elapsed >= _interval)
            {
                _elapsed -= _interval;
                triggeredTimes++;
                if (onTriggered != null)
                {
                    onTriggered(this);
                }
            }
        }
    }
}
