/*
 * Describes a screen's or aux's status and its control for Newtonsoft.Json. The status gives the
 * layer count and the size, and the control gives the label and the transition group. Each part
 * keeps its values under an "@props" key, and the size is a nested object with its own "@props".
 */
using Newtonsoft.Json;

namespace libAnalogway.json.screens
{
    /// <summary>A screen's or aux's status: DeviceObject/$screen/@items/S1/status.</summary>
    public class ScreenStatusValue : JsonValue<ScreenStatusValue.Status>
    {
        public class Status
        {
            [JsonProperty("@props")]
            public StatusProps props;
            public Size size;
        }

        public class StatusProps
        {
            public int layerCount;
        }

        public class Size
        {
            [JsonProperty("@props")]
            public SizeProps props;
        }

        public class SizeProps
        {
            public int sizeH;
            public int sizeV;
        }
    }

    /// <summary>A screen's or aux's control: DeviceObject/$screen/@items/S1/control.</summary>
    public class ScreenControlValue : JsonValue<ScreenControlValue.Control>
    {
        public class Control
        {
            [JsonProperty("@props")]
            public ControlProps props;
        }

        public class ControlProps
        {
            /// <summary>
            /// The JSON key transitionGroup is read into the shorter field name group.
            /// </summary>
            [JsonProperty("transitionGroup")]
            public string group;
            public string label;
        }
    }
}
