using System.Drawing;

namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// A text layer of Gantt bars, shown in Color.
    /// </summary>
    public class LayerInfo
    {
        public bool Visible { get; set; }
        public Color Color { get; set; }

        /// <summary>
        /// 역직렬화에 필요함
        /// </summary>
        public LayerInfo()
        {
        }

        public LayerInfo(bool visible, Color color)
        {
            this.Visible = visible;
            this.Color = color;
        }
    }
}
