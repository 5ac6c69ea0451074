// Plain stand-in of Android's main looper and handlers: one queue of actions (due now or later) that
// the thread playing the phone's UI thread pumps (stubs/Device, or a test). A SynchronizationContext
// posting into the same queue makes awaits in app code resume on that thread, as on a phone.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
	public sealed class Looper
	{
		readonly object gate = new object ();
		readonly List<(DateTime due, long seq, Action action)> queue = new List<(DateTime, long, Action)> ();
		long seq;
		bool idle;
		Thread thread;

		Looper () { Queue = new MessageQueue (); }

		public static Looper MainLooper { get; } = new Looper ();
		public MessageQueue Queue { get; }

		public static Looper MyLooper () => MainLooper.thread == System.Threading.Thread.CurrentThread ? MainLooper : null;

		// Stand-in: the calling thread becomes the phone's UI thread.
		public static void PrepareMainLooper ()
		{
			MainLooper.thread = System.Threading.Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext (new LooperSynchronizationContext ());
		}

		internal void Enqueue (Action action, TimeSpan delay)
		{
			lock (gate) {
				queue.Add ((DateTime.UtcNow + delay, seq++, action));
				Monitor.PulseAll (gate);
			}
		}

		// The next action due, or null when none is due before until. When the queue runs dry the
		// idle handlers run once, outside the lock (handed back as the action), before the thread waits.
		Action Next (DateTime until)
		{
			lock (gate) {
				while (true) {
					var now = DateTime.UtcNow;
					int best = -1;
					for (int i = 0; i < queue.Count; i++)
						if (best < 0 || queue [i].due < queue [best].due || queue [i].due == queue [best].due && queue [i].seq < queue [best].seq)
							best = i;
					if (best >= 0 && queue [best].due <= now) {
						var action = queue [best].action;
						queue.RemoveAt (best);
						idle = false;
						return action;
					}
					if (!idle) {
						idle = true;
						return Queue.Idle;
					}
					if (now >= until)
						return null;
					Monitor.Wait (gate, (best >= 0 && queue [best].due < until ? queue [best].due : until) - now);
				}
			}
		}

		// Stand-in: runs what is due until done() holds or the time is up; true if done() held.
		public bool RunUntil (Func<bool> done, TimeSpan timeout)
		{
			var until = DateTime.UtcNow + timeout;
			while (!done ()) {
				var action = Next (until);
				if (action == null)
					return done ();
				action ();
			}
			return true;
		}

		// Stand-in: runs what is due for the given time.
		public void RunFor (TimeSpan time) => RunUntil (() => false, time);
	}

	public class MessageQueue
	{
		public interface IIdleHandler
		{
			bool QueueIdle ();
		}

		readonly List<IIdleHandler> idleHandlers = new List<IIdleHandler> ();

		public void AddIdleHandler (IIdleHandler handler) => idleHandlers.Add (handler);

		internal void Idle ()
		{
			foreach (var handler in idleHandlers.ToArray ())
				if (!handler.QueueIdle ())
					idleHandlers.Remove (handler);
		}
	}

	public class Handler
	{
		readonly Looper looper;

		public Handler () : this (Looper.MainLooper) { }
		public Handler (Looper looper) { this.looper = looper; }

		public bool Post (Action action)
		{
			looper.Enqueue (action, TimeSpan.Zero);
			return true;
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			looper.Enqueue (action, TimeSpan.FromMilliseconds (delayMillis));
			return true;
		}
	}

	sealed class LooperSynchronizationContext : SynchronizationContext
	{
		public override void Post (SendOrPostCallback d, object state) => Looper.MainLooper.Enqueue (() => d (state), TimeSpan.Zero);

		public override void Send (SendOrPostCallback d, object state)
		{
			if (Looper.MyLooper () != null)
				d (state);
			else {
				using (var done = new ManualResetEventSlim ()) {
					Post (s => { d (s); done.Set (); }, state);
					done.Wait ();
				}
			}
		}

		public override SynchronizationContext CreateCopy () => this;
	}
}
