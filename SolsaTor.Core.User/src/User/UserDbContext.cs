/*
 * Gives the app one shared SQLite context for user data, kept in a user.db file under the local
 * application-data folder, with Init creating the UserInfo table.
 */
using System;
using System.IO;

using SolsaTor.Core.DAL;
using SQLite;

namespace SolsaTor.Core.User
{
    public class UserDbContext : SQLiteDbContext
    {
        static UserDbContext _instance = null;
        public static UserDbContext Instance {
            get
            {
                // Built on first access; later reads return that same object.
                if (_instance == null)
                {
                    _instance = new UserDbContext();
                }
                return _instance;
            }
        }


        public override string ConnectionString {
            get {
                // Worked out on every read rather than cached.
                var path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                return Path.Combine(path, "user.db");
            }
        }

        /// <summary>
        /// Protected, so code outside subclasses can only reach the context through Instance.
        /// </summary>
        protected UserDbContext() : base() { }



        public override bool Init()
        {
            // sqlite-net's CreateTable creates the table only when it is missing, so calling Init
            // again does not fail on an existing table.
            _db.CreateTable<UserInfo>();
            return true;
        }
    }
}
