// Stand-in for the SIMPL+ runtime: the signals and parameters of a user module. Inputs are set by
// the host (Set), fire their events each on its own thread, and tell the handler which array
// element fired; outputs report every change to the host through their module.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public class SignalEventArgs : EventArgs
    {
        public int ArrayIndex { get; }

        public SignalEventArgs(int arrayIndex) { ArrayIndex = arrayIndex; }
    }

    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool isSerial) { this.handler = handler; }

        internal static void Fire(List<InputChangeHandlerWrapper> handlers, int arrayIndex)
        {
            foreach (var wrapper in handlers.ToArray())
                new Thread(() => wrapper.handler(new SignalEventArgs(arrayIndex))) { IsBackground = true }.Start();
        }
    }

    /// <summary>An input knows its 1-based place in its array from its join and the array's first join.</summary>
    public abstract class SplusInput
    {
        protected readonly int ArrayIndex;

        protected SplusInput(uint join, uint baseJoin) { ArrayIndex = (int)(join - baseJoin) + 1; }
    }

    public class DigitalInput : SplusInput
    {
        public List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint join, SplusObject owner) : base(join, join) { }
        public DigitalInput(uint join, uint baseJoin, SplusObject owner) : base(join, baseJoin) { }

        public ushort Value { get; private set; }

        public void Set(ushort value)
        {
            ushort state = (ushort)(value != 0 ? 1 : 0);
            if (state == Value)
                return;
            Value = state;
            InputChangeHandlerWrapper.Fire(state == 1 ? OnDigitalPush : OnDigitalRelease, ArrayIndex);
        }
    }

    public class AnalogInput : SplusInput
    {
        public List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public AnalogInput(uint join, SplusObject owner) : base(join, join) { }
        public AnalogInput(uint join, uint baseJoin, SplusObject owner) : base(join, baseJoin) { }

        public ushort UshortValue { get; private set; }
        public short ShortValue { get { return (short)UshortValue; } }

        public void Set(ushort value)
        {
            if (value == UshortValue)
                return;
            UshortValue = value;
            InputChangeHandlerWrapper.Fire(OnAnalogChange, ArrayIndex);
        }
    }

    public class StringInput : SplusInput
    {
        readonly int capacity;
        string text = "";

        public List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public StringInput(uint join, int capacity, SplusObject owner) : this(join, join, capacity, owner) { }
        public StringInput(uint join, uint baseJoin, int capacity, SplusObject owner) : base(join, baseJoin) { this.capacity = capacity; }

        public void Set(string value)
        {
            text = value.Length > capacity ? value.Substring(0, capacity) : value;
            InputChangeHandlerWrapper.Fire(OnSerialChange, ArrayIndex);
        }

        public override string ToString() { return text; }
    }

    public class DigitalOutput
    {
        readonly SplusObject owner;
        uint value;

        public DigitalOutput(uint join, SplusObject owner) { this.owner = owner; }

        public uint Value
        {
            get { return value; }
            set
            {
                uint state = value != 0 ? 1u : 0u;
                if (state == this.value)
                    return;
                this.value = state;
                owner.ReportOutput(this, state.ToString());
            }
        }
    }

    public class AnalogOutput
    {
        readonly SplusObject owner;
        ushort value;

        public AnalogOutput(uint join, SplusObject owner) { this.owner = owner; }

        public ushort UshortValue { get { return value; } }

        public ushort Value
        {
            get { return value; }
            set
            {
                if (value == this.value)
                    return;
                this.value = value;
                owner.ReportOutput(this, value.ToString());
            }
        }
    }

    /// <summary>A string output is itself a string: writing it reports the text to the host.</summary>
    public class StringOutput : CrestronString
    {
        readonly SplusObject owner;

        public StringOutput(uint join, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, int.MaxValue, owner) { this.owner = owner; }

        public override void UpdateValue(string value)
        {
            base.UpdateValue(value);
            owner.ReportOutput(this, ToString());
        }
    }

    public class UShortParameter
    {
        /// <summary>
        /// This stub ignores the join and owner, so Value starts at 0 and is set directly; a real
        /// SIMPL+ parameter takes its value from the SIMPL program.
        /// </summary>
        public UShortParameter(uint join, SplusObject owner) { }

        public ushort Value { get; set; }
    }

    public class StringParameter
    {
        /// <summary>
        /// This stub ignores the join and owner, so Value starts empty and is set directly, unlike
        /// a real parameter, which takes its value from the SIMPL program.
        /// </summary>
        public StringParameter(uint join, SplusObject owner) { }

        public string Value { get; set; } = "";

        public override string ToString() { return Value; }
    }

    /// <summary>A 1-based array of signals.</summary>
    public class InOutArray<T>
    {
        readonly T[] items;

        public InOutArray(uint count, SplusObject owner) { items = new T[count + 1]; }

        public int Count { get { return items.Length - 1; } }

        public T this[int index] { get { return items[index]; } set { items[index] = value; } }
        public T this[uint index] { get { return items[index]; } set { items[index] = value; } }
        public T this[ushort index] { get { return items[index]; } set { items[index] = value; } }
    }
}
