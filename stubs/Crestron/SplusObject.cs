// Stand-in for the SIMPL+ runtime: the base class of every user module, its execution context,
// its waits and its NVRAM structures. Only the members that the modules call are here, plus the
// few that the host uses to start a module and watch its outputs.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII, eEncodingANSI, eEncodingUTF16 }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public delegate void WaitFunction(object stateInfo);

    /// <summary>A pending CreateWait: its function runs on its own thread once the time is up.</summary>
    public class Wait
    {
        readonly SplusObject owner;
        readonly string name;
        internal readonly ManualResetEvent Cancelled = new ManualResetEvent(false);

        internal Wait(SplusObject owner, string name)
        {
            this.owner = owner;
            this.name = name;
        }

        public void RemoveFromList()
        {
            owner.RemoveWait(name, this);
        }
    }

    public abstract class SplusObject
    {
        readonly ManualResetEvent initializationComplete = new ManualResetEvent(false);
        readonly Dictionary<string, Wait> waits = new Dictionary<string, Wait>();

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();
        protected SplusStructureBase NVRAM;

        public string InstanceName { get; }

        /// <summary>Raised with the output object and its new value each time an output changes.</summary>
        public event Action<object, string> OutputChanged;

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
        {
            this.InstanceName = InstanceName;
        }

        public abstract void LogosSplusInitialize();
        public abstract void LogosSimplSharpInitialize();
        public abstract object FunctionMain(object __obj__);

        /// <summary>The host's part once parameters are set: run FunctionMain and let it pass its wait.</summary>
        public void Start()
        {
            new Thread(() => FunctionMain(null)) { IsBackground = true, Name = InstanceName }.Start();
            initializationComplete.Set();
        }

        /// <summary>
        /// A hook for the host only: the stub's outputs call it so the host can watch values
        /// change.
        /// </summary>
        internal void ReportOutput(object output, string value)
        {
            OutputChanged?.Invoke(output, value);
        }

        protected void WaitForInitializationComplete()
        {
            initializationComplete.WaitOne();
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusThreadStartCode(Wait wait) { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusFunctionMainStartCode() { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode() { return new SplusExecutionContext(); }

        protected void ObjectCatchHandler(Exception e)
        {
            Trace("[{0}] exception: {1}\r\n", InstanceName, e);
        }

        protected void ObjectFinallyHandler() { }
        protected void ObjectFinallyHandler(SignalEventArgs args) { }

        /// <summary>
        /// Trace output goes to the host process's standard output in this stub, not to a processor
        /// console.
        /// </summary>
        protected void Trace(string format, params object[] args)
        {
            Console.Write(string.Format(format, args));
        }

        protected void MakeString(CrestronString destination, string format, params object[] args)
        {
            destination.UpdateValue(string.Format(format, args));
        }

        protected int Mod(int dividend, int divisor)
        {
            return dividend % divisor;
        }

        /// <summary>Runs fn after the time, in hundredths; ignored while a wait of that name is pending.</summary>
        protected void CreateWait(string name, int hundredths, WaitFunction fn)
        {
            Wait wait;
            lock (waits)
            {
                if (waits.ContainsKey(name))
                    return;
                wait = new Wait(this, name);
                waits[name] = wait;
            }
            new Thread(() =>
            {
                // The delay is hundredths times ten milliseconds, so 150 gives 1500 ms. A
                // CancelWait during that time signals the event, and fn never runs.
                if (!wait.Cancelled.WaitOne(hundredths * 10))
                    fn(wait);
            }) { IsBackground = true }.Start();
        }

        protected void CancelWait(string name)
        {
            lock (waits)
            {
                if (waits.TryGetValue(name, out Wait wait))
                {
                    waits.Remove(name);
                    wait.Cancelled.Set();
                }
            }
        }

        internal void RemoveWait(string name, Wait wait)
        {
            lock (waits)
            {
                if (waits.TryGetValue(name, out Wait pending) && pending == wait)
                    waits.Remove(name);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int order, bool isStructure, bool isVolatile) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SplusVolatileAttribute : Attribute { }

    public class SplusStructureBase
    {
        protected SplusObject Owner { get; }

        public SplusStructureBase(SplusObject __caller__) { Owner = __caller__; }
        public SplusStructureBase(SplusObject __caller__, bool bIsStructureVolatile) { Owner = __caller__; }

        public void PopulateCustomAttributeList(bool value) { }
    }
}
