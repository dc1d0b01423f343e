using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using NLog;
using YamlDotNet.Core;
using YamlDotNet.Serialization;

namespace SmartGanttConfiguration.reader
{
    /// <summary>
    /// Reads a YAML settings file, copying it from a dist template when missing and repairing the
    /// file line by line before retrying on each known kind of parse error.
    /// </summary>
    public class YamlConfigurationReader
    {
        // 정적 속성
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        public static string ConfigFileName = "Config.yml";
        public static string ConfigDistFileName = "Config.dist.yml";

        // 생성자 인자 속성
        private readonly string _path;
        private readonly string _sourcePath;
        private readonly Type _configurationType;


        /// <summary>
        /// YAML 형식의 Configuration Reader의 생성자
        /// </summary>
        public YamlConfigurationReader(string path, string sourcePath, Type configType)
        {
            _path = path;
            _sourcePath = sourcePath;
            _configurationType = configType;
        }

        /// <summary>
        /// YAML Reader로 설정값 읽기
        /// </summary>
        public object Import()
        {
            object data = null;

            // 파일 복사
            FileInfo file = new FileInfo(_path);
            if (!file.Exists)
            {
                try
                {
                    CopyFile();
                }
                catch (Exception e)
                {
                    _log.Warn(e.Message);
                    // UserConfiguration is returned here whatever _configurationType is, so
                    // callers must handle a differently typed result.
                    return new UserConfiguration();
                }
            }

            // 역직렬화 정의
            Deserializer deserializer = new Deserializer();
            StreamReader configReader = new StreamReader(_path);

            try
            {
                // An empty file is replaced with a fresh copy of the dist template before
                // deserializing.
                if (configReader.Peek() <= 0)
                {
                    configReader.Close();
                    File.Delete(_path);
                    CopyFile();
                    configReader = new StreamReader(_path);
                }

                data = deserializer.Deserialize(configReader, _configurationType);
            }
            catch (YamlException e)
            {
                configReader.Close();

                _log.Error("Yaml을 읽어오는 중에 오류가 발생했습니다.");
                _log.Error(e.Start.Line);
                _log.Error(e.Message);
                _log.Error(e);
                string[] lines = File.ReadAllLines(_path);
                // YamlException line numbers are one-based, hence the minus one.
                string source = lines[e.Start.Line - 1];
                string[] propArr = source.Split(':');


                // 프로퍼티 정보가 없을 경우
                if (IsNotFoundProperty(e.Message))
                {
                    ChangePropertyName(lines, e.Start.Line, e.Message);
                    // Each repair rewrites the file and recurses; a line that keeps failing the
                    // same way recurses without end.
                    return Import();
                }

                switch (e.InnerException)
                {
                    case SerializationException:
                        RemoveWrongProperty(lines, FindWrongProperty(e));
                        return Import();
                    case FormatException:
                    {
                        object propValue = FindPropValue(propArr);
                        // A value the deserializer could not convert is replaced with the model's
                        // default value for the property named before the colon.
                        lines[e.Start.Line - 1] = $"{propArr[0]}: {propValue}";

                        File.WriteAllLines(_path, lines);
                        return Import();
                    }
                    // With no inner exception the whole offending line is removed, and every other
                    // line with exactly the same text goes too.
                    case null:
                        RemoveLine(lines, source);
                        return Import();
                    default:
                        // Any other inner exception leaves data null, so the default
                        // UserConfiguration is returned below.
                        break;
                }
            }
            catch (Exception e)
            {
                configReader.Close();
                _log.Warn(e.Message);
                return new UserConfiguration();
            }

            configReader.Close();
            return data ?? new UserConfiguration();
        }

        /// <summary>
        /// Dist 파일이 있을 경우 복사하는 메서드
        /// </summary>
        private FileInfo CopyFile()
        {
            FileInfo distFile = new FileInfo(_sourcePath);

            if (!distFile.Exists)
            {
                // If the dist template is missing, a default UserConfiguration template is written
                // first so the copy below can proceed.
                using (var stream = new StreamWriter(_sourcePath, false, Encoding.UTF8))
                {
                    new Serializer().Serialize(stream, new UserConfiguration());
                }

                _log.Warn(_sourcePath + " 파일이 존재하지 않습니다.");
            }

            _log.Info(_path + " 파일이 없어 Config.dist.yml 파일을 복사했습니다.");
            // CopyTo does not overwrite, so it throws if _path already exists.
            distFile.CopyTo(_path);
            return distFile;
        }

        /// <summary>
        /// 프로퍼티 값 찾기
        /// 
        /// - Property 값이 없는 경우 잘못 기입한 Property Name (targets[0])을 가지고 Custom Configuration의 표준 형식에서 찾아준다.
        /// - 표준 형식 : 대,중,소 분류 형식으로 DefaultTheme.TableColor.Header.BoundaryColor Property 입력 혹은 TableColor.Header.BoundaryColor 입력
        /// - 문제점 : 소분류만 입력할 경우 모든 대분류에 해당 값이 들어가게 되는데, 이 경우 같은 소분류지만 값이 다른 경우는 커버할 수 없다
        /// </summary>
        /// <returns>찾은 객체, 없다면 string.empty</returns>
        private object FindPropValue(string[] targets)
        {
            // Looks first for a top-level property; failing that, it searches one level down in
            // each top-level property and takes the first non-empty match.
            object instance = Activator.CreateInstance(_configurationType) ?? new UserConfiguration();
            object propValue = GetPropValue(instance, targets[0]);

            // 대분류 안에 있는 소분류만 입력하여 소분류를 못찾는 경우
            if (propValue == null)
            {
                foreach (var prop in _configurationType.GetProperties())
                {
                    object propLv2 = GetPropValue(instance, prop.Name);
                    object propLv3 = GetPropValue(propLv2, targets[0].Trim());

                    // Compares references, so only an empty string that is the same interned
                    // instance is skipped.
                    if (propLv3 != null && propLv3 != (object)"")
                    {
                        propValue = propLv3;
                        break;
                    }
                }
            }

            return propValue ?? string.Empty;
        }

        /// <summary>
        /// 줄 없애기
        /// </summary>
        /// <param name="lines">변경할 전체 라인</param>
        /// <param name="target">지울 라인</param>
        private void RemoveLine(string[] lines, string target)
        {
            // Every line whose text equals target is removed, not only the failing one.
            lines = lines.Where(a => a != target).ToArray();
            File.WriteAllLines(_path, lines);
        }

        /// <summary>
        /// 잘못된 프로퍼티 정보가 있는 줄을 제거해준다.
        /// Ex. Hex에는 원래 6글자가 들어가는 데 #을 포함한 7글자가 들어가는 경우 - 시스템 값 덮어쓰기
        /// </summary>
        private void RemoveWrongProperty(string[] lines, string errorProperty)
        {
            // Removes every line that contains the property name followed by a colon, at any
            // nesting level.
            lines = lines.Where(a => !a.Contains(errorProperty + ":"))
                .ToArray();
            File.WriteAllLines(_path, lines);
        }

        /// <summary>
        /// Yaml 특정 프로퍼티명 찾기
        /// </summary>
        /// <returns>찾지 못하는 경우 string.empty</returns>
        private static string FindWrongProperty(YamlException e)
        {
            Regex r = new Regex("'(.*?)'");

            if (e.InnerException != null)
            {
                // Takes the first single-quoted text in the inner message as the property name; a
                // message with no quotes throws here.
                return r.Matches(e.InnerException.Message)[0].Value.Replace("'", "");
            }

            return "";
        }

        /// <summary>
        /// 정의된 해당 Property가 없는 경우라면 true 있는 경우 false
        /// </summary>
        private bool IsNotFoundProperty(string errorMessage)
        {
            return errorMessage.Contains("not found on type");
        }

        /// <summary>
        /// Renames the old key DivisionCodes to DivisionColors; any other unknown property has its
        /// line dropped.
        /// </summary>
        private void ChangePropertyName(string[] lines, int targetLine, string errorMessage)
        {
            if (errorMessage.Contains("DivisionCodes"))
            {
                lines[targetLine - 1] = lines[targetLine - 1].Replace("DivisionCodes", "DivisionColors");
            }
            else
            {
                lines = lines.Where((line, index) => index != targetLine - 1)
                    .ToArray();
            }

            File.WriteAllLines(_path, lines);
        }

        /// <summary>
        /// Yaml 파일 형식에 맞는 객체 값 찾기
        /// </summary>
        /// <returns>찾지 못하는 경우 null</returns>
        private object GetPropValue(object src, string propName)
        {
            if (src == null || string.IsNullOrWhiteSpace(propName))
            {
                return null;
            }

            return src.GetType()
                .GetProperty(propName)
                ?.GetValue(src, null);
        }


        /// <summary>
        /// Configuration File 경로 가져오기
        /// </summary>
        /// <param name="directory">기준 경로</param>
        public static string GetConfigFilePath(string directory)
        {
            return Path.Combine(directory, ConfigFileName);
        }


        /// <summary>
        /// Config Dist 파일 경로 가져오기
        /// </summary>
        /// <param name="directory">기준 경로</param>
        public static string GetConfigDistFilePath(string directory)
        {
            return Path.Combine(directory, ConfigDistFileName);
        }


        /// <summary>
        /// Yml 파일로 사용자 설정 내보내기
        /// </summary>
        public static bool Export(string path, object config)
        {
            // The template arguments are logged as-is, with no message formatting applied.
            _log.Info("Export Configuration Start {0}", path);
            using var stream = new StreamWriter(path, false, Encoding.UTF8);
            new Serializer().Serialize(stream, config);

            _log.Info("Export Configuration End");

            return true;
        }
    }
}
