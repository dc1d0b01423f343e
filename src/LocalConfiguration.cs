/*
 * Represents a system configuration file as a Name and Category pair, converting between that pair
 * and the file name SystemConfiguration_{Name}_{Category}.json. It also lists such files found in
 * a folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace SmartGanttConfiguration
{
    public class LocalConfiguration
    {
        public static readonly char Separator = '_';

        public static readonly Dictionary<string, string> CategoryStandard = new Dictionary<string, string>
        {
            { "dev", "개발" }
            , { "prod", "운영" }
        };

        public string Name { get; set; }
        public string Category { get; set; }
        public LocalConfiguration(string name, string category)
        {
            this.Name = name;
            this.Category = category;
        }

        public LocalConfiguration(string input)
        {
            var (name, category) = SplitString(input);
            this.Name = name;
            this.Category = category;
        }

        /// <summary>
        /// Strips the prefix and .json wherever they occur, then splits at the last '_'.
        /// SystemConfiguration_Plant_A_dev.json gives (Plant_A, dev), while text with no '_'
        /// becomes the name with an empty category.
        /// </summary>
        public static (string name, string category) SplitString(string input)
        {
            input = input.Replace("SystemConfiguration" + Separator, "");
            input = input.Replace(".json", "");
            var index = input.LastIndexOf(Separator);
            if (index == -1)
            {
                // '_'가 없는 경우 처리
                return (input, string.Empty);
            }
            var category = input.Substring(index + 1);
            return (input.Substring(0, index), category);
        }

        /// <summary>
        /// An unknown category yields null, which concatenates as empty text, so the result is Name
        /// plus two spaces; a null Category makes the dictionary lookup throw.
        /// </summary>
        public string Display()
        {
            CategoryStandard.TryGetValue(Category, out string category);
            return Name + "  " + category;
        }
        /// <summary>
        /// Empty parts are dropped before joining, so an empty Category gives
        /// SystemConfiguration_Plant.json. Because parsing splits at the last '_', an underscore
        /// inside Name survives a round trip only when Category is non-empty.
        /// </summary>
        public override string ToString()
        {
            return string.Join(Separator, new[] { "SystemConfiguration", Name, Category }.Where(s => !string.IsNullOrEmpty(s))) + ".json";
        }

        public static List<LocalConfiguration> GetLocalConfigurations(string currentPath)
        {
            List<LocalConfiguration> localConfigurations = new List<LocalConfiguration>();

            DirectoryInfo di = new DirectoryInfo(currentPath);
            // Looks only at the top level of currentPath, matches the extension
            // case-insensitively, and skips the plain SystemConfiguration.json.
            foreach (FileInfo fi in di.GetFiles().Where(f => f.Extension.ToLower().CompareTo(".json") == 0 && f.Name.StartsWith("SystemConfiguration") && f.Name != "SystemConfiguration.json"))
            {
                if (fi != null) localConfigurations.Add(new LocalConfiguration(fi.Name.Replace(".json", "")));
            }

            return localConfigurations;
        }
    }
}
