/*
 * Holds user rows in a DataTable with UserName, Password and Role columns, and turns them into
 * netUser objects. Each name goes through netUser's setter, so long names come back cut short.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Selvaren.Model
{
    public class tblUser : DataTable
    {
        public tblUser()
        {
            this.Columns.Add("UserName", typeof(string));
            this.Columns.Add("Password", typeof(string));
            this.Columns.Add("Role", typeof(byte));
        }
        /// <summary>
        /// تبدیل جدول کاربران به یک لیست
        /// </summary>
        public IList<netUser> GetList()
        {
            // An empty table returns null, not an empty list, so callers must check for null.
            if (this.Rows.Count == 0) return null;

            List<netUser> users = new List<netUser>();
            foreach (DataRow row in Rows)
            {
                netUser user = new netUser()
                {
                    UserName = row["UserName"].ToString(),
                    Password = row["Password"].ToString(),
                    Role = Convert.ToByte(row["Role"])
                };
                users.Add(user);
            }
            return users;
        }
    }
}
