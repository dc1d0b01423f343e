/*
 * Holds the engine address and two JSON text settings, copies them with Clone, and encrypts or
 * decrypts all three in place through AESEncrypt. Only Url decides emptiness and validity.
 */
using SmartGanttConfiguration.util;

namespace SmartGanttConfiguration
{
    public class EngineConfiguration
    {
        public string Url { get; set; } = string.Empty;

		public string SchJson { get; set; } = string.Empty;

		public string ReSchJson { get; set; } = string.Empty;

		public virtual object Clone()
        {
            return new EngineConfiguration
            {
				Url = Url,
				SchJson = SchJson,
				ReSchJson = ReSchJson
			};
        }

		// Check attributes is all empty
		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(Url);
		}

		// Check all attribute is valid 
		public bool IsValid()
		{
			return !IsEmpty();
		}


		internal void SetDecrypt(AESEncrypt aes)
		{
			Url = aes.AESDecrypt256(Url);
			SchJson = aes.AESDecrypt256(SchJson);
			ReSchJson = aes.AESDecrypt256(ReSchJson);
		}
        internal void SetEncrypt(AESEncrypt aes)
        {
            Url = aes.AESEncrypt256(Url);
            // Null JSON settings are encrypted as empty text, so after SetEncrypt neither of them
            // holds null.
            SchJson = aes.AESEncrypt256(SchJson ?? "");
            ReSchJson = aes.AESEncrypt256(ReSchJson ?? "");
        }
    }
}
