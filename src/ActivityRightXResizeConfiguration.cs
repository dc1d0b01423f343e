/*
 * Holds the right-edge resize settings and decides, from the snap mode and the modifier keys
 * currently pressed, whether time snapping applies.
 */
using System.Windows.Forms;

namespace SmartGanttConfiguration
{
    public class ActivityRightXResizeConfiguration
    {
        public bool ActivityEnabled { get; set; }
        public bool ReadOnlyActivityEnabled { get; set; } = true;
        /// <summary>
        /// True when either flag is set; because ReadOnlyActivityEnabled defaults to true, resizing
        /// is allowed unless that flag is turned off.
        /// </summary>
        public bool IsResizeable => ReadOnlyActivityEnabled || ActivityEnabled;

        public RoundingModeCriteria RoundingMode { get; set; }

        public int Digit { get; set; } = 1;
        public TimeSnapModeCriteria TimeSnapMode { get; set; }

        private readonly Keys KeyInput = Keys.Control;

        public int TimeUnitsPerStep { get; set; } = 10;

        public bool IsTimeSnap(Keys modifierKeys)
        {
            switch (TimeSnapMode)
            {
                case TimeSnapModeCriteria.ConditionalActive:
                    // Keys is a flags enum, so masking still finds Control when Shift or Alt is
                    // also held; Control+Shift therefore still snaps.
                    return (modifierKeys & KeyInput) == KeyInput;

                case TimeSnapModeCriteria.Active:
                    return true;

                case TimeSnapModeCriteria.Inactive:
                // Inactive and any undefined enum value both mean no snapping.
                default:
                    return false;
            }
        }
    }
}
