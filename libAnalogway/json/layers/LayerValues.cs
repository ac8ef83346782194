using System.Linq;
using Newtonsoft.Json;

namespace libAnalogway.json.layers
{
    /// <summary>A layer's position: .../$layer/@items/n/position, centre and size.</summary>
    public class LayerPositionValue : JsonValue<LayerPositionValue.Position>
    {
        public class Position
        {
            [JsonProperty("@props")]
            public PositionProps props;
        }

        public class PositionProps
        {
            public short posH;
            public short posV;
            public short sizeH;
            public short sizeV;
        }
    }

    /// <summary>A layer's border edge: .../$layer/@items/n/border/edge/@props.</summary>
    public class LayerBorderValue : JsonValue<LayerBorderValue.Edge>
    {
        public class Edge
        {
            public string[] style;
        }

        /// <summary>1 when the edge has the style, else 0.</summary>
        public ushort hasStyle(string style)
        {
            return (ushort)(value?.style != null && value.style.Contains(style) ? 1 : 0);
        }
    }
}
