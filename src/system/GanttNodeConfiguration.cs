/*
 * Holds the settings that shape how a Gantt node is drawn: the layer definitions, the progress
 * fill size and alpha, the right sub-label font, how captions are aligned and placed, caption
 * color rules, and the text templates. Caption alignment and placement are stored as strings and
 * are parsed into enums each time they are read, with a fallback for bad text. Formatting pins the
 * numeric values into their ranges and rewrites those two strings to canonical member names.
 * GetCaptionColorRuleError checks the color settings before they are saved. ResolveCaptionFont is
 * static and chooses between the table font and the label font values.
 */
using Newtonsoft.Json;
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SmartGanttConfiguration.system
{
    public class GanttNodeConfiguration
    {
        #region 진행률 레이어 한계
        /// <summary>진행률 레이어 높이의 상한.</summary>
        public const int ProgressLayerMaxHeight = 500;
        #endregion

        #region 우서브라벨 글꼴
        /// <summary>우서브라벨 글꼴 기본 서체(UI 글꼴 관례).</summary>
        public const string DefaultLabelFontName = "맑은 고딕";
        /// <summary>우서브라벨 글꼴 크기 기본/하한/상한(pt).</summary>
        public const int DefaultLabelFontSize = 9;
        public const int LabelFontMinSize = 1;
        public const int LabelFontMaxSize = 20;

        public bool SetPrepareTeardownTimeDash { get; set; } = false;

        public bool IsLiveUpdate { get; set; } = false;

        /// <summary>우서브라벨 글꼴 사용 여부.</summary>
        public bool UseLabelFont { get; set; } = false;

        /// <summary>우서브라벨 굵게.</summary>
        public bool LabelFontBold { get; set; } = false;

        /// <summary>저장된 캡션 정렬을 강타입으로 해석한다(잘못된 값은 Left로 폴백).</summary>
        public CaptionHorizontalAlignment GetCaptionHorizontalAlignment()
        {
            // Matching ignores case, so any casing of a member name parses. Null or unparseable
            // text gives Left.
            return Enum.TryParse<CaptionHorizontalAlignment>(CaptionAlignment, true, out var alignment)
                ? alignment
                : CaptionHorizontalAlignment.Left;
        }

        /// <summary>저장된 라인 배치를 강타입으로 해석한다(잘못된 값은 Together로 폴백).</summary>
        public CaptionLinePlacement GetCaptionLinePlacement()
        {
            // Inside this class the bare name CaptionLinePlacement means the enum in the type
            // argument. As the argument and in any expression it means the string property, so the
            // fallback below spells out the namespace.
            return Enum.TryParse<CaptionLinePlacement>(CaptionLinePlacement, true, out var placement)
                ? placement
                : SmartGanttConfiguration.info.CaptionLinePlacement.Together;
        }

        /// <summary>캡션 글꼴 해석 — 라벨 글꼴을 쓰지 않으면 테이블 글꼴을, 쓰면 서체(공백이면 기본 서체)·크기(1~20pt)·굵게를 돌려준다.</summary>
        public static System.ValueTuple<string, float, bool> ResolveCaptionFont(
            bool useLabelFont, string labelFontName, int labelFontSize, bool labelFontBold, Font tableFont)
        {
            // When the label font is off, the table font passes through unchanged and must not be
            // null. When it is on, tableFont is never read.
            if (!useLabelFont)
            {
                return (tableFont.Name, tableFont.Size, tableFont.Bold);
            }
            var name = string.IsNullOrWhiteSpace(labelFontName) ? DefaultLabelFontName : labelFontName;
            // The size is kept within 1 to 20, so 0 becomes 1 and 24 becomes 20. The int widens to
            // float in the returned tuple.
            var size = Math.Clamp(labelFontSize, LabelFontMinSize, LabelFontMaxSize);
            return (name, size, labelFontBold);
        }
        #endregion

        #region 캡션 색상 규칙
        /// <summary>캡션 글자 색 규칙 사용 여부. OFF는 기본 글자 색(CaptionDefaultColorText)으로 표시.</summary>
        public bool UseCaptionColorRules { get; set; }

        /// <summary>캡션 색상 설정의 저장 전 검증 — 첫 오류 메시지 또는 null(적용 가능).</summary>
        public string GetCaptionColorRuleError()
        {
            // The checks run in a fixed order and stop at the first failure: the default color,
            // the rule count, duplicate Ids, then each rule's own Validate. An empty color from
            // ColorUtil is reported as an unreadable default.
            if (ColorUtil.GetColor(CaptionDefaultColorText, System.Drawing.Color.Empty).IsEmpty)
            {
                return "기본 캡션 색상 '" + CaptionDefaultColorText + "'을 해석할 수 없습니다.";
            }
            // A null list counts as empty. Null entries are dropped before counting, so they
            // neither count toward the limit nor reach Validate.
            var rules = (CaptionColorRules ?? new System.Collections.Generic.List<CaptionColorRuleInfo>())
                .Where(r => r != null).ToList();
            if (rules.Count > CaptionColorRuleInfo.MaxRuleCount)
            {
                return $"캡션 색상 규칙은 최대 {CaptionColorRuleInfo.MaxRuleCount}건까지 등록할 수 있습니다. (현재 {rules.Count}건)";
            }
            // Ids are grouped as they are, so Ids A, B, A form a group of two and 'A' is reported.
            // Two null Ids also form a duplicate group.
            var dupId = rules.GroupBy(r => r.Id).FirstOrDefault(g => g.Count() > 1);
            if (dupId != null)
            {
                return "캡션 색상 규칙 Id '" + dupId.Key + "'가 중복되었습니다.";
            }
            foreach (var rule in rules)
            {
                var message = rule.Validate();
                if (message != null)
                {
                    return message;
                }
            }
            return null;
        }

        /// <summary>캡션 색상 규칙 목록.</summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<CaptionColorRuleInfo> CaptionColorRules { get; set; } = new List<CaptionColorRuleInfo>();

        /// <summary>일치 규칙이 없을 때의 캡션 글자 색.</summary>
        public string CaptionDefaultColorText { get; set; } = "Color [Black]";
        #endregion

        /// <summary>레이어와 수치 설정을 허용 범위로 정리한다.</summary>
        public bool Formatting()
        {
            // Only these seven node layers are normalized, and each must be non-null here.
            // CampaignDisplayLayer and the two text layers are left as they are.
            FixedLayer.Formatting();
            FixedStartTimeLayer.Formatting();
            ApprovalStatusLayer.Formatting();
            IsViolationLayer.Formatting();
            IsParallelLayer.Formatting();
            SplitSetLayer.Formatting();
            ProgressLayer.Formatting();

            // A value outside its range is pinned to the nearest bound: opacity 300 becomes 255,
            // height 0 becomes 1, and font size 25 becomes 20.
            if (ProgressLayerOpacity < 0)
            {
                ProgressLayerOpacity = 0;
            }
            else if (ProgressLayerOpacity > 255)
            {
                ProgressLayerOpacity = 255;
            }

            if (ProgressLayerHeight < 1)
            {
                ProgressLayerHeight = 1;
            }
            else if (ProgressLayerHeight > ProgressLayerMaxHeight)
            {
                ProgressLayerHeight = ProgressLayerMaxHeight;
            }

            if (LabelFontSize < LabelFontMinSize)
            {
                LabelFontSize = LabelFontMinSize;
            }
            else if (LabelFontSize > LabelFontMaxSize)
            {
                LabelFontSize = LabelFontMaxSize;
            }

            // Writing back the parsed value makes the stored text canonical. For example, "left"
            // is saved as Left, and unknown text is saved as the fallback member.
            CaptionAlignment = GetCaptionHorizontalAlignment().ToString();
            CaptionLinePlacement = GetCaptionLinePlacement().ToString();

            if (string.IsNullOrWhiteSpace(LabelFontName))
            {
                LabelFontName = DefaultLabelFontName;
            }
            // Every path reaches this line, so the method always returns true.
            return true;
        }

        public NodeLayerInfo FixedLayer { get; set; } = new NodeLayerInfo("True", Color.Black, 1, true);
        public string StartFieldName { get; set; } = "PrepareStartTime";
        public string EndFieldName { get; set; } = "TeardownEndTime";
        #region 횡분할 & 진행률
        /// <summary>분할 채움 세트 레이어.</summary>
        public NodeLayerInfo SplitSetLayer { get; set; } = new NodeLayerInfo("True", Color.Black, 2, true);

        /// <summary>진행률 레이어 설정.</summary>
        public NodeLayerInfo ProgressLayer { get; set; } = new NodeLayerInfo("0", Color.Black, 1, true);

        /// <summary>진행률 표시 수치 Field명. 기본값 "Progress".</summary>
        public string ProgressFieldName { get; set; } = "Progress";

        /// <summary>진행률 레이어 높이(1~ProgressLayerMaxHeight).</summary>
        public int ProgressLayerHeight { get; set; } = ProgressLayerMaxHeight;

        /// <summary>진행률 채움의 alpha(0~255, 기본 90).</summary>
        public int ProgressLayerOpacity { get; set; } = 90;
        #endregion
        /// <summary>
        /// These two layers also set IconPlacement. The layers around them leave it at
        /// NodeLayerInfo's own default.
        /// </summary>
        public NodeLayerInfo FixedStartTimeLayer { get; set; } = new NodeLayerInfo("True", Color.Blue, 1, true) { IconPlacement = "InsideLeftTop" };
        public NodeLayerInfo ApprovalStatusLayer { get; set; } = new NodeLayerInfo("B", Color.DarkCyan, 1, true) { IconPlacement = "InsideLeftBottom" };
        public NodeLayerInfo IsViolationLayer { get; set; } = new NodeLayerInfo("True", Color.Red, 1, true);
        public NodeLayerInfo IsParallelLayer { get; set; } = new NodeLayerInfo("True", Color.Red, 1, true);
        public CampaignDisplayInfo CampaignDisplayLayer { get; set; } = new CampaignDisplayInfo();
        public bool ExistPrepareTime { get; set; } = true;
        public bool ExistTeardownTime { get; set; } = true;
        public LayerInfo DescriptionTextLayer { get; set; } = new LayerInfo(true, Color.Red);
        public LayerInfo PlannerNoteTextLayer { get; set; } = new LayerInfo(true, Color.Black);

        /// <summary>우서브라벨 글꼴 서체.</summary>
        public string LabelFontName { get; set; } = "맑은 고딕";

        /// <summary>우서브라벨 글꼴 크기(pt).</summary>
        public int LabelFontSize { get; set; } = DefaultLabelFontSize;

        /// <summary>캡션 가로 정렬.</summary>
        public string CaptionAlignment { get; set; } = "Left";

        /// <summary>캡션 라인 배치.</summary>
        public string CaptionLinePlacement { get; set; } = "Together";

        /// <summary>
        /// A template: names in braces stay literal text in this class, and the \n puts a newline
        /// character into the default.
        /// </summary>
        public string LabelText { get; set; } = "{MoCode} {ItemCode}\n{ItemName}";
        public string ToolTipText { get; set; } = "제품명: {ItemName}";
        public string ActivityFilterColumn { get; set; } = "DemandCode";
    }
}
