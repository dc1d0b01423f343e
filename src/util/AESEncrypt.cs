/*
 * Encrypts and decrypts strings with AES-256 in CBC mode with PKCS7 padding, carrying the
 * ciphertext as Base64 text. The key and IV come from PBKDF2 over the Salt constant, so every call
 * derives the same pair and decryption can rebuild it. Both string methods first test their input
 * with IsAES256EncryptedString. As a result, encryption skips text that already looks encrypted
 * and decryption passes plain text through.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;


namespace SmartGanttConfiguration.util
{
    public class AESEncrypt
    {
        private const string Salt = "SALT_PLACEHOLDER";
        private readonly SHA256 sha256Managed;
        private readonly Aes aes;

        public AESEncrypt()
        {
            sha256Managed = SHA256.Create();
            aes = Aes.Create();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
        }


        public string AESEncrypt256(string encryptStr)
        {
            if (IsAES256EncryptedString(encryptStr) || string.IsNullOrWhiteSpace(encryptStr))
                return encryptStr;

            byte[] encBytes = Encoding.UTF8.GetBytes(encryptStr);
            // The PBKDF2 salt is the SHA-256 of the decimal length of the Salt constant; the first
            // 32 derived bytes become the key and the next 16 the IV.
            var salt = sha256Managed.ComputeHash(Encoding.UTF8.GetBytes(Salt.Length.ToString()));
            var derivedPassword = new Rfc2898DeriveBytes(Salt, salt, 1000, System.Security.Cryptography.HashAlgorithmName.SHA1);
            byte[] key = derivedPassword.GetBytes(aes.KeySize / 8);
            byte[] iv = derivedPassword.GetBytes(aes.BlockSize / 8);
            byte[] enStream;
            using (MemoryStream outputStream = new MemoryStream())
            {
                using (CryptoStream inputStream = new CryptoStream(outputStream, aes.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                {
                    // Disposing the CryptoStream writes the final padded block, so the output is
                    // read only after this using block. For example, "abc" is 3 bytes, pads to 16
                    // and becomes 24 Base64 characters ending in ==.
                    inputStream.Write(encBytes, 0, encBytes.Length);
                }

                enStream = outputStream.ToArray();
            }

             return Convert.ToBase64String(enStream);
        }

        public Stream CreateEncryptStream(Stream output)
        {
            var salt = sha256Managed.ComputeHash(Encoding.UTF8.GetBytes(Salt.Length.ToString()));
            using (var derivedPassword = new Rfc2898DeriveBytes(Salt, salt, 1000, System.Security.Cryptography.HashAlgorithmName.SHA1))
            {
                var key = derivedPassword.GetBytes(aes.KeySize / 8);
                var iv = derivedPassword.GetBytes(aes.BlockSize / 8);

                // Plaintext written to the returned stream is encrypted and then Base64-encoded
                // into output. The caller must dispose it to flush the final block, which by
                // default also disposes the inner stream and output.
                return new CryptoStream(new CryptoStream(output, new ToBase64Transform(), CryptoStreamMode.Write), aes.CreateEncryptor(key, iv), CryptoStreamMode.Write);
            }
        }

        public string AESDecrypt256(string decryptStr)
        {
            // Input that is not Base64 of a multiple of 16 bytes, including null and empty text,
            // is returned unchanged instead of decrypted.
            if (!IsAES256EncryptedString(decryptStr)) // AES 암호화 문자열
                return decryptStr;

            byte[] decBytes = Convert.FromBase64String(decryptStr);
            var salt = sha256Managed.ComputeHash(Encoding.UTF8.GetBytes(Salt.Length.ToString()));
            var derivedPassword = new Rfc2898DeriveBytes(Salt, salt, 1000, System.Security.Cryptography.HashAlgorithmName.SHA1);
           
            var key = derivedPassword.GetBytes(aes.KeySize / 8);
            var iv = derivedPassword.GetBytes(aes.BlockSize / 8);

            byte[] deStream;
            using (MemoryStream outputStream = new MemoryStream())
            {
                using (CryptoStream inputStream = new CryptoStream(outputStream, aes.CreateDecryptor(key, iv), CryptoStreamMode.Write))
                {
                    inputStream.Write(decBytes, 0, decBytes.Length);
                }

                deStream = outputStream.ToArray();
            }
 
            return Encoding.UTF8.GetString(deStream);
        }

        private static readonly Regex Base64Regex = new Regex(@"^[A-Za-z0-9\+/]*(={0,2})?$", RegexOptions.Compiled);

        public static bool IsAES256EncryptedString(string value)
        {
            if (IsBase64String(value) && IsValidAESCiphertextLength(value))
                return true;

            return false;
        }
        public static bool IsBase64String(string value)
        {
            // Requires a length divisible by 4 before the regex runs; the regex allows only the
            // Base64 alphabet with up to two trailing = signs.
            if (string.IsNullOrEmpty(value) || (value.Length % 4 != 0))
            {
                return false;
            }
            return Base64Regex.IsMatch(value);
        }

        public static bool IsValidAESCiphertextLength(string value)
        {
            var rawBytes = Convert.FromBase64String(value);
            // 16바이트 고정
            return (rawBytes.Length % 16 == 0);
        }
    }
}
