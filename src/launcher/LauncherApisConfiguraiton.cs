/*
 * Holds launcher endpoint URL templates; each starts with a {0} placeholder, and Upload, Download
 * and AlphaLatestVersion also take a {1} path segment.
 */
namespace SmartGanttConfiguration.launcher
{
    /// <summary>
    /// launcher에서 사용하는 Api와 download경로를 관리합니다.
    /// </summary>
    public class LauncherApisConfiguraiton
    {
        public string Upload { get; set; } = "{0}/api/gantt/win/{1}";
        public string Download { get; set; } = "{0}/download/gantt/win/{1}";
        public string LatestVersion { get; set; } = "{0}/api/gantt/win/update/latest-version";
        public string AlphaLatestVersion { get; set; } = "{0}/api/gantt/win/update/{1}/latest-version";
    }
}
