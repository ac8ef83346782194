/*
 * Describes one still's status as JSON for Newtonsoft.Json. The outer Status holds only the
 * "@props" object, whose flags and pixel size are read into StatusProps by field name. Each
 * u-getter is worked out from its bool on every read, giving 1 or 0 as a ushort, so it always
 * matches that bool.
 */
using Newtonsoft.Json;

namespace libAnalogway.json.images
{
    /// <summary>A still's status: DeviceObject/$still/@items/n/status.</summary>
    public class ImageStatusValue : JsonValue<ImageStatusValue.Status>
    {
        public class Status
        {
            /// <summary>
            /// The key starts with "@", which a C# field name cannot, so the attribute maps it onto
            /// props.
            /// </summary>
            [JsonProperty("@props")]
            public StatusProps props;
        }

        public class StatusProps
        {
            public bool isAvailable;
            public bool isValid;
            public bool outOfCapability;
            public bool isOnProgram;
            public bool isOnPreview;
            public uint imageWidth;
            public uint imageHeight;
            public ushort uIsAvailable { get { return (ushort)(isAvailable ? 1 : 0); } }
            public ushort uIsValid { get { return (ushort)(isValid ? 1 : 0); } }
            public ushort uOutOfCapability { get { return (ushort)(outOfCapability ? 1 : 0); } }
            public ushort uIsOnProgram { get { return (ushort)(isOnProgram ? 1 : 0); } }
            public ushort uIsOnPreview { get { return (ushort)(isOnPreview ? 1 : 0); } }
        }
    }
}
