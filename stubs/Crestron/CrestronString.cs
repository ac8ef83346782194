// Stand-in for the SIMPL+ runtime: the SIMPL+ STRING, a text with a fixed capacity.
namespace Crestron.Logos.SplusObjects
{
    public class CrestronString
    {
        readonly int capacity;
        string text = "";

        /// <summary>
        /// This stub ignores the encoding and owner arguments and keeps only the capacity, holding
        /// the text as a plain .NET string.
        /// </summary>
        public CrestronString(CrestronStringEncoding encoding, int capacity, SplusObject owner) { this.capacity = capacity; }
        public CrestronString(int capacity, SplusObject owner) { this.capacity = capacity; }

        CrestronString(string value) : this(CrestronStringEncoding.eEncodingASCII, int.MaxValue, null) { text = value ?? ""; }

        /// <summary>Text past the capacity is cut.</summary>
        public virtual void UpdateValue(string value)
        {
            value = value ?? "";
            text = value.Length > capacity ? value.Substring(0, capacity) : value;
        }

        public void UpdateValue(CrestronString value) { UpdateValue(value.ToString()); }

        public override string ToString() { return text; }

        public static implicit operator CrestronString(string value) { return new CrestronString(value); }
        public static implicit operator CrestronString(StringInput value) { return new CrestronString(value.ToString()); }
        public static implicit operator CrestronString(StringParameter value) { return new CrestronString(value.ToString()); }
        public static explicit operator string(CrestronString value) { return value.ToString(); }

        public static bool operator ==(CrestronString a, CrestronString b) { return a?.ToString() == b?.ToString(); }
        public static bool operator !=(CrestronString a, CrestronString b) { return !(a == b); }
    }
}
