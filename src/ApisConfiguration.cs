using System.Reflection;

namespace SmartGanttConfiguration
{
    [Serializable]
    public class ApisConfiguration
    {
        /// <summary>
        /// Returns false as soon as one string property is null, empty or only whitespace.
        /// Properties of other types are ignored, and methods such as this one are not properties,
        /// so they are never checked. Example: with Holidays set to " " the loop stops there and
        /// returns false; with all defaults it reaches true.
        /// </summary>
        public bool IsValid()
        {
            var properties = this.GetType().GetProperties();
            foreach (var property in properties)
            {
                // A null value casts to a null string, which IsNullOrWhiteSpace counts as blank,
                // so a property cleared to null fails the check.
                if (property.PropertyType == typeof(string) && string.IsNullOrWhiteSpace((string)property.GetValue(this)))
                {
                    return false;
                }
            }
            return true;
        }

        public string Login { get; set; } = "{0}/ganttaccessuser/{1}/user-login";
        public string RefreshLogin { get; set; } = "{0}/auth/refresh";
        public string Logout { get; set; } = "{0}/ganttaccessuser/{1}/user-logout";
        public string ExpiredPasswordUrl { get; set; } = "{0}/expire/password/{1}";
        public string UserPermission { get; set; } = "{0}/api/role/{1}/viewpermission";
        public string IsAdmin { get; set; } = "{0}/api/usergroup/관리자";
        public string Scenarios { get; set; } = "{0}/api/scenarios";
        public string ScenarioVersions { get; set; } = "{0}/api/scenarios/{1}/version";
        public string ScenarioConfirm { get; set; } = "{0}/api/scenario-confirm";
        public string ScenarioPublish { get; set; } = "{0}/api/scenarios/{1}";
        public string ScenarioVersionCopy { get; set; } = "{0}/api/scenarios/version?src={1}";
        public string ScenarioStatus { get; set; } = "{0}/api/scenario-status/production-plan";
        public string PsiCreate { get; set; } = "{0}/api/psi";
        public string WsPlanPath { get; set; } = "ws://{0}/task/v3/ws";
        public string PlanRunHistories { get; set; } = "{0}/task/v3/histories";
        public string GanttAccessUserUpdate { get; set; } = "{0}/ganttaccessuser/{1}/expiration-time-update";
        public string GanttAccessUserList { get; set; } = "{0}/ganttaccessuser/user-list";
        public string UserAccessRight { get; set; } = "{0}/api/caccessright/{1}";
        public string SmartGanttPermission { get; set; } = "{0}/api/role/view/smartgantt/permission";
        public string FullAccessRight { get; set; } = "{0}/api/systemconfig/FULL_ACCESS_RIGHT";
        public string License { get; set; } = "{0}/auth/license-detail";
        /// <summary>
        /// ViewPermission has the same default template as UserPermission, but each can be set on
        /// its own.
        /// </summary>
        public string ViewPermission { get; set; } = "{0}/api/role/{1}/viewpermission";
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
    }
}
