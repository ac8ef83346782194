using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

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

        /// <summary>The elements of a JSON array of strings into r.dataElts; none when it is not an array.</summary>
        public static void extractStringArrayFromValue(string value, ref ResponseStruct r)
        {
            JArray array = null;
            try
            {
                array = JToken.Parse(value) as JArray;
            }
            catch (JsonException)
            {
            }
            r.dataElts = array == null ? new string[0] : array.Select(element => element.ToString()).ToArray();
            r.count = (ushort)r.dataElts.Length;
        }
    }
}
