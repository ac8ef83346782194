using Newtonsoft.Json;

namespace libAnalogway.json
{
    /// <summary>A reply value read into T: value stays null when the text is not such an object.</summary>
    public abstract class JsonValue<T> where T : class
    {
        static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        public T value;

        public void deserialize(string text)
        {
            try
            {
                value = JsonConvert.DeserializeObject<T>(text, Settings);
            }
            catch (JsonException)
            {
                value = null;
            }
        }
    }
}
