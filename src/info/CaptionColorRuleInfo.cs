/*
 * Holds one rule that colors a caption when the field named by Code passes an operator test
 * against Value. The color is stored only as text in ColorText, and Validate checks a rule in a
 * fixed order, returning the first problem as a message or null when the rule is usable.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using SmartGanttConfiguration.util;

namespace SmartGanttConfiguration.info
{
    public class CaptionColorRuleInfo
    {
        public const string OperatorBlank = "blank";
        public const string OperatorNotBlank = "notblank";
        public const int MaxRuleCount = 50;
        public static readonly string[] Operators =
        {
            "==", "!=", ">", ">=", "<", "<=", OperatorBlank, OperatorNotBlank
        };

        /// <summary>
        /// Ids are 1 to 32 ASCII letters, digits or underscores; the anchors reject anything longer
        /// or containing other characters.
        /// </summary>
        private static readonly Regex IdPattern = new Regex("^[A-Za-z0-9_]{1,32}$", RegexOptions.Compiled);

        public string Id { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public bool Enabled { get; set; } = true;

        public int ApplyOrder { get; set; }

        public string Code { get; set; } = string.Empty;

        public string Operator { get; set; } = OperatorNotBlank;

        public string Value { get; set; }

        public string ColorText { get; set; }

        /// <summary>
        /// Ignored by both JSON serializers, so only ColorText is written; a blank ColorText reads
        /// as Color.Empty, and setting Color.Empty stores null.
        /// </summary>
        [JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public Color Color
        {
            get => string.IsNullOrWhiteSpace(ColorText) ? Color.Empty : ColorUtil.GetColor(ColorText, Color.Empty);
            set => ColorText = value.IsEmpty ? null : ColorUtil.GetColorText(value);
        }

        /// <summary>
        /// True for every operator except the two blank tests, including unsupported ones, which
        /// Validate rejects first.
        /// </summary>
        [JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool RequiresValue => Operator != OperatorBlank && Operator != OperatorNotBlank;

        public string Validate()
        {
            if (string.IsNullOrWhiteSpace(Id)) return "규칙 Id를 입력하십시오.";
            if (!IdPattern.IsMatch(Id)) return $"규칙 Id '{Id}'는 영문/숫자/밑줄 1~32자만 사용할 수 있습니다.";
            if (string.IsNullOrWhiteSpace(Code)) return $"규칙 '{Id}'의 대상 필드를 선택하십시오.";
            if (!Operators.Contains(Operator)) return $"규칙 '{Id}'의 연산자 '{Operator}'는 지원하지 않습니다.";
            // Whitespace-only values pass here because only null or empty is rejected.
            if (RequiresValue && string.IsNullOrEmpty(Value)) return $"규칙 '{Id}'의 연산자 '{Operator}'는 비교값이 필요합니다.";
            if (string.IsNullOrWhiteSpace(ColorText)) return $"규칙 '{Id}'의 색상을 지정하십시오.";
            // A color text that ColorUtil maps to Color.Empty is treated as unreadable.
            if (ColorUtil.GetColor(ColorText, Color.Empty).IsEmpty) return $"규칙 '{Id}'의 색상 '{ColorText}'을 해석할 수 없습니다.";
            return null;
        }

        /// <summary>
        /// Copies all eight stored properties; the derived Color and RequiresValue follow from
        /// them.
        /// </summary>
        public CaptionColorRuleInfo Clone() => new CaptionColorRuleInfo
        {
            Id = Id,
            Name = Name,
            Enabled = Enabled,
            ApplyOrder = ApplyOrder,
            Code = Code,
            Operator = Operator,
            Value = Value,
            ColorText = ColorText
        };
    }
}
