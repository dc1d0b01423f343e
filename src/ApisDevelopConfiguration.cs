/*
 * Holds the REST and WebSocket endpoint templates that the configuration exposes through its Apis
 * property. Each template starts with a {0} slot, and some have a second {1} slot inside the path
 * or query. Filling these slots is left to whoever reads the property. IsValid uses reflection, so
 * every string property added later is checked too, with no other change needed.
 */
using System.Reflection;

namespace SmartGanttConfiguration
{
    /// <summary>
    /// Marked [Serializable] so the object can go through serializers that require that attribute;
    /// every member is a public auto-property with a default template.
    /// </summary>
    [Serializable]
    public class ApisDevelopConfiguration
    {
        /// <summary>
        /// Rejects the whole object if any string property is null, empty or whitespace. Non-string
        /// properties are skipped. Every property declared here is a string, so clearing one
        /// endpoint (for example setting Logout to " ") makes the check fail, and
        /// DevelopConfiguration.IsValid then fails as well.
        /// </summary>
        public bool IsValid()
        {
            foreach (var p in this.GetType().GetProperties())
            {
                if (p.PropertyType == typeof(string))
                {
                    // GetValue returns object, and the cast keeps a null value as a null string,
                    // which IsNullOrWhiteSpace counts as invalid just like "".
                    if (string.IsNullOrWhiteSpace((string)p.GetValue(this)))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 스마트간트 로그인
        /// </summary>
        public string Login { get; set; } = "{0}/ganttaccessuser/{1}/user-login";
        /// <summary>
        /// 토큰 리프레시 로그인
        /// </summary>
        public string RefreshLogin { get; set; } = "{0}/auth/refresh";
        public string Logout { get; set; } = "{0}/ganttaccessuser/{1}/user-logout";
        /// <summary>
        /// 비밀번호 만료처리
        /// </summary>
        public string ExpiredPasswordUrl { get; set; } = "{0}/expire/password/{1}";
        /// <summary>
        /// 사용자 권한 
        /// </summary>
        public string UserPermission { get; set; } = "{0}/api/role/{1}/viewpermission";
        /// <summary>
        /// 관리자
        /// </summary>
        public string IsAdmin { get; set; } = "{0}/api/usergroup/관리자";
        /// <summary>
        /// 시나리오 조회
        /// </summary>
        public string Scenarios { get; set; } = "{0}/api/scenarios";
        /// <summary>
        /// 시나리오 버전
        /// </summary>
        public string ScenarioVersions { get; set; } = "{0}/api/scenarios/{1}/version";
        /// <summary>
        /// 시나리오 잠금확정
        /// </summary>
        public string ScenarioConfirm { get; set; } = "{0}/api/scenario-confirm";
        /// <summary>
        /// 시나리오 퍼블리시
        /// </summary>
        public string ScenarioPublish { get; set; } = "{0}/api/scenarios/{1}";
        /// <summary>
        /// Here {1} goes into the query string after src= instead of into the path, as it does in
        /// the other two-slot templates.
        /// </summary>
        public string ScenarioVersionCopy { get; set; } = "{0}/api/scenarios/version?src={1}";
        public string ScenarioStatus { get; set; } = "{0}/api/scenario-status/production-plan";
        /// <summary>
        /// 가상재고영향분석 실행
        /// </summary>
        public string PsiCreate { get; set; } = "{0}/api/psi";
        public string WsPlanPath { get; set; } = "ws://{0}/task/v3/ws";
        /// <summary>
        /// 실행이력
        /// </summary>
        public string PlanRunHistories { get; set; } = "{0}/task/v3/histories";
        public string GanttAccessUserUpdate { get; set; } = "{0}/ganttaccessuser/{1}/expiration-time-update";
        public string GanttAccessUserList { get; set; } = "{0}/ganttaccessuser/user-list";
        public string UserAccessRight { get; set; } = "{0}/api/caccessright/{1}";
        public string SmartGanttPermission { get; set; } = "{0}/api/role/view/smartgantt/permission";
        public string FullAccessRight { get; set; } = "{0}/api/systemconfig/FULL_ACCESS_RIGHT";
        public string License { get; set; } = "{0}/auth/license-detail";
        /// <summary>
        /// Has the same default template as UserPermission, but the two are separate properties and
        /// can be configured to different values.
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
        /// <summary>
        /// 품목단위 셋업타입
        /// </summary>
        public string ItemSetupTypes { get; set; } = "{0}/api/pitemsetuptype";
        public string TaskRelations { get; set; } = "{0}/api/ptaskrelation";
        public string ResourceBreaks { get; set; } = "{0}/api/presourcebreak";
        public string Holidays { get; set; } = "{0}/api/sholiday";
        public string OperationTasks { get; set; } = "{0}/api/poperationtask";
        public string OperationSchedules { get; set; } = "{0}/api/poperationschedule";
        public string MfgOrders { get; set; } = "{0}/api/pmfgorder";
    }
}
