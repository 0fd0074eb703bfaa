/*
 * Maps rows of the AppUsers table, keyed by Nr, to objects; GetUserByName looks a user up by name
 * through a parameterized query and fills a new instance from the result.
 */
using System.Data;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    [DBTable(DBTableName = "AppUsers", DBKeyFieldName = "Nr")]
    public class AppUser : WTDataBoundWithNoAutoKey
    {
        private int _Nr;

        [DBFieldInt]
        public int Nr
        {
            get { return _Nr; }
            set { SetField(ref _Nr, value); }
        }

        private string _UserName;

        [DBFieldString]
        public string UserName
        {
            get { return _UserName; }
            set { SetField(ref _UserName, value); }
        }

        /// <summary>
        /// The user of that name, or null when there is none.
        /// </summary>
        public static AppUser GetUserByName(WTDataProvider wtdp, string userName)
        {
            // The name is passed as the @name parameter, not spliced into the SQL text.
            using (var table = wtdp.FillDataTable("SELECT * FROM AppUsers WHERE UserName = @name", new[] { "@name" }, new object[] { userName }))
            {
                if (table.IsEmpty())
                    return null;
                var user = new AppUser();
                // Should several rows share the name, only the first is read.
                user.FillDataFromSource(table.Rows[0]);
                return user;
            }
        }
    }
}
