namespace libAnalogway
{
    /// <summary>One reply of the device as a callback gets it, or the pieces of a split text.</summary>
    public struct ResponseStruct
    {
        /// <summary>The raw JSON text of the value: a string keeps its quotes.</summary>
        public string value;
        /// <summary>The whole line the device sent.</summary>
        public string frame;
        /// <summary>The path segments that matched the template's placeholders, in order.</summary>
        public string[] dataElts;
        public ushort count;

        public ResponseStruct(string frame, string value, string[] dataElts)
        {
            this.frame = frame;
            this.value = value;
            this.dataElts = dataElts;
            count = (ushort)dataElts.Length;
        }

        public string getElt(ushort index)
        {
            return dataElts[index];
        }

        public ushort isValueAnObject()
        {
            return (ushort)(value != null && value.StartsWith("{") ? 1 : 0);
        }
    }
}
