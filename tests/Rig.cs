using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A started host program, driven by typed commands as a user would.</summary>
    public class Rig
    {
        public readonly HostProgram Program;
        readonly ConcurrentQueue<(string Name, string Value)> history = new ConcurrentQueue<(string, string)>();

        public Rig(string config)
        {
            Program = new HostProgram(Path.Combine(AppContext.BaseDirectory, config));
            Program.OutputChanged += (name, value) => history.Enqueue((name, value));
            Program.Start();
        }

        /// <summary>Types each command; events run on their own threads, so give each a moment.</summary>
        public void Send(params string[] commands)
        {
            foreach (var command in commands)
            {
                Assert.Null(Program.Command(command));
                Thread.Sleep(40);
            }
        }

        /// <summary>Pushes and releases a digital input.</summary>
        public void Press(string input)
        {
            Send(input + " 1", input + " 0");
        }

        public static void Until(Func<bool> condition, int timeoutMs)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.ElapsedMilliseconds < timeoutMs)
                Thread.Sleep(20);
        }

        public void WaitFor(string output, string expected, int timeoutMs = 5000)
        {
            Until(() => Program.Get(output) == expected, timeoutMs);
            Assert.Equal(expected, Program.Get(output));
        }

        /// <summary>Where the output history stands now, for Saw.</summary>
        public int Mark()
        {
            return history.Count;
        }

        /// <summary>Waits until the output took the value at some point after the mark.</summary>
        public void Saw(int mark, string output, string expected, int timeoutMs = 5000)
        {
            Until(() => history.Skip(mark).Contains((output, expected)), timeoutMs);
            Assert.Contains((output, expected), history.Skip(mark));
        }
    }
}
