/*
 * Holds database connection settings (defaults "mysql" and port "3306") plus two in-memory flags,
 * Modified and Connected, that are reachable only through their get/set methods. IsEmpty and
 * IsValid check that all six strings are filled. IsSame compares the connection fields. SetEncrypt
 * and SetDecrypt rewrite every string in place, so they must alternate: calling SetEncrypt twice
 * leaves doubly encrypted values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SmartGanttConfiguration.util;

namespace SmartGanttConfiguration.system
{
    public class DbConfiguration : ICloneable
    {
        private bool Modified = false;
        private bool Connected = false;

        public bool IsModified()
        {
            return Modified;
        }

        public void SetModified(bool value)
        {
            this.Modified = value;
        }

        public bool IsConnected()
        {
            return Connected;
        }

        public void SetConnected(bool value)
        {
            this.Connected = value;
        }

        public string DbName { get; set; } = "mysql";
        public string Server { get; set; } = string.Empty;
        public string Port { get; set; } = "3306";
        public string Database { get; set; } = string.Empty;
        public string Id { get; set; } = string.Empty;

        [DataType(DataType.Password)]
        public string Password { get; set; } = string.Empty;

        /// <summary>
        /// Exactly the negation of IsEmpty. A new instance has a blank Server, Database, Id and
        /// Password, so it is invalid until all of them are set.
        /// </summary>
        public bool IsValid()
        {
            if (!this.IsEmpty())
                return true;
            return false;
        }

        public bool IsEmpty()
        {
            if (string.IsNullOrWhiteSpace(this.DbName) || string.IsNullOrWhiteSpace(this.Server) || string.IsNullOrWhiteSpace(this.Port) || string.IsNullOrWhiteSpace(this.Database) || string.IsNullOrWhiteSpace(this.Id) || string.IsNullOrWhiteSpace(this.Password))
                return true;
            return false;
        }

        /// <summary>
        /// Uses case-sensitive ordinal string equality and ignores DbName and both flags. A null
        /// argument throws NullReferenceException at the first access. Comparing an encrypted
        /// instance with a plaintext one gives false.
        /// </summary>
        public bool IsSame(DbConfiguration _db)
        {
            if (this.Server != _db.Server)
                return false;

            if (this.Port != _db.Port)
                return false;

            if (this.Database != _db.Database)
                return false;

            if (this.Id != _db.Id)
                return false;

            if (this.Password != _db.Password)
                return false;

            return true;
        }

        /// <summary>
        /// The object initializer can set the private flags because it runs inside the class, so
        /// the copy keeps the Modified and Connected state.
        /// </summary>
        public virtual object Clone()
        {
            return new DbConfiguration
            {
                DbName = this.DbName,
                Server = this.Server,
                Port = this.Port,
                Database = this.Database,
                Id = this.Id,
                Password = this.Password,
                Modified = this.Modified,
                Connected = this.Connected
            };
        }

        /// <summary>
        /// Encrypts in place through the given AESEncrypt; IsValid and IsEmpty still work
        /// afterwards only if the ciphertext is non-blank.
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
