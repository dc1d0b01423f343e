using System.Drawing;

namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// A layer drawn on Gantt bars whose field holds Value ("True", "B", "0").
    /// </summary>
    public class NodeLayerInfo
    {
        public string Value { get; set; } = string.Empty;
        public Color Color { get; set; }
        public int LineWidth { get; set; }
        public bool Visible { get; set; }

        /// <summary>
        /// A TaskIconPlacement name, such as "InsideLeftTop".
        /// </summary>
        public string IconPlacement { get; set; } = nameof(TaskIconPlacement.InsideLeft);

        /// <summary>
        /// 역직렬화에 필요함
        /// </summary>
        public NodeLayerInfo()
        {
        }

        public NodeLayerInfo(string value, Color color, int lineWidth, bool visible)
        {
            this.Value = value;
            this.Color = color;
            this.LineWidth = lineWidth;
            this.Visible = visible;
        }

        /// <summary>
        /// Rewrites IconPlacement to the exact member name, matched ignoring case; blank or unknown
        /// becomes InsideLeft.
        /// </summary>
        public void Formatting()
        {
            IconPlacement = (Enum.TryParse<TaskIconPlacement>(IconPlacement, true, out var placement) && Enum.IsDefined(placement)
                ? placement
                : TaskIconPlacement.InsideLeft).ToString();
        }
    }
}
