namespace libAnalogway
{
    public static class StringHelper
    {
        /// <summary>Splits text at each separator into r.dataElts, their number in r.count.</summary>
        public static void splitData(string text, string separator, ref ResponseStruct r)
        {
            r.dataElts = (text ?? "").Split(separator);
            r.count = (ushort)r.dataElts.Length;
        }
    }
}
