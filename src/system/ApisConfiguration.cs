/*
 * Holds the server API endpoints as string templates, one settable property per endpoint. Each
 * default has a {0} placeholder, and those that insert a second value also have {1}. IsValid
 * inspects the properties by reflection, so any string property added to the class is
 * automatically required to be non-blank. The [Serializable] attribute marks the whole set as
 * persistable.
 */
using System;
using System.Reflection;

namespace SmartGanttConfiguration.system
{
    [Serializable]
    public class ApisConfiguration
    {
        /// <summary>
        /// Returns false at the first string-typed property that is null, empty or whitespace;
        /// properties of other types are skipped. A fresh instance is valid because every template
        /// has a default, but setting Logout to "" makes it invalid.
        /// </summary>
        public bool IsValid()
        {
            // GetProperties() with no binding flags returns only public properties, so a
            // non-public string property would not be checked.
            var items = GetType().GetProperties();
            foreach (var item in items)
            {
                if (item.PropertyType == typeof(string))
                {
                    // A property explicitly set to null comes back from GetValue as null, which
                    // IsNullOrWhiteSpace also treats as blank.
                    if (string.IsNullOrWhiteSpace((string)item.GetValue(this)))
                        return false;
                }
            }
            return true;
        }

        #region 사용자

        public string Login { get; set; } = "{0}/ganttaccessuser/{1}/user-login";
        public string RefreshLogin { get; set; } = "{0}/auth/refresh";
        public string Logout { get; set; } = "{0}/ganttaccessuser/{1}/user-logout";
        public string ExpiredPasswordUrl { get; set; } = "{0}/expire/password/{1}";
        /// <summary>
        /// UserPermission and ViewPermission have the same default template.
        /// </summary>
        public string UserPermission { get; set; } = "{0}/api/role/{1}/viewpermission";
        public string IsAdmin { get; set; } = "{0}/api/usergroup/관리자";

        #endregion

        #region 시나리오
        public string Scenarios { get; set; } = "{0}/api/scenarios";
        public string ScenarioVersions { get; set; } = "{0}/api/scenarios/{1}/version";

        public string ScenarioConfirm { get; set; } = "{0}/api/scenario-confirm";

        public string ScenarioPublish { get; set; } = "{0}/api/scenarios/{1}";

        /// <summary>
        /// Here {1} goes into the src query-string value instead of a path segment.
        /// </summary>
        public string ScenarioVersionCopy { get; set; } = "{0}/api/scenarios/version?src={1}";

        public string ScenarioStatus { get; set; } = "{0}/api/scenario-status/production-plan";

        public string PsiCreate { get; set; } = "{0}/api/psi";


        #endregion

        #region PlanRun
        public string WsPlanPath { get; set; } = "ws://{0}/task/v3/ws";
        public string PlanRunHistories { get; set; } = "{0}/task/v3/histories";
        #endregion

        #region 사용자 관리

        public string GanttAccessUserUpdate { get; set; } = "{0}/ganttaccessuser/{1}/expiration-time-update";
        public string GanttAccessUserList { get; set; } = "{0}/ganttaccessuser/user-list";
        public string UserAccessRight { get; set; } = "{0}/api/caccessright/{1}";
        public string SmartGanttPermission { get; set; } = "{0}/api/role/view/smartgantt/permission";
        public string FullAccessRight { get; set; } = "{0}/api/systemconfig/FULL_ACCESS_RIGHT";
        #endregion

        #region 라이센스
        public string License { get; set; } = "{0}/auth/license-detail";
        #endregion
        #region 권한
        public string ViewPermission { get; set; } = "{0}/api/role/{1}/viewpermission";
        #endregion

        #region Master CRUD
        public string Resources { get; set; } = "{0}/api/presource";
        public string HumanResources { get; set; } = "{0}/api/phumanresource";
        public string StrategyNames { get; set; } = "{0}/api/cstrategy/names";
        public string Parameters { get; set; } = "{0}/api/pparameter";
        public string Items { get; set; } = "{0}/api/pitem";
        public string InventoryTrends { get; set; } = "{0}/api/pinventorytrend/with-name";
        public string Demands { get; set; } = "{0}/api/pdemand";
        public string CodeMasters { get; set; } = "{0}/api/ccodemaster";
        public string Bors { get; set; } = "{0}/api/pbor";
        public string Boms { get; set; } = "{0}/api/pbom";
        public string Bohs { get; set; } = "{0}/api/pboh";
        public string SetupTimes { get; set; } = "{0}/api/psetuptime";
        public string ItemSetupTypes { get; set; } = "{0}/api/pitemsetuptype";
        public string TaskRelations { get; set; } = "{0}/api/ptaskrelation";
        public string ResourceBreaks { get; set; } = "{0}/api/presourcebreak";
        public string Holidays { get; set; } = "{0}/api/sholiday";
        public string OperationTasks { get; set; } = "{0}/api/poperationtask";
        public string OperationSchedules { get; set; } = "{0}/api/poperationschedule";
        public string DailyWorktimes { get; set; } = "{0}/api/pdailyworktime";
        public string MfgOrders { get; set; } = "{0}/api/pmfgorder";
        public string BatchRun { get; set; } = "{0}/api/scheduler/{1}";
        public string BatchHistories { get; set; } = "{0}/api/batchhistory";
        #endregion
    }
}
