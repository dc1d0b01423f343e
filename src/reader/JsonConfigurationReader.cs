using System;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using NLog;
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration.reader
{
    /// <summary>
    /// Reads and writes JSON settings files, creating a default file when one is missing or blank
    /// and rewriting every successfully read file with the current model's shape.
    /// </summary>
    public static class JsonConfigurationReader
    {
        // 설정 On/Off 설정 Json 파일명 - SystemConfiguration.json
        public const string SystemConfigName = "SystemConfiguration.json";

        // 설정 On/Off 설정 Json 파일명 - SystemConfiguration
        public const string SystemConfigShortName = "SystemConfiguration";

        // 설정 On/Off 설정 Json 파일명 - LauncherConfiguration.json
        public const string LauncherConfigName = "LauncherConfiguration.json";

        // 설정 파일이 위치하는 폴더
        public const string ConfigurationFolderName = "configuration";

        // 설정 파일명에 포함되는 확장자
        public const string ConfigExtension = ".json";


        /// <summary>
        /// Json 설정 파일을 가져옵니다.
        /// </summary>
        /// <typeparam name="T">설정 Model 타입</typeparam>
        /// <param name="directoryPath">Json설정 파일이 위치하는 경로</param>
        /// <param name="addConfigName">설정 파일명을 디렉터리에 추가하는 작업 여부</param>
        /// <returns>설정값 반환</returns>
        public static T Import<T>(string directoryPath, bool addConfigName = true)
        {
            // Any T other than the two known models leaves this empty, so the path is the folder
            // itself unless addConfigName is false.
            string fileName = "";

            // 시스템 설정 정보가 요청되었다면 시스템 설정 파일명을 반환
            if (typeof(T) == typeof(SystemConfiguration))
            {
                fileName = SystemConfigName;
            }
            else if (typeof(T) == typeof(LauncherConfiguration))
            {
                fileName = LauncherConfigName;
            }

            return Import<T>(directoryPath, fileName, addConfigName);
        }


        /// <summary>
        /// Json 설정 파일을 가져옵니다.
        /// </summary>
        /// <typeparam name="T">설정 Model 타입</typeparam>
        /// <param name="directoryPath">Json설정 파일이 위치하는 경로</param>
        /// <param name="fileName">파일명</param>
        /// <returns>설정값 반환</returns>
        public static T Import<T>(string directoryPath, string fileName, bool addConfigName = true)
        {
            string finalPath = directoryPath ?? "";
            if (addConfigName)
            {
                // When addConfigName is false, directoryPath is taken as the full file path.
                finalPath = Path.Combine(directoryPath, fileName);
            }

            // This default instance is what gets written for a missing file and what is returned
            // when loading fails.
            T config = Activator.CreateInstance<T>();

            try
            {
                if (addConfigName)
                {
                    DirectoryInfo directory = new DirectoryInfo(directoryPath);
                    if (!directory.Exists)
                    {
                        // Only created when the file name is appended, because otherwise
                        // directoryPath names a file rather than a folder.
                        directory.Create();
                    }
                }

                // A whitespace-only file counts as missing and is overwritten with defaults.
                if (!File.Exists(finalPath) || string.IsNullOrWhiteSpace(File.ReadAllText(finalPath)))
                {
                    Export<T>(finalPath, config);

                    return config;
                }
                else
                {
                    string jsonData = File.ReadAllText(finalPath);
                    JsonSerializerOptions options = new JsonSerializerOptions
                    {
                        AllowTrailingCommas = true,
                        Converters = { new ColorJsonConverter() }
                    };
                    // A literal JSON null deserializes to null, so a fresh default instance
                    // replaces it.
                    config = JsonSerializer.Deserialize<T>(jsonData, options) ?? Activator.CreateInstance<T>();
                    // Writing back after a successful read adds new properties with default values
                    // and drops unknown ones, so the file always matches the model.
                    Export<T>(finalPath, config);
                }
            }
            catch (Exception e)
            {
                Logger log = LogManager.GetCurrentClassLogger();
                log.Error($"{typeof(T)} 설정 로드 중 오류가 발생했습니다. 파일 경로 : {directoryPath}", e);

                // Errors other than JsonException fall through and return the default instance
                // without touching the file.
                if (e is JsonException je)
                {
                    string[] lines = File.ReadAllLines(finalPath);
                    // LineNumber is zero-based, which matches the array index directly.
                    int sourceLine = Convert.ToInt32(je.LineNumber);


                    // InstallPairs values stored as enum names are rewritten to their short codes;
                    // for example a value named File becomes the number (short)FileType.File.
                    if (je.Path?.Contains("InstallPairs") ?? false)
                    {
                        string source = lines[sourceLine];
                        // Only the text before and after the first colon is kept, so a value that
                        // itself contains a colon loses everything after it.
                        string[] arr = source.Split(':');
                        string sourceValue = arr[1].Replace("\"", "");
                        sourceValue = sourceValue.Replace(FileType.File.ToString(), $"{(short)FileType.File}");
                        sourceValue = sourceValue.Replace(FileType.Directory.ToString(), $"{(short)FileType.Directory}");

                        lines[sourceLine] = $"{arr[0]}: {sourceValue}";
                        File.WriteAllLines(finalPath, lines);

                        // Retries with the same folder, file name and addConfigName.
                        return Import<T>(directoryPath, fileName, addConfigName);
                    }

                    log.Error(e.Message);
                    return config;
                }
            }

            return config;
        }

        /// <summary>
        /// 설정값을 Json 파일로 내보냅니다.
        /// </summary>
        /// <param name="filePath">파일 경로</param>
        /// <param name="data">파일 내보낼 데이터</param>
        public static void Export(string filePath, string data)
        {
            File.WriteAllText(filePath, data);
        }

        /// <summary>
        /// 설정값을 Json 파일로 내보냅니다.
        /// </summary>
        /// <typeparam name="T">설정 Model 타입</typeparam>
        /// <param name="filePath">파일 경로</param>
        /// <param name="jsonConfig">파일 내보낼 데이터</param>
        public static void Export<T>(string filePath, T jsonConfig)
        {
            TextEncoderSettings textEncoderSettings = new TextEncoderSettings();
            // These encoder settings are never passed to the options below;
            // UnsafeRelaxedJsonEscaping alone keeps non-ASCII text such as Korean unescaped.
            textEncoderSettings.AllowRange(UnicodeRanges.All);

            JsonSerializerOptions options = new JsonSerializerOptions()
            {
                WriteIndented = true,
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
                AllowTrailingCommas = true
            };
            // ColorJsonConverter is not added here, so Color values are written with the
            // serializer's default handling, not the R/G/B/A object the reader expects.
            string jsonString = JsonSerializer.Serialize(jsonConfig, options);
            File.WriteAllText(filePath, jsonString);
        }

        /// <summary>
        /// 설정 파일명 가져오기 - System.Json
        /// </summary>
        /// <returns>설정 파일명</returns>
        public static string GetSystemConfigurationFileName()
        {
            return SystemConfigName;
        }

        /// <summary>
        /// 설정 파일명 가져오기 - Launcher.Json
        /// </summary>
        /// <returns>설정 파일명</returns>
        public static string GetLauncherConfigurationFileName()
        {
            return LauncherConfigName;
        }

        /// <summary>
        /// 설정 디렉터리가 더해진 파일 경로 반환
        /// </summary>
        /// <returns>연결한 파일 경로</returns>
        public static string GetPathWithConfigurationDirectory(string path)
        {
            return Path.Combine(path, ConfigurationFolderName);
        }

        /// <summary>
        /// 설정 디렉터리가 더해진 파일 경로 반환
        /// </summary>
        /// <returns>연결한 파일 경로</returns>
        public static string GetSystemConfigFullPath(string path)
        {
            return Path.Combine(path, ConfigurationFolderName, SystemConfigName);
        }

        /// <summary>
        /// 설정 디렉터리가 더해진 파일 경로 반환
        /// </summary>
        /// <returns>연결한 파일 경로</returns>
        public static string GetLauncherConfigFullPath(string path)
        {
            return Path.Combine(path, ConfigurationFolderName, LauncherConfigName);
        }
    }
}
