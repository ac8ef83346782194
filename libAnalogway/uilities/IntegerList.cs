using System.Collections.Generic;

namespace libAnalogway.uilities
{
    /// <summary>A list of distinct numbers in the order they were added; positions are 1-based.</summary>
    public class IntegerList
    {
        readonly List<ushort> items = new List<ushort>();

        public void initialize()
        {
            lock (items)
                items.Clear();
        }

        /// <summary>Appends the value unless it is already in the list.</summary>
        public void add(ushort value)
        {
            lock (items)
                if (!items.Contains(value))
                    items.Add(value);
        }

        public void remove(ushort value)
        {
            lock (items)
                items.Remove(value);
        }

        public ushort getCount()
        {
            lock (items)
                return (ushort)items.Count;
        }

        /// <summary>The value at a 1-based position, 0 when there is none.</summary>
        public ushort getEltAt(ushort position)
        {
            lock (items)
                return position >= 1 && position <= items.Count ? items[position - 1] : (ushort)0;
        }

        /// <summary>The 1-based position of a value, 0 when it is absent.</summary>
        public ushort getIndexOf(ushort value)
        {
            lock (items)
                return (ushort)(items.IndexOf(value) + 1);
        }
    }
}
