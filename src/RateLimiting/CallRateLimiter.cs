using System;
using System.Collections.Generic;
using System.Threading;

namespace RateLimiting {
	/// <summary>
	/// Keeps calls to one method at or under a number per minute: a call that would exceed it
	/// waits until the oldest call of the last minute has aged out.
	/// </summary>
	internal class CallRateLimiter {
		private int maxCallsPerMinute;
		private Queue<DateTime> callTimes = new Queue<DateTime>();
		private DateTime lastAPICallTime = DateTime.Now;

		internal CallRateLimiter(int maxCallsPerMinute) {
			this.maxCallsPerMinute = maxCallsPerMinute;
		}

		internal int GetMaxCallsPerMinute() {
			lock (callTimes) {
				return maxCallsPerMinute;
			}
		}

		internal void SetMaxCallsPerMinute(int value) {
			lock (callTimes) {
				maxCallsPerMinute = value;
			}
		}

		internal DateTime GetLastAPICallTime() {
			lock (callTimes) {
				return lastAPICallTime;
			}
		}

		/// <summary>
		/// Records a call, first sleeping as long as the calls of the last minute are at the limit.
		/// </summary>
		internal void ThrottleAPICall() {
			lock (callTimes) {
				while (true) {
					DateTime now = DateTime.Now;
					while (callTimes.Count > 0 && (now - callTimes.Peek()).TotalMinutes >= 1)
						callTimes.Dequeue();
					if (maxCallsPerMinute <= 0 || callTimes.Count < maxCallsPerMinute)
						break;
					TimeSpan wait = callTimes.Peek().AddMinutes(1) - now;
					Monitor.Wait(callTimes, wait > TimeSpan.Zero ? wait : TimeSpan.FromMilliseconds(1));
				}
				lastAPICallTime = DateTime.Now;
				callTimes.Enqueue(lastAPICallTime);
			}
		}
	}
}
