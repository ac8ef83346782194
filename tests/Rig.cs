using System;
using System.Diagnostics;
using System.IO;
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

        public Rig(string config)
        {
            Program = new HostProgram(Path.Combine(AppContext.BaseDirectory, config));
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

        public void WaitFor(string output, string expected, int timeoutMs = 5000)
        {
            var clock = Stopwatch.StartNew();
            while (Program.Get(output) != expected && clock.ElapsedMilliseconds < timeoutMs)
                Thread.Sleep(20);
            Assert.Equal(expected, Program.Get(output));
        }
    }
}
