/*
 * Describes the status of a multiviewer output, and the source and status of each widget on its
 * layout, with fields read by name from JSON. Unlike the input and screen values, no class here
 * maps an "@props" key, so each class is meant to be given the props object itself.
 */
namespace libAnalogway.json.monitoring
{
    /// <summary>A multiviewer output's status: DeviceObject/$monitoring/@items/n/status/@props.</summary>
    public class MonitoringStatusValue : JsonValue<MonitoringStatusValue.Status>
    {
        public class Status
        {
            public bool isAvailable;
            public bool isEnabled;
            /// <summary>
            /// isValid is a string here, not a bool, so it has no u-getter.
            /// </summary>
            public string isValid;
            public int sizeH;
            public int sizeV;
            public ushort uIsAvailable { get { return (ushort)(isAvailable ? 1 : 0); } }
            public ushort uIsEnabled { get { return (ushort)(isEnabled ? 1 : 0); } }
        }
    }

    /// <summary>A widget's control: .../layout/$widget/@items/n/control/@props.</summary>
    public class MonitoringWidgetControlValue : JsonValue<MonitoringWidgetControlValue.Control>
    {
        public class Control
        {
            public string source;
        }
    }

    /// <summary>A widget's status: .../layout/$widget/@items/n/status/@props.</summary>
    public class MonitoringWidgetStatusValue : JsonValue<MonitoringWidgetStatusValue.Status>
    {
        public class Status
        {
            public bool isEnabled;
            /// <summary>
            /// Position and size are signed ints, unlike the unsigned sizes of stills and input
            /// formats.
            /// </summary>
            public int posH;
            public int posV;
            public int sizeH;
            public int sizeV;
            public ushort uIsEnabled { get { return (ushort)(isEnabled ? 1 : 0); } }
        }
    }
}
