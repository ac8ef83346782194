/*
 * Holds the updater and webRcs strings of the device's version data, filled by field name from
 * JSON.
 */
namespace libAnalogway.json.infos
{
    /// <summary>The device's version properties.</summary>
    public class InformationsValue : JsonValue<InformationsValue.Informations>
    {
        public class Informations
        {
            public string updater;
            public string webRcs;
        }
    }
}
