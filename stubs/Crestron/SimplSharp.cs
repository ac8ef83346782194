// Stand-in for the SIMPL# runtime (Crestron.SimplSharp): locks, events and strings over .NET
// primitives, and the host-name resolver that the SIMPL+ start code installs.
using System;
using System.Net;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.SimplSharp
{
    public class CCriticalSection
    {
        readonly object gate = new object();

        public void Enter() { Monitor.Enter(gate); }
        public void Leave() { Monitor.Exit(gate); }
    }

    public class CEvent
    {
        /// <summary>
        /// Every CEvent here is auto-reset and starts unsignalled, since no constructor lets a
        /// caller choose otherwise, unlike SIMPL#, whose CEvent can be built to choose both.
        /// </summary>
        readonly AutoResetEvent signal = new AutoResetEvent(false);

        public void Close() { signal.Close(); }
        public bool Reset() { return signal.Reset(); }
        public bool Set() { return signal.Set(); }
        public bool Wait(int timeOutInMs) { return signal.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        readonly Mutex mutex = new Mutex();

        public void Close() { mutex.Close(); }
        public void ReleaseMutex() { mutex.ReleaseMutex(); }
        public bool WaitForMutex() { return mutex.WaitOne(); }
    }

    /// <summary>The string that SIMPL# hands to SIMPL+ callbacks.</summary>
    public class SimplSharpString
    {
        readonly string text;

        public SimplSharpString(string text) { this.text = text ?? ""; }

        public override string ToString() { return text; }

        public static implicit operator SimplSharpString(string text) { return new SimplSharpString(text); }
    }

    public class SocketInfo
    {
        public SocketInfo(int count, SplusObject owner) { }

        public string ResolveHostName(string hostName)
        {
            return Dns.GetHostAddresses(hostName)[0].ToString();
        }
    }

    public static class InitialParametersClass
    {
        public static Func<string, string> ResolveHostName;
    }
}
