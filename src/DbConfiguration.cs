/*
 * Holds database connection settings with a modified flag and a connected flag, and converts all
 * six text fields between plain and encrypted form through an AESEncrypt instance. IsEmpty,
 * IsValid and IsSame compare field text as stored, so their results mean something only while the
 * fields hold plain text, not after SetEncrypt.
 */
using SmartGanttConfiguration.util;
using System.ComponentModel.DataAnnotations;

namespace SmartGanttConfiguration
{
    public class DbConfiguration
    {
        public string DbName { get; set; } = "mysql";

        public string Server { get; set; } = string.Empty;

        public string Port { get; set; } = "3306";

        public string Database { get; set; } = string.Empty;

        public string Id { get; set; } = string.Empty;

        [DataType(DataType.Password)]
        public string Password { get; set; } = string.Empty;

		/// <summary>
		/// Both flags are private fields behind methods rather than properties, so they are outside
		/// the public property set; Clone still copies them through its initializer.
		/// </summary>
		private bool Modified = false;
		public bool IsModified()
		{
			return Modified;
		}
		public void SetModified(bool value)
		{
			Modified = value;
		}

		private bool Connected = false;
		public bool IsConnected()
		{
			return Connected;
		}
		public void SetConnected(bool value)
		{
			Connected = value;
		}

		// Check all attribute is valid 
		public bool IsValid()
		{
			if (!IsEmpty())
			{
				return true;
			}

			return false;
		}

		// Check any attribute is empty
		public bool IsEmpty()
		{
			// A new instance is empty, because Server, Database, Id and Password default to empty
			// strings.
			if (string.IsNullOrWhiteSpace(DbName) ||
				string.IsNullOrWhiteSpace(Server) ||
				string.IsNullOrWhiteSpace(Port) ||
				string.IsNullOrWhiteSpace(Database) ||
				string.IsNullOrWhiteSpace(Id) ||
				string.IsNullOrWhiteSpace(Password))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Uses ordinal, case-sensitive string equality and leaves DbName and both flags out; _db
		/// must not be null.
		/// </summary>
		public bool IsSame(DbConfiguration _db)
		{
			if (Server != _db.Server) return false;
			if (Port != _db.Port) return false;
			if (Database != _db.Database) return false;
			if (Id != _db.Id) return false;
			if (Password != _db.Password) return false;
			return true;
		}

		public virtual object Clone()
		{
			return new DbConfiguration
			{
				DbName = DbName,
				Server = Server,
				Port = Port,
				Database = Database,
				Id = Id,
				Password = Password,
				Modified = Modified,
				Connected = Connected
			};
		}

		/// <summary>
		/// Replaces each field in place, so a second call encrypts the already encrypted text.
		/// </summary>
		public void SetEncrypt(AESEncrypt aes)
		{
			DbName = aes.AESEncrypt256(DbName);
			Server = aes.AESEncrypt256(Server);
			Port = aes.AESEncrypt256(Port);
			Database = aes.AESEncrypt256(Database);
			Id = aes.AESEncrypt256(Id);
			Password = aes.AESEncrypt256(Password);
		}
		public void SetDecrypt(AESEncrypt aes)
		{
			DbName = aes.AESDecrypt256(DbName);
			Server = aes.AESDecrypt256(Server);
			Port = aes.AESDecrypt256(Port);
			Database = aes.AESDecrypt256(Database);
			Id = aes.AESDecrypt256(Id);
			Password = aes.AESDecrypt256(Password);
		}
    }
}
