using System;
using System.Drawing;
using SmartGanttConfiguration.util;

namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// 수주 Gantt Chart 표시 정보
    /// </summary>
    public class CampaignDisplayInfo
    {
        public bool Visible { get; set; }
        public Dock Dock { get; set; } = Dock.Top;
        public ColorType ColorType { get; set; }
        /// <summary>
        /// The default is an "R, G, B" text, which is parsed by ColorTranslator.FromHtml.
        /// </summary>
        public string SolidColorText { get; set; } = "142, 183, 210";


        /// <summary>
        /// Solid 텍스트 컬러값을 Color Class로 변경
        /// </summary>
        /// <returns>Color</returns>
        public Color GetSolidColor()
        {
            // Throws if SolidColorText cannot be parsed as a colour.
            return ColorTranslator.FromHtml(this.SolidColorText);
        }


        /// <summary>
        /// color 객체로부터 텍스트 컬러 문자열 가져오기
        /// </summary>
        /// <param name="color">Color</param>
        /// <returns>문자열</returns>
        public static string ColorFormatting(Color color)
        {
            return GeneralRegex.ColorFormatting(color);
        }

        /// <summary>
        /// 랜덤 색상이 출력되어야 하는지 여부를 판별합니다.
        /// </summary>
        public bool IsRandomColor()
        {
            return this.ColorType == ColorType.Random;
        }
    }
}
