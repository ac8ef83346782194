namespace libAnalogway.uilities
{
    public static class StringUtils
    {
        /// <summary>1 when the text is null, empty or only white space, else 0.</summary>
        public static ushort isBlankNullOrEmpty(string text)
        {
            return (ushort)(string.IsNullOrWhiteSpace(text) ? 1 : 0);
        }
    }
}
