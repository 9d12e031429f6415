/*
 * Carries a single read-only value of type T with an event.
 */
using System;

namespace PelteTix.Helpers
{
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
