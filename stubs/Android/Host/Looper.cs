// Stand-in for Android's main looper: one UI thread with a SynchronizationContext and a message queue.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Host
{
    public sealed class Looper : SynchronizationContext
    {
        /// <summary>
        /// The main looper's thread starts when this class is first used, and it runs as a
        /// background thread. Android's main looper runs on the process's own main thread instead.
        /// </summary>
        public static readonly Looper Main = new Looper();

        readonly object gate = new object();
        readonly List<(DateTime due, long seq, Action action)> queue = new List<(DateTime, long, Action)>();
        long seq;
        bool running;
        Thread thread;

        Looper()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == thread;

        public void Post(Action action, TimeSpan delay = default)
        {
            lock (gate)
            {
                queue.Add((DateTime.UtcNow + delay, seq++, action));
                Monitor.PulseAll(gate);
            }
        }

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent) d(state); else Invoke(() => d(state));
        }
        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public void Invoke(Action action)
        {
            if (IsCurrent) { action(); return; }
            Exception error = null;
            using var done = new ManualResetEventSlim();
            Post(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            done.Wait();
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        DateTime lastWork = DateTime.UtcNow;
        static int httpInFlight;

        static Looper()
        {
            // Requests in flight count as work: their answers come back to the UI thread.
            System.Diagnostics.DiagnosticListener.AllListeners.Subscribe(new Observer<System.Diagnostics.DiagnosticListener>(l =>
            {
                if (l.Name == "HttpHandlerDiagnosticListener")
                    l.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
                    {
                        if (e.Key == "System.Net.Http.HttpRequestOut.Start") Interlocked.Increment(ref httpInFlight);
                        else if (e.Key == "System.Net.Http.HttpRequestOut.Stop") Interlocked.Decrement(ref httpInFlight);
                    }));
            }));
        }

        class Observer<T> : IObserver<T>
        {
            readonly Action<T> next;
            public Observer(Action<T> next) { this.next = next; }
            public void OnNext(T value) => next(value);
            public void OnError(Exception error) { }
            public void OnCompleted() { }
        }

        /// <summary>Waits until nothing has run for <paramref name="quiet"/>, no work is due and no request is in flight.</summary>
        public void WaitIdle(TimeSpan quiet, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            lock (gate)
            {
                while (DateTime.UtcNow < end)
                {
                    var now = DateTime.UtcNow;
                    if (!running && now - lastWork >= quiet && Volatile.Read(ref httpInFlight) <= 0 && !queue.Exists(q => q.due <= now)) return;
                    Monitor.Wait(gate, 20);
                }
            }
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action next = null;
                lock (gate)
                {
                    if (running) lastWork = DateTime.UtcNow;
                    running = false;
                    Monitor.PulseAll(gate);
                    while (next == null)
                    {
                        var now = DateTime.UtcNow;
                        int best = -1;
                        for (int i = 0; i < queue.Count; i++)
                            if (best < 0 || queue[i].due < queue[best].due || (queue[i].due == queue[best].due && queue[i].seq < queue[best].seq)) best = i;
                        if (best >= 0 && queue[best].due <= now) { next = queue[best].action; queue.RemoveAt(best); running = true; }
                        else Monitor.Wait(gate, best < 0 ? 1000 : Math.Max(1, (int)(queue[best].due - now).TotalMilliseconds));
                    }
                }
                try { next(); }
                catch (Exception e) { Console.Error.WriteLine("Unhandled on main thread: " + e); }
            }
        }
    }
}
