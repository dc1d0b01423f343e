/*
 * Holds one user's preferences: login, locale, font, layout bytes, UI sections and a set of
 * text-valued overrides. YamlDotNet attributes set the YAML key names, and Clone builds an
 * independent copy. The error-reporting and DM helpers read or set flags on the Gantt section and
 * an encrypted marker through a private AESEncrypt.
 */
using System;
using System.Collections.Generic;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;
using System.Text.Json;
using SmartGanttConfiguration.util;
using NLog;
using SmartGanttConfiguration.user;

namespace SmartGanttConfiguration
{
    public class UserConfiguration
    {
        public bool MonitoringMode { get; set; }
        private const string DMKey = "altevel";
        public string LocalSystemConfigurationFileName { get; set; }
        public string AlphaVersionName { get; set; }

        #region User Configuration
        public string LoginId { get; set; } = "admin";

        public bool ForceUpdate { get; set; }
        /// <summary>
        /// Null means the user has not answered yet; IsFirstErrorReportConsent checks exactly that,
        /// and SetErrorConfig replaces it with the given answer.
        /// </summary>
        public bool? ErrorReportConsent { get; set; }
        public string UserFont { get; set; }
        public string Locale { get; set; } = "detect";

        public virtual RibbonConfiguration Ribbon { get; set; } = new RibbonConfiguration();

        public virtual GridColumnConfiguration GridColumn { get; set; } = new GridColumnConfiguration();
        public virtual GanttConfiguration Gantt { get; set; } = new GanttConfiguration();
        public virtual UnassignedSizeConfiguration UnassignedSize { get; set; } = new UnassignedSizeConfiguration();
        public virtual MultiDataGridConfiguration MultiDataGrid { get; set; } = new MultiDataGridConfiguration();

        public Audit Audit { get; set; } = new Audit();

        /// <summary>
        /// Stored under the YAML key ActivityFixed; YAML ignores the obsolete bool of that name, so
        /// the string property alone owns the key.
        /// </summary>
        [YamlMember(Alias = "ActivityFixed")]
        public string AutoFixedOnEdit { get; set; } = "System";
        [Obsolete("Use AutoFixedOnEdit")]
        [YamlIgnore]
        public bool ActivityFixed { get; set; } = true;


        /// <summary>
        /// These text overrides default to System and share their names with members of
        /// SystemConfiguration; this class does not parse the text.
        /// </summary>
        public string IgnoreTaskRelation { get; set; } = "System";
        public string ActivityFixedEndTime { get; set; } = "System";
        public string RespectFixedStartOnPush { get; set; } = "System";
        public string LockFixedStartActivity { get; set; } = "System";
        public string AutoFixedOnFixStartTime { get; set; } = "System";
        public string DM { get; set; } = string.Empty;
        private readonly AESEncrypt _aes = new AESEncrypt();

        public List<string> ResourceFilter { get; set; } = new List<string>();

        public byte[] DockLayoutStream { get; set; } = Array.Empty<byte>();
        /// <summary>
        /// The list, dictionary and byte array are new copies, and the nested sections are rebuilt
        /// or cloned. Only CommandLayout and Minimized are carried into the new Ribbon. The
        /// obsolete ActivityFixed is not copied, so the clone keeps its initializer value.
        /// </summary>
        public virtual object Clone()
        {
            return new UserConfiguration
            {
                LoginId = LoginId,
                Locale = Locale,
                
                Ribbon = new RibbonConfiguration
                {
                    CommandLayout = Ribbon.CommandLayout,
                    Minimized = Ribbon.Minimized,
                },

                GridColumn = new GridColumnConfiguration
                {
                    ActivityGridColumnVisibleIndexes = new Dictionary<string, int>(GridColumn.ActivityGridColumnVisibleIndexes)
                },
                Gantt = (GanttConfiguration)Gantt.Clone(),
                UnassignedSize = UnassignedSize.Clone(),
                MultiDataGrid = MultiDataGrid.Clone(),
                Audit = (Audit)Audit.Clone(),
                AutoFixedOnEdit = AutoFixedOnEdit,
                MonitoringMode = MonitoringMode,
                IgnoreTaskRelation = IgnoreTaskRelation,
                ActivityFixedEndTime = ActivityFixedEndTime,
                RespectFixedStartOnPush = RespectFixedStartOnPush,
                LockFixedStartActivity = LockFixedStartActivity,
                AutoFixedOnFixStartTime = AutoFixedOnFixStartTime,
                DM = DM,
                LocalSystemConfigurationFileName = LocalSystemConfigurationFileName,
                AlphaVersionName = AlphaVersionName,
                ForceUpdate = ForceUpdate,
                ErrorReportConsent = ErrorReportConsent,
                ResourceFilter = ResourceFilter?.ToList(),
                DockLayoutStream = (byte[])DockLayoutStream.Clone(),
                UserFont = UserFont,
            };
        }

        public bool IsErrorTracking() => Gantt.ErrorTracking; //최소 수집 정보
        public bool IsErrorReporting() => Gantt.ErrorReporting; //에러 리포팅
        public bool IsPerformanceReporting() => Gantt.PerformanceReporting; //성능 리포팅
        /// <summary>
        /// Decrypts DM and compares it with the private key text. An empty DM is not valid
        /// ciphertext, so it passes through as empty and gives false.
        /// </summary>
        public bool IsDM()
        {
            return _aes.AESDecrypt256(DM).Equals(DMKey);
        }
        public void SetDM()
        {
            // AESEncrypt derives the same key and IV on every call, so this always stores the same
            // ciphertext for the constant.
            DM = _aes.AESEncrypt256(DMKey);
        }

        public bool IsFirstErrorReportConsent() => !ErrorReportConsent.HasValue;

        /// <summary>
        /// Sets tracking, reporting and consent to the same value; PerformanceReporting is left as
        /// it was.
        /// </summary>
        public void SetErrorConfig(bool enableErrorReporting)
        {
            Gantt.ErrorTracking = enableErrorReporting;
            Gantt.ErrorReporting = enableErrorReporting;
            ErrorReportConsent = enableErrorReporting;
        }

        #endregion
    }
}
