/*
 * Generic event argument that carries one read-only value, set once by the constructor;
 * ScreenCapturer uses it to pass a screen's device name.
 */
using System;

namespace MonitorCore
{
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value)
        {
            m_Value = value;
        }

        #region Fields (1) 

        private T m_Value;

        #endregion Fields 

        #region Properties (1) 

        public T Value
        {
            get
            {
                return m_Value;
            }
        }

        #endregion Properties 
    }
}
