using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration.system
{
    /// <summary>강조 조건 규칙 보조.</summary>
    public static class HighlightConditionRules
    {
        /// <summary>기준 그리드와 대상 그리드가 같고(비지 않음) 기준값과 대상 Field가 비지 않으면 상수 비교 규칙이다.</summary>
        public static bool UsesConstantComparison(this HighlightConditionInfo info)
        {
            return !string.IsNullOrEmpty(info.CriterionGrid)
                && info.CriterionGrid == info.TargetGrid
                && !string.IsNullOrEmpty(info.CriterionValue)
                && !string.IsNullOrEmpty(info.TargetColumn);
        }
    }
}
