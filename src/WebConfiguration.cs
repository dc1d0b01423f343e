using SmartGanttConfiguration.util;

namespace SmartGanttConfiguration
{
    public class WebConfiguration
    {
		public string Url { get; set; } = string.Empty;
		public bool UseApi { get; set; } = true;
		public bool IsConnected { get; set; } = false;

		/// <summary>
		/// Clone copies Url, UseApi and IsConnected.
		/// </summary>
		public virtual object Clone()
		{
			return new WebConfiguration
			{
				Url = Url,
				UseApi = UseApi,
				IsConnected = IsConnected
			};
		}

		public virtual void Formatting()
		{
			Url = GeneralRegex.UrlFormatting(Url);
		}

		// Check attributes is all empty
		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(Url);
		}

		// Check all attribute is valid 
		public bool IsValid()
		{
			// The configuration is valid when a Url is set or when it is not marked connected, so
			// an empty, unconnected entry still passes.
			return !string.IsNullOrEmpty(Url) || !IsConnected;
		}


		/// <summary>
		/// Decrypt and encrypt replace Url in place, so calling either one twice in a row leaves a
		/// value that is no longer the plain address.
		/// </summary>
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
