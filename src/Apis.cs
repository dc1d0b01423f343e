/*
 * Holds four settable URL templates for upload, download and latest-version requests;
 * AlphaLatestVersion adds a second placeholder, {1}, inside its path.
 */
namespace SmartGanttConfiguration
{
    public class Apis
    {
        public string Upload { get; set; } = "{0}/api/gantt/win/{1}";
        public string Download { get; set; } = "{0}/download/gantt/win/{1}";

        public string LatestVersion { get; set; } = "{0}/api/gantt/win/update/latest-version";

        public string AlphaLatestVersion { get; set; } = "{0}/api/gantt/win/update/{1}/latest-version";
    }
}
