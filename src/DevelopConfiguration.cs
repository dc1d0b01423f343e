/*
 * Root settings object that ties together the database, web, engine and UI sub-configurations. One
 * shared AESEncrypt instance encrypts or decrypts the sensitive sections in place: DB, Web, Engine
 * and the DocsUrl string. SetEncrypt and SetDecrypt change the current values directly, so the two
 * calls must alternate; calling SetEncrypt twice encrypts text that is already encrypted. IsValid
 * first normalizes GanttNode and GanttLeftTable, then checks a fixed list of sub-configurations
 * and stops at the first failure.
 */
using System.Text.Json.Serialization;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ProgressBar;

using SmartGanttConfiguration.util;
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.work;

namespace SmartGanttConfiguration
{
    public class DevelopConfiguration
    {
        #region encrypt / decrypt
        /// <summary>
        /// A single instance is passed to every section, so all encrypted values are produced and
        /// read back through the same object.
        /// </summary>
        protected readonly AESEncrypt aes = new AESEncrypt();
        /// <summary>
        /// Runs DB, DocsUrl, Engine, Web in that order. Each step touches only its own section, so
        /// the order does not affect the result.
        /// </summary>
        public void SetEncrypt()
        {
            SetEncryptDB();
            SetEncryptDocsUrl();
            SetEncryptEngine();
            SetEncryptWeb();
        }

        /// <summary>
        /// Mirror of SetEncrypt. It only restores plain values if the current contents were
        /// produced by SetEncrypt through this same aes instance.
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

        /// <summary>
        /// DocsUrl is the only value encrypted directly at this level; the other encrypted values
        /// live inside the DB, Web and Engine sub-objects.
        /// </summary>
        public void SetEncryptDocsUrl()
        {
            // Replaces the property with its ciphertext. Until SetDecryptDocsUrl runs, DocsUrl
            // holds encrypted text, not a usable address.
            DocsUrl = aes.AESEncrypt256(DocsUrl);
        }

        public void SetDecryptDocsUrl()
        {
            DocsUrl = aes.AESDecrypt256(DocsUrl);
        }
        #endregion
        #region DB

        /// <summary>
        /// Starts non-null so that IsValid and the encrypt methods can call into it without null
        /// checks. Assigning null through the setter makes those calls throw
        /// NullReferenceException.
        /// </summary>
        public DbConfiguration DB { get; set; } = new DbConfiguration();

        #endregion

        #region 웹정보
        public WebConfiguration Web { get; set; } = new WebConfiguration();

        public string DocsUrl { get; set; } = "http://docs.example:8280/";
        #endregion

        #region 실행정보
        public EngineConfiguration Engine { get; set; } = new EngineConfiguration();
        #endregion

        #region 속성

        /// <summary>
        /// 마지막 일정 연장시간
        /// </summary>
        public int TimeScaleExtraEndHour { get; set; }

        /// <summary>
        /// 전체 보기 기준
        /// </summary>
        public ViewAllCriteria ViewAllCriteria { get; set; }

        /// <summary>
        /// 전체 보기 연장시간
        /// </summary>
        public int ViewAllExtraHour { get; set; }

        /// <summary>
        /// 기본 시간스케일 기준
        /// </summary>
        public DefaultTimeScaleCriteria DefaultTimeScale { get; set; }

        /// <summary>
        /// 미할당 간트명
        /// </summary>
        public string UnassignedResourceName { get; set; } = "미할당";

        /// <summary>
        /// 시간스케일 포커스 기준일
        /// </summary>
        public TimeScaleFocusDateCriteria TimeScaleFocusDateCriteria { get; set; } = TimeScaleFocusDateCriteria.LatestDate;

        /// <summary>
        /// 미할당간트 표시 여부
        /// </summary>
        public bool UnassignedGanttVisible { get; set; } = true;

        /// <summary>
        /// 간단간트 표시 여부
        /// </summary>
        [Obsolete("OrderGanttVisible 속성을 사용해 주세요")]
        public bool SimpleGanttVisible = true;

        /// <summary>
        /// 간단간트 표시 여부
        /// </summary>
        public bool OrderGanttVisible { get; set; } = true;

        public bool ReadOnlyActivityEditable { get; set; }
        public bool CalculateInventoryTrendUseQuantity { get; set; } = true;

        /// <summary>
        /// 대체 허용설정 여부
        /// </summary>
        public bool UseReplicationActivity { get; set; } = true;

        public bool IsAsync { get; set; }

        public int AutoSaveInterval { get; set; } = 5;

        /// <summary>
        /// 고정간격 사용 여부
        /// 간트를 우클릭했을때 분리기준
        /// </summary>
        public bool UseParameterFixDuration { get; set; }

        /// <summary>
        /// Default merge template made of two brace-wrapped names placed side by side.
        /// </summary>
        public string MergeCriteriaColumn { get; set; } = "{ItemCode}{OperationCode}";
        public bool MergeCriteriaMakeQuantity { get; set; } = true;
        public bool UsePsi { get; set; }

        /// <summary>
        /// 휴식표시타입
        /// </summary>
        public BreakShapeCriteria BreakShapeCriteria { get; set; }

        /// <summary>
        /// GanttNode and GanttLeftTable are the two sections whose Formatting method IsValid calls
        /// before any check runs.
        /// </summary>
        public GanttNodeDevelopConfiguration GanttNode { get; set; } = new GanttNodeDevelopConfiguration();
        public GanttLeftTableDevelopConfiguration GanttLeftTable { get; set; } = new GanttLeftTableDevelopConfiguration();
        public GanttDataTableConfiguration GanttDataTable { get; set; } = new GanttDataTableConfiguration();
        public GanttContextMenuDevelopConfiguration GanttContextMenu { get; set; } = new GanttContextMenuDevelopConfiguration();

        /// <summary>
        /// API 주소
        /// </summary>
        public ApisDevelopConfiguration Apis { get; set; } = new ApisDevelopConfiguration();
        public EditFormConfiguration EditForm { get; set; } = new EditFormConfiguration();
        public ActivityPropertyConfiguration ActivityProperty { get; set; } = new ActivityPropertyConfiguration();
        public ActivityDataGridConfiguration ActivityDataGrid { get; set; } = new ActivityDataGridConfiguration();
        public RibbonDevelopConfiguration Ribbon { get; set; } = new RibbonDevelopConfiguration();
        public SettingFormDevelopConfiguration SettingForm { get; set; } = new SettingFormDevelopConfiguration();
        public ScenarioFormDevelopConfiguration ScenarioForm { get; set; } = new ScenarioFormDevelopConfiguration();
        public EventActionDevelopConfiguration EventActions { get; set; } = new EventActionDevelopConfiguration();
        public ActivityDelayConfiguration ActivityDelay { get; set; } = new ActivityDelayConfiguration();
        public AccessRightFormDevelopConfiguration AccessRightForm { get; set; } = new AccessRightFormDevelopConfiguration();
        public HybridViewDevelopConfiguration HybridView { get; set; } = new HybridViewDevelopConfiguration();
        public DebugConfiguration Debug { get; set; } = new DebugConfiguration();
        
        /// <summary>
        /// 모니터링 모드 설정
        /// </summary>
        public MonitoringModeDevelopConfiguration MonitoringMode { get; set; } = new MonitoringModeDevelopConfiguration();
        
        /// <summary>
        /// Activity 우측 리사이즈 동작 설정
        /// </summary>
        public ActivityRightXResizeConfiguration ActivityRightXResize { get; set; } = new ActivityRightXResizeConfiguration();
        #endregion

        /// <summary>
        /// Returns true only when every listed sub-configuration passes its own IsValid.
        /// ActivityProperty, ActivityDelay, HybridView, Debug, MonitoringMode and
        /// ActivityRightXResize are not checked here, and GanttNode is only formatted, not
        /// validated.
        /// </summary>
        public bool IsValid()
        {
            // Normalization happens before validation and changes the object itself. For example,
            // a subtitle font of size 0.5 is rewritten to size 7, so calling IsValid can change
            // what is later saved. The bool that GanttNode.Formatting returns is ignored.
            GanttNode.Formatting();
            GanttLeftTable.Formatting();

            // The checks run from Web to GanttContextMenu, and the method returns at the first
            // false, so sections after a failing one are never evaluated.
            if (!Web.IsValid()) { return false; }
            if (!Engine.IsValid()) { return false; }
            if (!DB.IsValid()) { return false; }
            if (!GanttDataTable.IsValid()) { return false; }
            if (!Apis.IsValid()) { return false; }
            if (!EditForm.IsValid()) { return false; }
            if (!ActivityDataGrid.IsValid()) { return false; }
            if (!Ribbon.IsValid()) { return false; }
            if (!SettingForm.IsValid()) { return false; }
            if (!ScenarioForm.IsValid()) { return false; }
            if (!EventActions.IsValid()) { return false; }
            if (!AccessRightForm.IsValid()) { return false; }
            if (!GanttContextMenu.IsValid()) { return false; }


            return true;
        }
    }

}
