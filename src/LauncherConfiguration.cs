/*
 * Holds the launcher's update and install settings as settable properties with defaults. These
 * cover the server to fetch from, which relative paths to fetch or skip, and path lists tagged as
 * file or directory. They also cover switches for full, launcher-only or stopped updates, and a
 * timeout. Formatting is the only behavior: it rewrites UpdateServer through
 * GeneralRegex.UrlFormatting and reports success as a bool.
 */
using NLog;
using SmartGanttConfiguration.launcher;
using SmartGanttConfiguration.util;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;

namespace SmartGanttConfiguration
{
    public class LauncherConfiguration
    {
        /// <summary>
        /// Base address for updates; it is normalized only when Formatting runs, so anything read
        /// before that call sees the raw text.
        /// </summary>
        public string UpdateServer { get; set; } = "http://192.168.2.108:49590";
        
        public bool UseCertificate { get; set; } = false;

        /// <summary>
        /// Paths are relative and use backslash separators; the two resource entries sit in culture
        /// subfolders.
        /// </summary>
        public string[] UpdateFiles { get; set; } = 
        {
            @"en-US\SyncPlanLite.resources.dll",
            @"ko-KR\SyncPlanLite.resources.dll",
            @"Config.dist.yml",
            @"SyncPlanLite.dll",
            @"SyncPlanLite.Core.dll",
            @"CommunityToolkit.Mvvm.dll",
            @"SmartGantt.exe",
            @"SmartGantt.dll",
            @"SmartGantt.deps.json",
            @"SmartGantt.runtimeconfig.json",
            @"Newtonsoft.Json.dll",
            @"SmartGanttConfiguration.dll"
        };

        public bool IsConfigUpload { get; set; } = true;

        public string[] UpdateExclusionFiles { get; set; } = 
        {
            @"Config.yml"
        };

        public string[] UpdateExclusionDirectories { get; set; } =
        {
            @"update",
            @"logs"
        };

        public bool IsAllUpdate { get; set; } = false;
        public bool IsLauncherUpdate { get; set; } = false;

        /// <summary>
        /// Each key is a path starting with .\ and each value says whether it names a file or a
        /// folder; keys must stay distinct, because a repeated key in this initializer throws
        /// ArgumentException when the object is built.
        /// </summary>
        public Dictionary<string, FileType> InstallPairs { get; set; } = new Dictionary<string, FileType>
        {
            { @".\Release\setup.exe", FileType.File },
            { @".\Release\SmartGanttSetup.msi", FileType.File },
            { @".\SmartGanttUninstall.exe", FileType.File},
            { @".\Release\vcredist2015-2019_x64", FileType.Directory}
        };
        /// <summary>
        /// Same path-to-FileType shape as InstallPairs, but the paths carry no .\ prefix, and ikvm
        /// is the only Directory entry.
        /// </summary>
        public Dictionary<string, FileType> DeleteOldFiles { get; set; } = new Dictionary<string, FileType>
        {
            { @"ikvm", FileType.Directory },
            { @"configuration\DevConfiguration.json", FileType.File },
            { @"configuration\SmartGanttDevConfigSetting.dll.config", FileType.File },
            { @"configuration\SmartGanttDevConfigSetting.exe", FileType.File },
            { @"configuration\스마트간트 관리자 설정.lnk", FileType.File },
            { @"ikvm.properties", FileType.File },
            { @"IKVM.ByteCode.dll", FileType.File },
            { @"ikvm.dll", FileType.File },
            { @"IKVM.Java.dll", FileType.File },
            { @"IKVM.Runtime.dll", FileType.File },
            { @"Microsoft.Extensions.DependencyModel.dll", FileType.File },
            { @"Mono.Posix.dll", FileType.File },
            { @"Mono.Unix.dll", FileType.File },
            { @"SmartGanttConfiguration.dll.config", FileType.File },
            { @"SyncPlanLite.dll.config", FileType.File },
            { @"SyncPlanLite.pdb", FileType.File }
        };

        public LauncherApisConfiguraiton Apis { get; set; } = new LauncherApisConfiguraiton();
        /// <summary>
        /// DateTime.Now is read when each instance is constructed, so an unset value carries the
        /// local creation time rather than a fixed date.
        /// </summary>
        public DateTime StopUpdateDate { get; set; } = DateTime.Now;
        public string StopUpdateVersion { get; set; } = "1.0.0";
        public int TimeoutSeconds { get; set; } = 100;

        public bool StopUpdate { get; set; } = false;

        public bool Formatting()
        {
            // If UrlFormatting throws, the assignment never runs, so UpdateServer keeps its
            // previous text and the method returns false instead of passing the exception on.
            try
            {
                UpdateServer = GeneralRegex.UrlFormatting(UpdateServer);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
