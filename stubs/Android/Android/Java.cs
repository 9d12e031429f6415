// Stand-in for Xamarin.Android's Java bridge (Java.Lang.Object, Android.Runtime); plain managed objects here.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }
}

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object() { }
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
        /// <summary>The boxed value when the object wraps a string, long, double or bool.</summary>
        public object Value { get; private set; }
        public IntPtr Handle => IntPtr.Zero;
        public static implicit operator Object(string value) => new Object { Value = value };
        public static implicit operator Object(long value) => new Object { Value = value };
        public static implicit operator Object(double value) => new Object { Value = value };
        public static implicit operator Object(bool value) => new Object { Value = value };
        public override string ToString() => Value?.ToString() ?? base.ToString();
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { }
    }
}
