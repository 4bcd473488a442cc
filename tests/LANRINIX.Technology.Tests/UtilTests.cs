/*
 * ListLog collects each log call as "Type: message" under a lock, so background threads can write
 * to it while tests read it. The tests check that BackgroundPollingThread raises PollEvent at the
 * default interval and stops cleanly, that ThreadSafeObject serialises callbacks, that
 * ThreadSyncObject runs queued calls one at a time and returns their results or wraps their
 * exceptions, and that LogConsumer forwards to its logger.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using LANRINIX.Technology.Util;
using Xunit;

namespace LANRINIX.Technology.Tests
{
    class ListLog : ILog
    {
        public readonly List<string> Lines = new List<string>();
        public void Log(string message, LogMessageType type)
        {
            // Locked because worker threads in the tested classes log while the test thread may be
            // reading.
            lock (Lines) Lines.Add(type + ": " + message);
        }
    }

    public class UtilTests
    {
        [Fact]
        public void PollingThreadRaisesAtTheDefaultIntervalAndStops()
        {
            int saved = BackgroundPollingThread.DefaultPollInterval;
            // The constructor takes the interval from DefaultPollInterval, so it is lowered just
            // for this construction and restored at once; other pollers keep the default.
            BackgroundPollingThread.DefaultPollInterval = 100;
            var log = new ListLog();
            var poller = new BackgroundPollingThread(log);
            BackgroundPollingThread.DefaultPollInterval = saved;
            int polls = 0;
            poller.PollEvent += (s, e) => Interlocked.Increment(ref polls);

            poller.Start();
            Thread.Sleep(450);
            poller.Stop();
            int atStop = polls;
            Thread.Sleep(250);

            Assert.False(poller.Active);
            // 450 ms at a 100 ms interval gives about 4 polls; the range 3 to 6 allows for
            // scheduling jitter.
            Assert.InRange(atStop, 3, 6);
            // No PollEvent fires in the 250 ms after Stop.
            Assert.Equal(atStop, polls);
            Assert.Contains("Debug: Background polling thread stopping..", log.Lines);
        }

        [Fact]
        public void ThreadSafeObjectRunsCallbacksUnderItsLock()
        {
            var list = new List<int>();
            using (var safe = new ThreadSafeObject<List<int>>(list))
            {
                var threads = new List<Thread>();
                for (int t = 0; t < 4; t++)
                {
                    var thread = new Thread(() =>
                    {
                        for (int i = 0; i < 1000; i++)
                            safe.SafeWrite(l => l.Add(i));
                    });
                    threads.Add(thread);
                    thread.Start();
                }
                threads.ForEach(th => th.Join());

                int seen = 0;
                // SafeRead nested inside SafeWrite on the same thread must not block.
                safe.SafeWrite(l => safe.SafeRead(inner => seen = inner.Count));
                // 4 threads × 1000 adds; any lost update would leave fewer than 4000.
                Assert.Equal(4000, seen);
            }
        }

        [Fact]
        public void ThreadSyncObjectRunsOneAtATimeAndReturnsOrRethrows()
        {
            var sync = new ThreadSyncObject();
            int running = 0, most = 0;
            Func<int, int> work = x =>
            {
                int now = Interlocked.Increment(ref running);
                most = Math.Max(most, now);
                Thread.Sleep(20);
                Interlocked.Decrement(ref running);
                return x * 2;
            };
            var results = new List<IAsyncResult>();
            for (int i = 0; i < 5; i++)
                results.Add(sync.BeginInvoke(work, new object[] { i }));

            for (int i = 0; i < 5; i++)
                Assert.Equal(i * 2, sync.EndInvoke(results[i]));
            // The peak count of concurrent runs stays at 1, so the five queued calls never
            // overlap.
            Assert.Equal(1, most);

            Action fails = () => { throw new InvalidOperationException("callee"); };
            var failed = sync.BeginInvoke(fails, null);
            // The callee's exception reaches EndInvoke wrapped in a TargetInvocationException,
            // with the original as InnerException.
            var thrown = Assert.Throws<TargetInvocationException>(() => sync.EndInvoke(failed));
            Assert.Equal("callee", thrown.InnerException.Message);
        }

        [Fact]
        public void LogConsumerForwardsToItsLogger()
        {
            var log = new ListLog();
            new LogConsumer(log).Log("hello", LogMessageType.Warning);
            Assert.Equal(new[] { "Warning: hello" }, log.Lines);
        }
    }
}
