/*
 * Gathers system-wide settings into one object: scalar switches and values with their defaults,
 * plus one sub-configuration object per area. Each sub-configuration is created eagerly, so no
 * section is null after construction. System.Text.Json attributes steer the JSON mapping,
 * including a write-only legacy key. The SetEncrypt and SetDecrypt family runs the DB, DocsUrl,
 * Engine and Web values through the single aes instance. IsValid first normalizes two Gantt
 * sections and then combines the validity of the others.
 */
using NLog;
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.util;
using System.Text.Json;
using System.Text.Json.Serialization;
using SmartGanttConfiguration.system;

namespace SmartGanttConfiguration
{
    public class SystemConfiguration
    {
        /// <summary>
        /// One AESEncrypt instance serves every Set method, so all four parts go through the same
        /// helper; it is protected, so derived classes see it too.
        /// </summary>
        protected readonly AESEncrypt aes = new AESEncrypt();

        public DbConfiguration DB { get; set; } = new DbConfiguration();
        public WebConfiguration Web { get; set; } = new WebConfiguration();
        /// <summary>
        /// Holds plain or encrypted text depending on whether SetEncryptDocsUrl or
        /// SetDecryptDocsUrl ran last.
        /// </summary>
        public string DocsUrl { get; set; } = "http://192.168.2.24:8280/";
        public string LogServerUrl { get; set; } = "https://ganttlog.example/";

        public string LogServerCompanyCode { get; set; } = "ALTEVEL";

        public EngineConfiguration Engine { get; set; } = new EngineConfiguration();

        public string UnassignedResourceName { get; set; } = "미할당";
        /// <summary>
        /// Properties without an initializer start at the type default: 0 for ints, false for bools
        /// and the value 0 for enums.
        /// </summary>
        public int TimeScaleExtraEndHour { get; set; }
        public ViewAllCriteria ViewAllCriteria { get; set; }
        public int ViewAllExtraHour { get; set; }
        public DefaultTimeScaleCriteria DefaultTimeScale { get; set; }
        public TimeScaleFocusDateCriteria TimeScaleFocusDateCriteria { get; set; } = TimeScaleFocusDateCriteria.LatestDate;
        public bool CalculateProcessTimeUseQuantity { get; set; }
        public bool ReadOnlyActivityEditable { get; set; }
        public bool UnassignedGanttVisible { get; set; } = true;
        public bool OrderGanttVisible { get; set; } = true;
        public bool CalculateInventoryTrendUseQuantity { get; set; } = true;
        public int InventoryChartFullLoadItemLimit { get; set; } = 300;
        public bool ReadOnlyActivityGetSetupTime { get; set; } = true;
        public bool BorCheckedNoAutoPlan { get; set; }
        public bool IsAsync { get; set; }
        public bool UseParameterFixDuration { get; set; }
        public bool UseParameterLockedDuration { get; set; }
        public bool UsePsi { get; set; }
        public bool UseReplicationActivity { get; set; } = true;
        public bool ShowActivityProperty { get; set; }
        public bool UseAutoSave { get; set; } = true;
        public int AutoSaveInterval { get; set; } = 5;
        public bool ShowMultiDataGrid { get; set; }
        public MultiDataGridAutoView MultiDataGridAutoView { get; set; }
        [JsonInclude]
        [JsonPropertyName("ShowGridInMultiDataGrid")]
        public bool ShowGridInMultiDataGrid_Legacy { set { if (value && MultiDataGridAutoView == MultiDataGridAutoView.None) MultiDataGridAutoView = MultiDataGridAutoView.Grid; } }
        public RoundingModeCriteria TactTimeRoundingMode { get; set; } = RoundingModeCriteria.Ceiling;
        /// <summary>
        /// Default merge key template made of two braced field names; the braces are kept as
        /// literal text and nothing in this class expands them.
        /// </summary>
        public string MergeCriteriaColumn { get; set; } = "{ItemCode}{OperationCode}";
        public bool MergeCriteriaMakeQuantity { get; set; } = true;

        public NonWorkingDisplayMode BreakShapeCriteria { get; set; }
        public bool AutoFixedOnEdit { get; set; } = true;
        public bool AutoFixedOnFixStartTime { get; set; }
        public bool SaveActivityPropertyOnDataSave { get; set; }
        public bool IgnoreTaskRelation { get; set; }
        public bool RespectFixedStartOnPush { get; set; }
        public bool ShiftEarlierRespectStartDate { get; set; }
        public bool ShiftEarlierFillStartDateGap { get; set; }
        /// <summary>
        /// Of the four ShiftEarlier switches, the two FixedStart ones default to true and the two
        /// StartDate ones default to false.
        /// </summary>
        public bool ShiftEarlierRespectFixedStart { get; set; } = true;
        public bool ShiftEarlierFillFixedStartGap { get; set; } = true;
        public bool LockFixedStartActivity { get; set; }
        public bool NoAutoPlan { get; set; }
        public bool SaveUserEdits { get; set; }
        public bool NewActivityUseItemId { get; set; }

        /// <summary>
        /// Each section gets a fresh instance per SystemConfiguration, so two configurations share
        /// a nested object only if one is assigned to the other.
        /// </summary>
        public GanttNodeConfiguration GanttNode { get; set; } = new GanttNodeConfiguration();
        public GanttLeftTableConfiguration GanttLeftTable { get; set; } = new GanttLeftTableConfiguration();
        public GanttDateLineConfiguration GanttDateLine { get; set; } = new GanttDateLineConfiguration();
        public GanttDataTableConfiguration GanttDataTable { get; set; } = new GanttDataTableConfiguration();
        public GanttContextMenuConfiguration GanttContextMenu { get; set; } = new GanttContextMenuConfiguration();
        public ApisConfiguration Apis { get; set; } = new ApisConfiguration();
        public LoginConfiguration Login { get; set; } = new LoginConfiguration();
        public EditFormConfiguration EditForm { get; set; } = new EditFormConfiguration();
        public ActivityPropertyConfiguration ActivityProperty { get; set; } = new ActivityPropertyConfiguration();
        public ResourcePropertyConfiguration ResourceProperty { get; set; } = new ResourcePropertyConfiguration();
        public ActivityDataGridConfiguration ActivityDataGrid { get; set; } = new ActivityDataGridConfiguration();
        public RibbonSystemConfiguration Ribbon { get; set; } = new RibbonSystemConfiguration();
        public SettingFormConfiguration SettingForm { get; set; } = new SettingFormConfiguration();
        public ScenarioFormConfiguration ScenarioForm { get; set; } = new ScenarioFormConfiguration();
        public EventActionConfiguration EventActions { get; set; } = new EventActionConfiguration();
        public ActivityDelayConfiguration ActivityDelay { get; set; } = new ActivityDelayConfiguration();
        public AccessRightFormConfiguration AccessRightForm { get; set; } = new AccessRightFormConfiguration();
        public HybridViewConfiguration HybridView { get; set; } = new HybridViewConfiguration();
        public DebugConfiguration Debug { get; set; } = new DebugConfiguration();
        public MonitoringModeConfiguration MonitoringMode { get; set; } = new MonitoringModeConfiguration();
        public ActivityRightXResizeConfiguration ActivityRightXResize { get; set; } = new ActivityRightXResizeConfiguration();
        public ActivityFixedEndTimeConfiguration ActivityFixedEndTime { get; set; } = new ActivityFixedEndTimeConfiguration();
        public ActivityCopyAndPasteConfiguration ActivityCopyAndPaste { get; set; } = new ActivityCopyAndPasteConfiguration();
        public CustomUIGridConfiguration CustomUIGrid { get; set; } = new CustomUIGridConfiguration();
        public GanttMultiDataGridConfiguration GanttMultiDataGridConfig { get; set; } = new GanttMultiDataGridConfiguration();
        public CalendarSystemConfiguration CalenderSystemConfig { get; set; } = new CalendarSystemConfiguration();
        public BreakAddFormConfiguration BreakAddForm { get; set; } = new BreakAddFormConfiguration();
        public ActivityChangeItemCodeFormConfiguration ActivityChangeItemCodeForm { get; set; } = new ActivityChangeItemCodeFormConfiguration();
        public bool LogCollectEnabled { get; set; } = true;

        /// <summary>
        /// Covers DB, DocsUrl, Engine and Web only; LogServerUrl, Apis and every other section keep
        /// their values as they are.
        /// </summary>
        public void SetEncrypt()
        {
            SetEncryptDB();
            SetEncryptDocsUrl();
            SetEncryptEngine();
            SetEncryptWeb();
        }
        /// <summary>
        /// Runs the matching decrypt steps over the same four parts, in the same order as
        /// SetEncrypt.
        /// </summary>
        public void SetDecrypt()
        {
            SetDecryptDB();
            SetDecryptDocsUrl();
            SetDecryptEngine();
            SetDecryptWeb();
        }

        public void SetEncryptDB()
        {
            DB.SetEncrypt(aes);
        }

        public void SetDecryptDB()
        {
            DB.SetDecrypt(aes);
        }

        public void SetEncryptWeb()
        {
            Web.SetEncrypt(aes);
        }
        public void SetDecryptWeb()
        {
            Web.SetDecrypt(aes);
        }

        public void SetEncryptEngine()
        {
            Engine.SetEncrypt(aes);
        }

        public void SetDecryptEngine()
        {
            Engine.SetDecrypt(aes);
        }

        public void SetEncryptDocsUrl()
        {
            // AESEncrypt256 returns text that already looks like ciphertext unchanged, so calling
            // this twice does not double-encrypt, and a null or blank URL passes through as is.
            DocsUrl = aes.AESEncrypt256(DocsUrl);
        }

        public void SetDecryptDocsUrl()
        {
            // Text that fails IsAES256EncryptedString is returned unchanged, so a plain URL
            // survives this call.
            DocsUrl = aes.AESDecrypt256(DocsUrl);
        }

        /// <summary>
        /// Both Formatting calls run before any check and any result is ignored, so those two
        /// sections are normalized even when validation fails.
        /// </summary>
        public bool IsValid()
        {
            GanttNode.Formatting();
            GanttLeftTable.Formatting();

            // The && chain stops at the first false, so sections after a failing one are not
            // checked. Login, Debug, HybridView and several other sections are not part of this
            // check at all.
            return Web.IsValid() && Engine.IsValid() && DB.IsValid() && GanttDataTable.IsValid() && Apis.IsValid()
                && EditForm.IsValid() && ActivityDataGrid.IsValid() && Ribbon.IsValid() && SettingForm.IsValid() && ScenarioForm.IsValid()
                && EventActions.IsValid() && AccessRightForm.IsValid() && GanttContextMenu.IsValid()
                ;
        }
    }
}
