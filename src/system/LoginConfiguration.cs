/*
 * Holds whether auto-login is on and its retention period in days, which starts at seven.
 */
using System.Security.Cryptography;

namespace SmartGanttConfiguration.system
{
    public class LoginConfiguration
    {
        #region 자동로그인 설정 // #49
        /// <summary>자동로그인 여부</summary>
        public bool AutoLoginEnabled { get; set; }

        /// <summary>자동로그인 유지기간(일)</summary>
        public int AutoLoginRetentionDays { get; set; } = 7;
        #endregion
    }
}
