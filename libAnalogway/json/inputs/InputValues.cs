/*
 * Describes three parts of one input's JSON for Newtonsoft.Json: the plug status, the control and
 * the use on program or preview. The plug status gives the plug's availability and its signal's
 * format, and the control gives the label and the freeze state. Each object keeps its values under
 * an "@props" key, which is mapped onto a props field. Every bool flag has a u-getter that gives 1
 * or 0 as a ushort.
 */
using Newtonsoft.Json;

namespace libAnalogway.json.inputs
{
    /// <summary>An input's plug status: DeviceObject/$input/@items/IN_n/$plug/@items/1/status.</summary>
    public class InputPlugStatusValue : JsonValue<InputPlugStatusValue.PlugStatus>
    {
        public class PlugStatus
        {
            [JsonProperty("@props")]
            public PlugProps props;
            public Signal signal;
        }

        public class PlugProps
        {
            public bool isAvailable;
            public ushort uIsAvailable { get { return (ushort)(isAvailable ? 1 : 0); } }
        }

        public class Signal
        {
            [JsonProperty("@props")]
            public SignalProps props;
        }

        public class SignalProps
        {
            public bool isValid;
            public bool outOfCapability;
            public string formatName;
            /// <summary>
            /// isHdcp is read as a string, so unlike the bool flags it has no 1-or-0 getter.
            /// </summary>
            public string isHdcp;
            /// <summary>
            /// The format size is unsigned, so a negative number in the JSON cannot be read into
            /// it.
            /// </summary>
            public uint formatWidth;
            public uint formatHeight;
            public ushort uIsValid { get { return (ushort)(isValid ? 1 : 0); } }
            public ushort uOutOfCapability { get { return (ushort)(outOfCapability ? 1 : 0); } }
        }
    }

    /// <summary>An input's control: DeviceObject/$input/@items/IN_n/control.</summary>
    public class InputControlValue : JsonValue<InputControlValue.Control>
    {
        public class Control
        {
            [JsonProperty("@props")]
            public ControlProps props;
        }

        public class ControlProps
        {
            public string label;
            public bool freeze;
            public ushort uFreeze { get { return (ushort)(freeze ? 1 : 0); } }
        }
    }

    /// <summary>An input's use: DeviceObject/$input/@items/IN_n/status.</summary>
    public class InputStatusValue : JsonValue<InputStatusValue.Status>
    {
        public class Status
        {
            [JsonProperty("@props")]
            public StatusProps props;
        }

        public class StatusProps
        {
            public bool isOnProgram;
            public bool isOnPreview;
            public ushort uIsOnProgram { get { return (ushort)(isOnProgram ? 1 : 0); } }
            public ushort uIsOnPreview { get { return (ushort)(isOnPreview ? 1 : 0); } }
        }
    }
}
