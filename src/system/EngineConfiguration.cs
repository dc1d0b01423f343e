/*
 * Holds an engine URL and two JSON strings, can copy itself through Clone, and converts all three
 * strings in place between plain and encrypted form through AESEncrypt. Validity depends only on
 * the URL being non-empty.
 */
using SmartGanttConfiguration.util;
using System;
namespace SmartGanttConfiguration.system;

public class EngineConfiguration : ICloneable
{
    public string Url { get; set; } = string.Empty;
    public string SchJson { get; set; } = string.Empty;
    public string ReSchJson { get; set; } = string.Empty;

    public virtual object Clone() =>
        new EngineConfiguration
        {
            Url = Url,
            SchJson = SchJson,
            ReSchJson = ReSchJson,
        };

    public bool IsEmpty() => string.IsNullOrEmpty(Url);

    public bool IsValid() => !IsEmpty();

    /// <summary>
    /// Overwrites each field with its decrypted value, so it should be applied once to encrypted
    /// values; calling it twice decrypts already plain text.
    /// </summary>
    internal void SetDecrypt(AESEncrypt aes)
    {
        Url = aes.AESDecrypt256(Url);
        SchJson  = aes.AESDecrypt256(SchJson);
        ReSchJson = aes.AESDecrypt256(ReSchJson);
    }

    internal void SetEncrypt(AESEncrypt aes)
    {
        Url = aes.AESEncrypt256(Url);
        // A null JSON string is encrypted as an empty string, whereas Url is passed through
        // without that substitution.
        SchJson = aes.AESEncrypt256(SchJson ?? "");
        ReSchJson = aes.AESEncrypt256(ReSchJson ?? "") ;
    }
}
