/*
 * Regex helpers for color strings, URL normalization, placeholder substitution and SQL table-name
 * extraction. Each pattern string is compiled into a new Regex with no options on every call
 * through GetMatch or GetMatches, so matching is case-sensitive and unanchored unless the pattern
 * anchors itself. ColorFormatting writes colors in the two shapes that RgbMatch and ColorName
 * recognize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace SmartGanttConfiguration.util
{
    public static class GeneralRegex
    {
        /// <summary>
        /// Captures the host, an optional port, a path up to a ? or whitespace, and an optional
        /// query. Host letters are limited to a-z because no IgnoreCase option is set.
        /// </summary>
        private static readonly string _domain = @"(?'host'[a-z0-9_\-.]+)(?:\:(?'port'[0-9]+))?(?'path'\/[^\?\s]*)?(?:\?(?'query'\S+))?";
        private static readonly string _httpsDomain = @"(http(s)?:\/\/)" + _domain;
        private static readonly string _tableColumn = @"{(\w+)[.](\w+)}";
        private static readonly string _endNumber = @"\d+$";
        /// <summary>
        /// Checks digit counts only, not ranges, so "999,0,0" matches. A space is allowed after
        /// each comma.
        /// </summary>
        private static readonly string _rgbColorCode = @"\d{1,3},[ ]?\d{1,3},[ ]?\d{1,3}";
        /// <summary>
        /// Matches the "Color [Red]" text that Color.ToString gives for named colors and captures
        /// the name.
        /// </summary>
        private static readonly string _colorName = @"Color [[](\w+)[]]";
        private static readonly string _columnName = @"\{(\w+)\}";
        /// <summary>
        /// The greedy .+ captures up to the last backtick that is followed by whitespace and AS.
        /// FROM must be uppercase.
        /// </summary>
        private static readonly string _tableName = @"FROM\s+`(?<table>.+)`\s+AS";

        public static Match RgbMatch(string input)
        {
            return GetMatch(_rgbColorCode, input);
        }

        public static Match ColorName(string input)
        {
            return GetMatch(_colorName, input);
        }

        public static string ColorFormatting(Color color)
        {
            return color.IsNamedColor
                ? color.ToString()
                : $"{color.R},{color.G},{color.B}";
        }

        public static MatchCollection Columns(string input)
        {
            return GetMatches(_columnName, input);
        }

        private static Match HttpsDomain(string input)
        {
            return GetMatch(_httpsDomain, input);
        }

        private static Match Domain(string input)
        {
            return GetMatch(_domain, input);
        }

        public static string UrlFormatting(string url)
        {
            if (string.IsNullOrWhiteSpace(url)) throw new FormatException();
            Match httpsDomain = HttpsDomain(url);
            if (httpsDomain.Success) return httpsDomain.Value;
            Match domain = Domain(url);
            if (domain.Success) return "http://" + domain.Value;
            throw new FormatException();
        }

        /// <summary>
        /// Resolves each {Entity.Property} placeholder against the first object whose runtime type
        /// name contains Entity, reads the property by reflection, and replaces every occurrence.
        /// With wraps "[" and "]", the text "{Activity.MoCode}" and an Activity whose MoCode is M1
        /// give "[M1]". Placeholders that can't be resolved stay as written.
        /// </summary>
        public static string EntityColumnMessage(string message, List<object> objects, string wrapStartString = "",
            string wrapEndString = "")
        {
            // Matches come from the original message, so replacements don't shift later matches.
            for (Match match = GetMatch(_tableColumn, message); match.Success; match = match.NextMatch())
            {
                if (match.Groups.Count != 3) continue;
                string placeholder = match.Groups[0].Value;
                string entityName = match.Groups[1].Value;
                string propertyName = match.Groups[2].Value;
                if (string.IsNullOrWhiteSpace(entityName) || string.IsNullOrWhiteSpace(propertyName)) continue;
                var obj = objects.Find(obj => obj?.GetType().ToString().Contains(entityName) ?? false);
                if (obj == null) continue;
                var value = obj
                    .GetType()
                    .GetProperty(propertyName)
                    ?.GetValue(obj, null);
                if (value != null) message = message.Replace(placeholder, $"{wrapStartString}{value}{wrapEndString}");
            }

            return message;
        }

        public static string GetTableName(string sql)
        {
            Match match = GetMatch(_tableName, sql);
            return match.Success ? match.Groups["table"].Value : string.Empty;
        }

        /// <summary>
        /// Returns the trailing digits, or null if there are none: "Op12" gives "12", and "12a"
        /// gives null.
        /// </summary>
        public static string GetEndNumber(string str)
        {
            Match match = GetMatch(_endNumber, str);
            return match.Success ? match.Value : null;
        }

        private static Match GetMatch(string pattern, string input)
        {
            Regex regex = new Regex(pattern);
            return regex.Match(input);
        }

        private static MatchCollection GetMatches(string pattern, string input)
        {
            Regex regex = new Regex(pattern);
            return regex.Matches(input);
        }
    }
}
