/*
 * Supplies the default column set for the resource-property view and checks it. Each
 * DetailedColumn gets a field name, a Korean caption, a type name, an optional display format and
 * a group tag. IsValid passes the whole set only when each column passes its own IsValid.
 */
using SmartGanttConfiguration.info;
using System.Linq;

namespace SmartGanttConfiguration.system
{
    public class ResourcePropertyConfiguration
    {
        #region 설비속성 조회 컬럼
        /// <summary>
        /// Columns are tagged "info" (twelve), "break" (three), "attr" (the ten spare attributes)
        /// and "bool" (two). The format texts follow .NET custom numeric and date syntax; for
        /// example, 1234.5 under #,##0.## reads 1,234.5.
        /// </summary>
        public DetailedColumn[] ResourcePropertyColumns { get; set; } = new[]
        {
            new DetailedColumn("PlantCode", "공장코드", "String", null, "info"),
            new DetailedColumn("ResourceCode", "설비코드", "String", null, "info"),
            new DetailedColumn("ResourceName", "설비명", "String", null, "info"),
            new DetailedColumn("DivisionCode", "부서코드", "String", null, "info"),
            new DetailedColumn("DivisionName", "부서명", "String", null, "info"),
            new DetailedColumn("ResourceType", "설비유형", "String", null, "info"),
            new DetailedColumn("ResourceModel", "설비모델", "String", null, "info"),
            new DetailedColumn("DisplayOrder", "화면표시순위", "Int32", "#,##0", "info"),
            new DetailedColumn("CapaFactor", "설비가동효율", "Decimal", "#,##0.##", "info"),
            new DetailedColumn("Quantity", "보유설비수", "Int32", "#,##0", "info"),
            new DetailedColumn("Status", "설비상태", "String", null, "info"),
            new DetailedColumn("EffectiveDate", "적용유효일시", "DateTime", "yyyy-MM-dd", "info"),
            new DetailedColumn("WorkBreakType", "조업계속휴지유형", "String", null, "break"),
            new DetailedColumn("ForbidBreakType", "중단금지휴지유형", "String", null, "break"),
            new DetailedColumn("IsBreakable", "휴식시간중단가능여부", "Boolean", null, "break"),
            new DetailedColumn("ResAttr01", "예비속성1", "String", null, "attr"),
            new DetailedColumn("ResAttr02", "예비속성2", "String", null, "attr"),
            new DetailedColumn("ResAttr03", "예비속성3", "String", null, "attr"),
            new DetailedColumn("ResAttr04", "예비속성4", "String", null, "attr"),
            new DetailedColumn("ResAttr05", "예비속성5", "String", null, "attr"),
            new DetailedColumn("ResAttr06", "예비속성6", "String", null, "attr"),
            new DetailedColumn("ResAttr07", "예비속성7", "String", null, "attr"),
            new DetailedColumn("ResAttr08", "예비속성8", "String", null, "attr"),
            new DetailedColumn("ResAttr09", "예비속성9", "String", null, "attr"),
            new DetailedColumn("ResAttr10", "예비속성10", "String", null, "attr"),
            new DetailedColumn("InScope", "계획대상여부", "Boolean", null, "bool"),
            new DetailedColumn("NoAutoPlan", "자동계획수립제외여부", "Boolean", null, "bool"),
        };
        #endregion

        public bool IsValid()
        {
            // FirstOrDefault stops at the first column that fails. An empty array finds none and
            // so counts as valid.
            var errorInfo = ResourcePropertyColumns.FirstOrDefault(c => !c.IsValid());
            return errorInfo == null;
        }
    }
}
