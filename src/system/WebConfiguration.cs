/*
 * Holds a web endpoint's connection flag, URL, and API and certificate switches. Clone copies
 * these four values into a new WebConfiguration. Formatting rewrites Url through
 * GeneralRegex.UrlFormatting. SetEncrypt and SetDecrypt replace Url with its AES-transformed text,
 * so Url holds encrypted text between those two calls.
 */
using SmartGanttConfiguration.util;
using System;

namespace SmartGanttConfiguration.system
{
    public class WebConfiguration : ICloneable
    {
        public bool IsConnected { get; set; }
        public string Url { get; set; } = string.Empty;
        public bool UseApi { get; set; } = true;
        public bool UseCertificate { get; set; }

        public virtual object Clone() => new WebConfiguration()
        {
            IsConnected = IsConnected,
            Url = Url,
            UseApi = UseApi,
            UseCertificate = UseCertificate
        };

        public virtual void Formatting()
        {
            Url = GeneralRegex.UrlFormatting(Url);
        }

        public bool IsEmpty() => string.IsNullOrEmpty(Url);

        public bool IsValid()
        {
            // An empty URL makes the object invalid only while IsConnected is set.
            if (string.IsNullOrEmpty(Url) && IsConnected) return false;
            return true;
        }

        internal void SetDecrypt(AESEncrypt aes)
        {
            Url = aes.AESDecrypt256(Url);
        }

        internal void SetEncrypt(AESEncrypt aes)
        {
            Url = aes.AESEncrypt256(Url);
        }
    }
}
