/*
 * Stores per-community user settings, community names and live-log summaries in one SQLite file,
 * through a single static connection shared by every instance and static method. The constructor
 * opens that file under the given data folder, creating it and its tables when it is missing.
 * Methods check the connection for null and then return an empty result or do nothing. Most writes
 * take a lock on the UserDAO type and run in one transaction that is committed or rolled back as a
 * whole. _Finalize closes the connection and clears it, and the nested sorter picks comparison
 * delegates for the ManagingData arrays these methods return.
 */
using GartaRex;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ImportResult = nicoView2.data.clsDatabase.ImportResult;

namespace nicoView2.data
{

    public class UserDAO
    {
        /// <summary>
        /// Shared by all instances and the static methods. Once it is set, Initialize returns
        /// early, so a second UserDAO built with a different data path keeps using the file the
        /// first one opened until _Finalize sets this back to null.
        /// </summary>
        static SQLiteConnection _sqliteConnection = null;
        string DBname = "name.sqlite";
        public string DBpath()
        {
            return Path.Combine(_datapath, DBname);
        }
        /// <summary>
        /// Builds the path of a numbered file beside the current one; for example, ver 1 gives
        /// database1.sqlite inside _datapath.
        /// </summary>
        string oldDBpath(int ver)
        {
            return Path.Combine(_datapath, "database" + ver + ".sqlite");
        }

        /// <summary>
        /// _datapath must be stored before Initialize runs, because DBpath joins it with DBname to
        /// find the file.
        /// </summary>
        public UserDAO(string datapath)
        {
            _datapath = datapath;
            Initialize();

        }
        /// <summary>
        /// Joined with commas to form selectOne's column list, so rows read there come back in
        /// exactly this order. Here fcolor is the third column, while LoadUser and GetUserAnyComu
        /// list it last.
        /// </summary>
        string[] fields = new string[] {
        "id",
        "color",
        "fcolor",
        "profilename",
        "permhandlename",
        "cid",
        "status",
        "force",
        "memo1",
        "memo2",
        "memo3",
        "icon",
        "bouyomi",
        "count1",
        "isMember",
        "lid",
        "Lastupdate",
        "regdate"};

        const int tableVersion = 2;
        string _datapath;

        /// <summary>
        /// Opens the shared connection with WAL journaling and full synchronous writes. For a
        /// missing file it creates the folder, the file and both tables. An existing file is only
        /// opened; if Open throws, the message is printed and the connection object stays assigned
        /// even though it is not open.
        /// </summary>
        public void Initialize()
        {
            // A connection that already exists is kept, so constructing more instances does not
            // reopen the file.
            if (_sqliteConnection != null) return;
            if (!File.Exists(DBpath()))
            {
                //データベースの新規作成
                FileInfo fe = new FileInfo(DBpath());
                // SQLite creates the database file on Open but not missing folders, so the folder
                // is made first.
                if (!fe.Directory.Exists)
                {

                    fe.Directory.Create();
                }
                _sqliteConnection = new SQLiteConnection("Data Source=" + DBpath() + ";Journal Mode=WAL;Synchronous=FULL;");
                _sqliteConnection.Open();
                // CREATE statements run only on this new-file path; an existing file gets no table
                // creation here.
                createTable(_sqliteConnection);
            }
            else
            {
                _sqliteConnection = new SQLiteConnection("Data Source=" + DBpath() + ";Journal Mode=WAL;Synchronous=FULL;");
                try
                {
                    _sqliteConnection.Open();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }

        }
        /// <summary>
        /// Creates the community and user tables, then stamps the schema version. IF NOT EXISTS
        /// leaves any table that is already there unchanged.
        /// </summary>
        private void createTable(SQLiteConnection sqlConnection)
        {
            // The lock is on the UserDAO type object, the same object used by the other locked
            // methods, so those statements do not interleave on the shared connection.
            lock (typeof(UserDAO))
            {
                //テーブル作成
                string usercreatecmdtext = "CREATE TABLE IF NOT EXISTS user (" +
                    "id VARCHAR(32), " +
                    "color INTEGER NOT NULL," +
                    "fcolor INTEGER," +
                    " profilename VARCHAR(64), " +
                    "permhandlename VARCHAR(64), " +
                    "cid VARCHAR(12) NOT NULL," +
                    "status INTEGER NOT NULL," +
                    "force INTEGER NOT NULL, " +
                    "memo1 VARCHAR(128), " +
                    "memo2 VARCHAR(128), " +
                    "memo3 VARCHAR(128)," +
                    "icon VARCHAR(128)," +
                    "bouyomi INTEGER NOT NULL," +
                    "count1 INTEGER NOT NULL," +
                    "isMember INTEGER NOT NULL," +
                    "lid VARCHAR(12)," +
                    "Lastupdate INTEGER NOT NULL," +
                    "regdate INTEGER NOT NULL, " +
                    "PRIMARY KEY (cid, id))";
                // The user table above is keyed on (cid, id), so one user id has a separate row
                // for each community. The INSERT OR REPLACE statements in this class overwrite the
                // row with the same pair.
                string communitycreatecmdtext = "CREATE TABLE IF NOT EXISTS community" +
                    " (id VARCHAR(12) PRIMARY KEY  NOT NULL, " +
                    "name VARCHAR(128)  NOT NULL, " +
                    "owner VARCHAR(32))";
                // Both CREATE statements share one transaction, so both tables come into being or
                // neither does.
                using (var transaction = sqlConnection.BeginTransaction())
                {
                    new SQLiteCommand(communitycreatecmdtext, sqlConnection, transaction).ExecuteNonQuery();
                    new SQLiteCommand(usercreatecmdtext, sqlConnection, transaction).ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();
                }
                // Runs after the commit, outside the transaction, so a freshly created file
                // reports tableVersion from getVersion.
                setVersion(tableVersion);
            }
        }

        /// <summary>
        /// Returns one user row, or null when there is no connection or no match. With a blank coid
        /// it matches on id alone and takes the first row in any community; otherwise it takes the
        /// row for that id and community. commentcount asks clsDatabase for a comment count only
        /// when coid is given. ListenCast adds a "handle/community name" entry for each other
        /// community where the user's row has a non-zero Lastupdate and the community has a name.
        /// </summary>
        public UserInfo selectOne(string coid, string userid, bool commentcount, bool ListenCast)
        {
            if (_sqliteConnection == null) return null;
            lock (typeof(UserDAO))
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append(string.Join(",", fields));

                sql.Append(" From user ");
                if (string.IsNullOrWhiteSpace(coid))
                {
                    sql.Append(" WHERE id = ?");
                }
                else
                {
                    sql.Append(" WHERE id = ? and cid = ?");
                }


                SQLiteCommand cmd = new SQLiteCommand(sql.ToString(), _sqliteConnection);
                // The '?' placeholders are bound by the order of the parameter collection, not by
                // the names given. So cid is added second, and only when the WHERE clause has its
                // second placeholder.
                cmd.Parameters.Add("id", System.Data.DbType.String);
                if (!string.IsNullOrWhiteSpace(coid))
                {
                    cmd.Parameters.Add("cid", System.Data.DbType.String);
                }
                cmd.Prepare();
                cmd.Parameters[0].Value = userid;
                if (!string.IsNullOrWhiteSpace(coid))
                {
                    cmd.Parameters[1].Value = coid;

                }
                SQLiteDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    // count stays 0 when coid is blank or commentcount is false, and UserInfo
                    // receives it as given.
                    int count = 0;
                    UserInfo info = null;
                    if (!string.IsNullOrWhiteSpace(coid))
                    {
                        if (commentcount) count = clsDatabase.GetCommentCount(userid, coid);
                    }
                    info = new UserInfo(reader, count);
                    if (ListenCast)
                    {
                        // Lastupdate != 0 skips rows whose last update was stored as zero. A null
                        // coid binds NULL, and a comparison with NULL is never true, so no
                        // other-community rows are found in that case. An empty string excludes
                        // only rows with an empty cid.
                        SQLiteCommand comucmd = new SQLiteCommand("SELECT A.cid,A.permhandlename,A.Lastupdate FROM user A WHERE A.id = ? and A.cid != ? and A.Lastupdate!=0", _sqliteConnection);
                        comucmd.Parameters.Add("A.id", System.Data.DbType.String);
                        comucmd.Parameters.Add("A.cid", System.Data.DbType.String);
                        comucmd.Prepare();
                        SQLiteCommand comumstcmd = new SQLiteCommand("SELECT B.name FROM community B WHERE B.id = ? ", _sqliteConnection);
                        comumstcmd.Parameters.Add("B.id", System.Data.DbType.String);
                        comumstcmd.Prepare();
                        List<string> ListenCastHandle = new List<string>();
                        comucmd.Parameters[0].Value = userid;
                        comucmd.Parameters[1].Value = coid;
                        var comuReader = comucmd.ExecuteReader();
                        while (comuReader.Read())
                        {
                            var coid2 = comuReader[0].ToString();
                            comumstcmd.Parameters[0].Value = coid2;
                            var comuname = comumstcmd.ExecuteScalar();
                            // ExecuteScalar returns null when the community table has no row for
                            // that id, so communities with no stored name are left out of the
                            // list.
                            if (comuname != null)
                            {
                                // For example, handle abc in a community named def gives
                                // "abc/def".
                                ListenCastHandle.Add(string.Format("{0}/{1}", comuReader[1].ToString(), comuname.ToString()));
                            }
                        }
                        comuReader.Close();
                        // The property is set only when at least one entry was found; otherwise it
                        // keeps whatever the UserInfo constructor gave it.
                        if (ListenCastHandle.Count > 0)
                        {
                            info.ListenCastHandle = ListenCastHandle.ToArray();
                        }
                    }



                    return info;

                }
            }
            return null;

        }

        public void SaveCommunity(community comu)
        {
            this.SaveCommunity(comu.cid, comu.Name, comu.Owner);
        }
        /// <summary>
        /// Upserts one community row. A null id or a blank or whitespace name returns without
        /// writing, and a null owner is stored as NULL.
        /// </summary>
        public void SaveCommunity(string Coid, string name, string owner)
        {
            if (Coid == null) return;

            if (string.IsNullOrWhiteSpace(name)) return;

            if (_sqliteConnection != null)
            {
                lock (typeof(UserDAO))
                {
                    using (var transaction = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            // SQLite transactions belong to the connection, so this statement
                            // falls inside the transaction begun above even though the transaction
                            // is not passed to the command.
                            SQLiteCommand cmd = new SQLiteCommand("INSERT OR REPLACE INTO community(id, name, owner) VALUES(?,?,?) ", _sqliteConnection);
                            cmd.Parameters.Add("id", System.Data.DbType.String);
                            cmd.Parameters.Add("name", System.Data.DbType.String);
                            cmd.Parameters.Add("owner", System.Data.DbType.String);
                            cmd.Parameters[0].Value = Coid;
                            cmd.Parameters[1].Value = name;
                            cmd.Parameters[2].Value = owner;
                            cmd.ExecuteNonQuery();
                            transaction.Commit();

                        }
                        catch
                        {
                            // Any failure undoes the upsert and is swallowed, so the caller gets
                            // no sign of it.
                            transaction.Rollback();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Upserts a batch of users with one prepared statement that is reused for each row, all in
        /// one transaction. A row that throws is logged and skipped while the rest go on. Only a
        /// failure outside the per-row handler, such as building the command or committing, rolls
        /// back the whole batch. A summary line is printed at the end.
        /// </summary>
        public void SaveUser(IEnumerable<UserInfo> users)
        {
            // users is enumerated twice, once here for the count and again in the loop. An empty
            // sequence returns before any database work and prints nothing.
            int totalcount = users.Count();
            int notbot = 0;
            int success = 0;
            bool rollbacked = false;
            var referencecoid = "";

            if (totalcount == 0) return;

            if (_sqliteConnection != null)
            {
                lock (typeof(UserDAO))
                {
                    using (var transaction = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            SQLiteCommand cmd = new SQLiteCommand("INSERT OR REPLACE INTO user(" +
                                "id, " +
                                "color" +
                                ",profilename" +
                                ",permhandlename" +
                                ",cid" +
                                ",status" +
                                ",force" +
                                ", memo1" +
                                ", memo2" +
                                ", memo3" +
                                ",icon" +
                                ",bouyomi" +
                                ",count1" +
                                ",isMember" +
                                ",lid" +
                                ",lastupdate" +
                                ",regdate" +
                                ",fcolor) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) "
                            , _sqliteConnection);
                            cmd.Parameters.Add("id", System.Data.DbType.String);
                            cmd.Parameters.Add("color", System.Data.DbType.Int32, 4);
                            cmd.Parameters.Add("profilename", System.Data.DbType.String);
                            cmd.Parameters.Add("permhandlename", System.Data.DbType.String);
                            cmd.Parameters.Add("cid", System.Data.DbType.String);
                            cmd.Parameters.Add("status", System.Data.DbType.Int32, 4);
                            cmd.Parameters.Add("force", System.Data.DbType.Int32, 4);
                            cmd.Parameters.Add("memo1", System.Data.DbType.String);
                            cmd.Parameters.Add("memo2", System.Data.DbType.String);
                            cmd.Parameters.Add("memo3", System.Data.DbType.String);
                            cmd.Parameters.Add("icon", System.Data.DbType.String);
                            cmd.Parameters.Add("bouyomi", System.Data.DbType.Int16, 2);
                            cmd.Parameters.Add("count1", System.Data.DbType.Int32, 4);
                            cmd.Parameters.Add("isMember", System.Data.DbType.Int32, 4);
                            cmd.Parameters.Add("lid", System.Data.DbType.String);
                            cmd.Parameters.Add("lastupdate", System.Data.DbType.Int64, 8);
                            cmd.Parameters.Add("regdate", System.Data.DbType.Int64, 8);
                            cmd.Parameters.Add("fcolor", System.Data.DbType.Int32, 4);


                            cmd.Prepare();
                            foreach (var user in users)
                            {
                                try
                                {
                                    // notbot counts users for which Utility.Check184 returns
                                    // false, whether or not the row is then saved successfully.
                                    if (!Utility.Check184(user.userid)) notbot++;

                                    // Keeps the first non-empty Coid seen; it is used only in the
                                    // summary line.
                                    if (string.IsNullOrEmpty(referencecoid))
                                    {
                                        referencecoid = user.Coid;
                                    }
                                    cmd.Parameters[0].Value = user.userid;
                                    // Colors are stored as their 32-bit ARGB integer. The same
                                    // form is used for foreColor in the last parameter.
                                    cmd.Parameters[1].Value = user.backColor.ToArgb();
                                    cmd.Parameters[2].Value = user.DisplayName;
                                    cmd.Parameters[3].Value = user.CharaName;
                                    cmd.Parameters[4].Value = user.Coid;
                                    cmd.Parameters[5].Value = user.status;
                                    cmd.Parameters[6].Value = user.force;
                                    cmd.Parameters[7].Value = user.memo1;
                                    cmd.Parameters[8].Value = user.memo2;
                                    cmd.Parameters[9].Value = user.memo3;
                                    cmd.Parameters[10].Value = user.IconUrl;
                                    cmd.Parameters[11].Value = user.bouyomi;
                                    cmd.Parameters[12].Value = user.count1Get;
                                    // The boolean is stored as 1 or 0 in the INTEGER column.
                                    cmd.Parameters[13].Value = user.isMember ? 1 : 0;
                                    cmd.Parameters[14].Value = user.CurLive;
                                    // Dates are stored with DateTime.ToBinary, a 64-bit value that
                                    // also carries the DateTime kind. LoadUser compares regdate
                                    // with bounds encoded the same way.
                                    cmd.Parameters[15].Value = user.LastUpdate.ToBinary();
                                    cmd.Parameters[16].Value = user.RegDate.ToBinary();
                                    cmd.Parameters[17].Value = user.foreColor.ToArgb();
                                    cmd.ExecuteNonQuery();
                                    success++;

                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine("保存エラー:" + user.userid + " " + user.CharaName);
                                    Program.ErrorLogging(ex);
                                }



                            }
                            // The commit runs even if some rows failed, so every row that
                            // succeeded is kept.
                            transaction.Commit();

                        }
                        catch
                        {

                            Console.WriteLine("保存エラー:Rollback");

                            transaction.Rollback();
                            rollbacked = true;
                        }
                    }
                }
            }
            // Printed even when the connection is null, in which case success stays 0 and
            // rollbacked stays false.
            Console.WriteLine(string.Format("ユーザ保存{4} total {0} no184 {1} success {2} rollbacked {3}", totalcount, notbot, success, rollbacked,referencecoid));
        }
        /// <summary>
        /// ユーザ情報を一つ返す(個人通話履歴用)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public UserInfo GetUserAnyComu(string id)
        {
            // Collects every row for this id that has a non-zero Lastupdate and a named community,
            // and turns each into a "handle/name" entry. The first such community id selects the
            // full row that is returned, with a comment count of 0. Returns null when no row
            // matches and when any exception is swallowed.
            if (_sqliteConnection == null) return null;
            try
            {
                lock (typeof(UserDAO))
                {
                    //コミュニティー配信受信
                    SQLiteCommand comucmd = new SQLiteCommand("SELECT A.cid,A.permhandlename,A.Lastupdate FROM user A WHERE A.id = ? and A.Lastupdate!=0", _sqliteConnection);
                    comucmd.Parameters.Add("A.id", System.Data.DbType.String);
                    comucmd.Prepare();
                    SQLiteCommand comumstcmd = new SQLiteCommand("SELECT B.name FROM community B WHERE B.id = ? ", _sqliteConnection);
                    comumstcmd.Parameters.Add("B.id", System.Data.DbType.String);
                    comumstcmd.Prepare();
                    var referencecoid = "";
                    List<string> ListenCastHandle = new List<string>();
                    comucmd.Parameters[0].Value = id;
                    var comuReader = comucmd.ExecuteReader();
                    while (comuReader.Read())
                    {
                        var coid = comuReader[0].ToString();
                        comumstcmd.Parameters[0].Value = coid;
                        var comuname = comumstcmd.ExecuteScalar();
                        if (comuname != null)
                        {

                            // referencecoid is fixed by the first named community in reader order.
                            // The query has no ORDER BY, so SQLite decides which community comes
                            // first.
                            if (!string.IsNullOrEmpty(coid) && string.IsNullOrEmpty(referencecoid))
                            {
                                referencecoid = coid;

                            }

                            ListenCastHandle.Add(string.Format("{0}/{1}", comuReader[1].ToString(), comuname.ToString()));
                        }
                    }
                    comuReader.Close();
                    //ユーザ情報
                    SQLiteCommand cmd = new SQLiteCommand("SELECT DISTINCT id, color,profilename,permhandlename,user.cid,status,force, memo1, memo2, memo3 ,icon,bouyomi,count1,isMember,user.lid,lastupdate,regdate,fcolor FROM user " +
                           " WHERE user.id = ? and user.cid = ? GROUP BY user.id, user.cid", _sqliteConnection);
                    // Both keys are bound, so at most one row matches the (cid, id) key. If no
                    // named community was found, referencecoid stays empty and matches only a row
                    // stored with an empty cid.
                    cmd.Parameters.Add("user.id", System.Data.DbType.String);
                    cmd.Parameters.Add("user.cid", System.Data.DbType.String);
                    cmd.Parameters[0].Value = id;
                    cmd.Parameters[1].Value = referencecoid;
                    SQLiteDataReader reader = cmd.ExecuteReader();

                    if (reader.Read())
                    {
                        var info = new UserInfo(reader, 0);
                        if (ListenCastHandle.Count > 0)
                        {
                            info.ListenCastHandle = ListenCastHandle.ToArray();
                        }

                        return info;
                    }
                    reader.Close();
                }
            }
            catch
            { }
            // Reached both when no row matched and when an exception was caught.
            return null;
        }

        /// <summary>
        /// ユーザIDを指定し、紐づくコミュニティの情報を返す(個人通話履歴用)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<userCommunity> GetUserCommunity(string id)
        {
            // Builds one entry per community in which the id has a row. The inner join drops user
            // rows whose cid has no community entry. Values go to userCommunity in the column
            // order: community id, community name, user id, handle. Returns null without a
            // connection and an empty list when nothing matches.
            if (_sqliteConnection == null) return null;
            lock (typeof(UserDAO))
            {
                SQLiteCommand cmd = new SQLiteCommand("SELECT community.id, community.name, user.id,permhandlename as username FROM user "
                    + "INNER JOIN community ON community.id = user.cid "
                    + "WHERE user.id = ?", _sqliteConnection);
                cmd.Parameters.Add("user.id", System.Data.DbType.String);
                cmd.Prepare();
                cmd.Parameters[0].Value = id;
                SQLiteDataReader reader = cmd.ExecuteReader();
                List<userCommunity> result = new List<userCommunity>();
                while (reader.Read())
                {
                    var comu = new userCommunity(reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString());
                    result.Add(comu);
                }
                reader.Close();
                return result;
            }
        }

        /// <summary>
        /// Upserts one user in its own transaction. Unlike SaveUser, lid is not in the column list,
        /// and INSERT OR REPLACE writes a whole new row, so lid is stored as NULL after this call.
        /// </summary>
        public void updateUser(UserInfo user)
        {

            if (_sqliteConnection != null)
            {
                lock (typeof(UserDAO))
                {
                    try
                    {
                        using (var transaction = _sqliteConnection.BeginTransaction())
                        {
                            try
                            {
                                SQLiteCommand cmd = new SQLiteCommand("INSERT OR REPLACE INTO user(id, color,profilename,permhandlename,cid,status,force, memo1, memo2 ,memo3, icon,bouyomi,count1,isMember,lastupdate,regdate,fcolor) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ", _sqliteConnection);
                                cmd.Parameters.Add("id", System.Data.DbType.String);
                                cmd.Parameters.Add("color", System.Data.DbType.Int32, 4);
                                cmd.Parameters.Add("profilename", System.Data.DbType.String);
                                cmd.Parameters.Add("permhandlename", System.Data.DbType.String);
                                cmd.Parameters.Add("cid", System.Data.DbType.String);
                                cmd.Parameters.Add("status", System.Data.DbType.Int32, 4);
                                cmd.Parameters.Add("force", System.Data.DbType.Int32, 4);
                                cmd.Parameters.Add("memo1", System.Data.DbType.String);
                                cmd.Parameters.Add("memo2", System.Data.DbType.String);
                                cmd.Parameters.Add("memo3", System.Data.DbType.String);
                                cmd.Parameters.Add("icon", System.Data.DbType.String);
                                cmd.Parameters.Add("bouyomi", System.Data.DbType.Int16, 2);
                                cmd.Parameters.Add("count1", System.Data.DbType.Int32, 4);
                                cmd.Parameters.Add("isMember", System.Data.DbType.Int32, 4);
                                cmd.Parameters.Add("lastupdate", System.Data.DbType.Int64, 8);
                                cmd.Parameters.Add("regdate", System.Data.DbType.Int64, 8);
                                cmd.Parameters.Add("fcolor", System.Data.DbType.Int32, 4);
                                cmd.Prepare();
                                // When user.delete is set, nothing is written but the empty
                                // transaction is still committed; no row is removed here.
                                if (!user.delete)
                                {
                                    cmd.Parameters[0].Value = user.userid;
                                    cmd.Parameters[1].Value = user.backColor.ToArgb();
                                    cmd.Parameters[2].Value = user.DisplayName;
                                    cmd.Parameters[3].Value = user.CharaName;
                                    cmd.Parameters[4].Value = user.Coid;
                                    cmd.Parameters[5].Value = user.status;
                                    cmd.Parameters[6].Value = user.force;
                                    cmd.Parameters[7].Value = user.memo1;
                                    cmd.Parameters[8].Value = user.memo2;
                                    cmd.Parameters[9].Value = user.memo3;
                                    cmd.Parameters[10].Value = user.IconUrl;
                                    cmd.Parameters[11].Value = user.bouyomi;
                                    cmd.Parameters[12].Value = user.count1Get;
                                    cmd.Parameters[13].Value = user.isMember;
                                    cmd.Parameters[14].Value = user.LastUpdate.ToBinary();
                                    cmd.Parameters[15].Value = user.RegDate.ToBinary();
                                    cmd.Parameters[16].Value = user.foreColor.ToArgb();
                                    cmd.ExecuteNonQuery();
                                }
                                transaction.Commit();

                            }
                            catch
                            {
                                // Rollback is attempted only while the connection is still open.
                                // The outer catch swallows everything else, including a failure to
                                // begin the transaction.
                                if (transaction.Connection.State != System.Data.ConnectionState.Closed)
                                {
                                    transaction.Rollback();
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                }
            }
        }

        /// <summary>
        /// Upserts a row for the given ApiUserDetail under the fixed community id "master". color,
        /// status, force, bouyomi, count1 and isMember are set to zero, and both dates are set to
        /// now. Returns true only after a commit; a missing connection or any failure returns
        /// false.
        /// </summary>
        public bool updateUserTest(ApiUserDetail user)
        {
            try
            {
                if (_sqliteConnection != null)
                {
                    lock (typeof(UserDAO))
                    {
                        using (var transaction = _sqliteConnection.BeginTransaction())
                        {
                            try
                            {
                                SQLiteCommand cmd = new SQLiteCommand("INSERT OR REPLACE INTO user(id, permhandlename,cid,color,status,force,bouyomi,count1,isMember,Lastupdate,regdate) VALUES(?,?,?,?,?,?,?,?,?,?,?) ", _sqliteConnection);
                                cmd.Parameters.Add("id", System.Data.DbType.String);
                                cmd.Parameters.Add("permhandlename", System.Data.DbType.String);
                                cmd.Parameters.Add("cid", System.Data.DbType.String);
                                cmd.Parameters.Add("color", System.Data.DbType.Int32, 4);
                                cmd.Parameters.Add("status", System.Data.DbType.Int32, 4);
                                cmd.Parameters.Add("force", System.Data.DbType.Int32, 4);
                                cmd.Parameters.Add("bouyomi", System.Data.DbType.Int16, 2);
                                cmd.Parameters.Add("count1", System.Data.DbType.Int32, 4);
                                cmd.Parameters.Add("isMember", System.Data.DbType.Int32, 4);
                                cmd.Parameters.Add("lastupdate", System.Data.DbType.Int64, 8);
                                cmd.Parameters.Add("regdate", System.Data.DbType.Int64, 8);
                                cmd.Prepare();
                                // user_id is stored as text to fit the VARCHAR id column and the
                                // (cid, id) key.
                                cmd.Parameters[0].Value = user.user_id.ToString();
                                cmd.Parameters[1].Value = user.name;
                                cmd.Parameters[2].Value = "master";
                                cmd.Parameters[3].Value = 0;
                                cmd.Parameters[4].Value = 0;
                                cmd.Parameters[5].Value = 0;
                                cmd.Parameters[6].Value = 0;
                                cmd.Parameters[7].Value = 0;
                                cmd.Parameters[8].Value = 0;
                                cmd.Parameters[9].Value = DateTime.Now.ToBinary();
                                cmd.Parameters[10].Value = DateTime.Now.ToBinary();
                                cmd.ExecuteNonQuery();
                                transaction.Commit();
                                return true;
                            }
                            catch
                            {
                                if (transaction.Connection.State != System.Data.ConnectionState.Closed)
                                {
                                    transaction.Rollback();

                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return false;

        }
        /// <summary>
        /// Returns the stored users of one community. A row whose lowest status bit is clear is
        /// always included; a row with that bit set is included only if its regdate falls in the
        /// week ending on the Wednesday on or after the reference date. No lock is taken. The
        /// counters feed only the debug line.
        /// </summary>
        public Stack<UserInfo> LoadUser(string communityId, DateTime curdatetime)
        {
            int total = 0, no184 = 0, named = 0;

            if (_sqliteConnection == null) return new Stack<UserInfo>();
            DateTime curdatetimeUTC = curdatetime.ToUniversalTime();
            // A reference date on DateTime.MinValue's day is replaced by the current time for the
            // UTC copy. curdatetime itself keeps its original value, which the Wednesday test
            // below reads.
            var hosei = curdatetime.Date == DateTime.MinValue.Date;
            if (hosei)
            {
                curdatetimeUTC = DateTime.Now.ToUniversalTime();
            }
            var day = (int)curdatetimeUTC.DayOfWeek;
            // DayOfWeek runs from Sunday 0 to Saturday 6, with Wednesday 3. On a Friday (5) addday
            // is -2 and becomes 5, reaching the next Wednesday; on a Monday (1) it is 2.
            int addday = (int)DayOfWeek.Wednesday - day;
            // On a Wednesday the end moves forward seven days when the original curdatetime is
            // later than 0:00 on the UTC copy's calendar day. When MinValue was passed that test
            // is false, so the same Wednesday ends the week.
            if(addday == 0)
            {
                if (curdatetime>DateTime.Parse(curdatetimeUTC.ToShortDateString()+" 0:00"))
                {
                    addday += 7;
                }
            }else if (addday <0)
            {
                addday += 7;
            }
            // The bounds are rebuilt by parsing the culture's short date text with a fixed time.
            // For example, UTC Friday the 10th gives addday 5, an end of Wednesday the 15th at
            // 23:59 and a start of Thursday the 9th at 0:00.
            DateTime enddateUTC = DateTime.Parse(curdatetimeUTC.AddDays(addday).ToShortDateString() + " 23:59");

            DateTime startdateUTC = DateTime.Parse(enddateUTC.AddDays(-6).ToShortDateString() + " 0:00");

            Utility.printDebug("{0}～{1}", startdateUTC, enddateUTC);
            // DateTime.Parse gives Unspecified-kind values here, and ToLocalTime treats those as
            // UTC. Both bounds therefore move by the local offset before ToBinary encodes them.
            startdateUTC = startdateUTC.ToLocalTime();
            enddateUTC = enddateUTC.ToLocalTime();
            Utility.printDebug("{0}～{1}", startdateUTC, enddateUTC);

            Stack<UserInfo> result = new Stack<UserInfo>();
            // Rows with the lowest status bit clear pass without a date check. Rows with it set
            // need regdate between the two bounds, compared as the integers ToBinary produced.
            // GROUP BY over the (cid, id) key keeps one row per user.
            SQLiteCommand cmd = new SQLiteCommand("SELECT id, color,profilename,permhandlename,user.cid,status,force, memo1, memo2, memo3 ,icon,bouyomi,count1,isMember,user.lid,lastupdate,regdate,fcolor FROM user" +
                   " WHERE (((user.status & 1) = 0) or ((user.status & 1) > 0 and regdate >= ? and regdate <= ?)) "+
                   " and user.cid = ? GROUP BY user.id, user.cid", _sqliteConnection);
            // sdate and edate fill the first two placeholders and cid fills the third. Only the
            // order in the collection counts, so cid must be added after the dates.
            cmd.Parameters.Add("sdate", System.Data.DbType.Int64, 8);
            cmd.Parameters.Add("edate", System.Data.DbType.Int64, 8);
            cmd.Parameters[0].Value = startdateUTC.ToBinary();
            cmd.Parameters[1].Value = enddateUTC.ToBinary();
            cmd.Parameters.Add("user.cid", System.Data.DbType.String);

            cmd.Parameters[2].Value = communityId;
            SQLiteDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                total++;
                UserInfo user = new UserInfo(reader, 0);
                // total counts every row, no184 counts rows failing Utility.Check184, and named
                // counts those among them that also have a CharaName.
                if (!Utility.Check184(user.userid))
                {
                    no184++;
                    if (!string.IsNullOrEmpty(user.CharaName))
                    {
                        named++;
                    }

                }
                // Rows are pushed in reader order, so popping the stack returns them in reverse.
                result.Push(user);
            }
            reader.Close();
            Utility.printDebug("user load total {0} no184 {1} (Named {2})", total, no184, named);
            return result;
        }

        /// <summary>
        /// Changes only the background color of one (cid, id) row, in its own transaction; a pair
        /// with no row changes nothing. Because it is static, it needs no instance, only the shared
        /// connection.
        /// </summary>
        public static void UpdateUserColor(int color, string cid, string id)
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(UserDAO))
                {
                    using (var transaction = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            SQLiteCommand cmd = new SQLiteCommand("UPDATE user SET color = ? WHERE cid = ? AND id = ?", _sqliteConnection, transaction);
                            cmd.Parameters.Add("color", System.Data.DbType.String);
                            cmd.Parameters.Add("cid", System.Data.DbType.String);
                            cmd.Parameters.Add("id", System.Data.DbType.String);

                            cmd.Parameters[0].Value = color;
                            cmd.Parameters[1].Value = cid;
                            cmd.Parameters[2].Value = id;

                            cmd.ExecuteNonQuery();
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Sets Value1 of each input item to the name of the community whose id equals its Id.
        /// Items with no matching community keep their value. The same array is changed in place
        /// and returned, or returned untouched when there is no connection.
        /// </summary>
        public ManagingData[] GetCommunityManageDataForLive(ManagingData[] inputData) //入力を元に出力
        {
            if (_sqliteConnection == null) return inputData;
            SQLiteCommand cmd = new SQLiteCommand("SELECT community.name FROM community where community.id = ? ", _sqliteConnection);
            cmd.Parameters.Add("id", System.Data.DbType.String, 16);
            foreach (var data in inputData)
            {

                cmd.Parameters[0].Value = data.Id;
                SQLiteDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    data.Value1 = reader[0].ToString();

                }
                reader.Close();
            }
            return inputData;
        }

        /// <summary>
        /// Counts the user rows of each community that has a community entry. Each result carries
        /// the community id, its name and the count. Rows with an empty cid are skipped, and a row
        /// that throws while being read is dropped. Because results are built on a stack, the array
        /// comes out in reverse of the reader's order.
        /// </summary>
        public ManagingData[] GetCommunityManageDataForUser()
        {
            if (_sqliteConnection == null) return new ManagingData[0];
            SQLiteCommand cmd = new SQLiteCommand("SELECT DISTINCT user.cid, community.name, COUNT(user.id) FROM user INNER JOIN community ON user.cid = community.id "
                 + "GROUP BY(user.cid)", _sqliteConnection);
            SQLiteDataReader reader = cmd.ExecuteReader();
            Stack<ManagingData> result = new Stack<ManagingData>();
            while (reader.Read())
            {
                try
                {
                    if (!string.IsNullOrEmpty(reader[0].ToString()))
                    {
                        var data = new ManagingData();
                        data.Id = reader[0].ToString();
                        data.Value1 = reader[1].ToString();
                        // For example, a count of 12 becomes "12人".
                        data.Value2 = reader[2].ToString() + "人";
                        result.Push(data);
                    }

                }
                catch
                {
                }
            }
            reader.Close();
            return result.ToArray();
        }

        /// <summary>
        /// Returns the row counts of the community and user tables through the out parameters; both
        /// are 0 when there is no connection.
        /// </summary>
        public void CountTableRows(out long community, out long user)
        {
            community = 0;
            user = 0;
            if (_sqliteConnection != null)
            {
                string comucountstr = "SELECT COUNT(id) FROM community";
                string livecountstr = "SELECT COUNT(id) FROM live";
                string usercountstr = "SELECT COUNT(id) FROM user";
                string chatcountstr = "SELECT COUNT(no) FROM chat";
                //コミュニティ数取得
                SQLiteCommand cmd = new SQLiteCommand(comucountstr, _sqliteConnection);
                // The reader returns an SQLite INTEGER result as long, so the value is cast
                // directly to long.
                community = (long)cmd.ExecuteScalar();
                cmd = new SQLiteCommand(livecountstr, _sqliteConnection);
                cmd = new SQLiteCommand(usercountstr, _sqliteConnection);
                user = (long)cmd.ExecuteScalar();
                cmd = new SQLiteCommand(chatcountstr, _sqliteConnection);
            }
        }

        /// <summary>
        /// Returns one item for each distinct (thread, id, name) live row of the community. Id
        /// holds the thread, Value1 holds "liveid:name", and Value2 holds the chat count for that
        /// live id and thread followed by コメント. For example, thread 100, id x1 and name y give Id
        /// "100" and Value1 "x1:y".
        /// </summary>
        public static ManagingData[] GetLiveManageData(string coid)
        {
            if (_sqliteConnection == null) return new ManagingData[0];
            SQLiteCommand cmd = new SQLiteCommand("SELECT DISTINCT live.thread,live.id , live.name  FROM live WHERE live.cid = ?", _sqliteConnection);
            cmd.Parameters.Add("id", System.Data.DbType.String, 16);
            cmd.Parameters[0].Value = coid;
            SQLiteDataReader reader = cmd.ExecuteReader();
            Stack<ManagingData> result = new Stack<ManagingData>();
            while (reader.Read())
            {
                var data = new ManagingData();
                data.Id = reader[0].ToString();
                data.Value1 = reader[1].ToString() + ":" + reader[2].ToString();
                // int.Parse needs numeric thread text; a non-numeric thread throws out of this
                // method, since nothing here catches it.
                var count = GetCountByLive(reader[1].ToString(), int.Parse(reader[0].ToString()));
                data.Value2 = count.ToString() + "コメント";
                result.Push(data);
            }
            reader.Close();
            return result.ToArray();
        }
        /// <summary>
        /// Counts the chat rows that match both the live id and the thread number. Returns 0
        /// without a connection.
        /// </summary>
        public static long GetCountByLive(string lid, int thread)
        {
            if (_sqliteConnection == null) return 0L;
            SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(chat.no) FROM chat WHERE chat.lid = ? AND chat.thread = ?", _sqliteConnection);
            cmd.Parameters.Add("lid", System.Data.DbType.String, 16);
            cmd.Parameters[0].Value = lid;
            cmd.Parameters.Add("thread", System.Data.DbType.Int32);
            cmd.Parameters[1].Value = thread;
            return (long)cmd.ExecuteScalar();
        }

        /// <summary>
        /// Uses LIKE, so % and _ in coid act as wildcards, and SQLite's LIKE ignores ASCII letter
        /// case. Each item gets the user id as Id, the handle as Value1 and the raw color value
        /// from the reader as Attribute1. Results come out in reverse reader order.
        /// </summary>
        public ManagingData[] GetUserManageData(string coid)
        {
            if (_sqliteConnection == null) return new ManagingData[0];

            SQLiteCommand cmd = new SQLiteCommand("SELECT user.id, user.permhandlename, user.color  FROM user WHERE user.cid LIKE ?", _sqliteConnection);
            cmd.Parameters.Add("id", System.Data.DbType.String, 16);
            cmd.Parameters[0].Value = coid;
            SQLiteDataReader reader = cmd.ExecuteReader();
            Stack<ManagingData> result = new Stack<ManagingData>();
            while (reader.Read())
            {
                var data = new ManagingData();
                data.Id = reader[0].ToString();
                data.Value1 = reader[1].ToString();
                data.Attribute1 = reader[2];
                result.Push(data);
            }
            reader.Close();
            return result.ToArray();
        }
        /// <summary>
        /// Treats each item's Value2 as a user id and looks it up through selectOne with no
        /// community, which gives the first matching row in any community. A found user replaces
        /// Value2 with its DisplayName and Attribute1 with its foreColor. Items with no stored user
        /// keep their values, and the array is changed in place.
        /// </summary>
        public ManagingData[] GetChatLiveManageData(ManagingData[] input)
        {
            if (_sqliteConnection == null) return new ManagingData[0];
            foreach (var item in input)
            {
                var user = selectOne("", item.Value2, false, false);
                if (user != null)
                {
                    item.Value2 = user.DisplayName;
                    item.Attribute1 = user.foreColor;
                }
            }
            return input;
        }
        /// <summary>
        /// Returns at most 50 chat lines for one user in one community, newest live id first and,
        /// within one live, highest number first; the queue keeps that order. Id reads "thread :
        /// noN"; for example, thread 7 and no 15 give "7 : no15". Value1 is the message.
        /// </summary>
        public static ManagingData[] GetChatManageData(string uid, string coid)
        {
            if (_sqliteConnection == null) return new ManagingData[0];

            SQLiteCommand cmd = new SQLiteCommand("SELECT no, message, date, thread ,lid FROM chat WHERE cid = ? AND uid = ? ORDER BY lid DESC, no DESC LIMIT 50", _sqliteConnection);
            cmd.Parameters.Add("cid", System.Data.DbType.String, 16);
            cmd.Parameters.Add("uid", System.Data.DbType.String, 16);
            cmd.Parameters[0].Value = coid;
            cmd.Parameters[1].Value = uid;
            SQLiteDataReader reader = cmd.ExecuteReader();
            Queue<ManagingData> result = new Queue<ManagingData>();
            while (reader.Read())
            {
                var data = new ManagingData();
                data.Id = reader[3].ToString() + " : no" + reader[0].ToString();
                data.Value1 = (reader[1].ToString());
                // The chat date column is read as DateTime ticks and shown with the current
                // culture's format.
                data.Value2 = new DateTime((long)reader[2]).ToString();
                result.Enqueue(data);
            }
            reader.Close();
            return result.ToArray();
        }

        /// <summary>
        /// Builds one LiveLogInfo for each live row whose community has a name, keyed by the thread
        /// text. A second pass counts chat rows and distinct users per thread and copies them into
        /// matching entries. Lives with an unknown community are dropped, and Dictionary.Add throws
        /// if two kept lives share a thread. Chat threads with no kept live are ignored.
        /// </summary>
        public static LiveLogInfo[] GetLiveInfos()
        {
            if (_sqliteConnection == null) return new LiveLogInfo[0];

            Dictionary<string, LiveLogInfo> result = new Dictionary<string, LiveLogInfo>();
            string livestr = "SELECT id, thread, name, start, cid, caster,server,port FROM live";
            string commustr = "SELECT name FROM community WHERE id = ?";
            string chatstr = "SELECT thread, COUNT(*), COUNT(DISTINCT uid) FROM chat GROUP BY(thread)";
            SQLiteCommand cmd = new SQLiteCommand(livestr, _sqliteConnection);
            SQLiteCommand communityCmd = new SQLiteCommand(commustr, _sqliteConnection);
            SQLiteCommand chatCmd = new SQLiteCommand(chatstr, _sqliteConnection);
            communityCmd.Parameters.Add("id", System.Data.DbType.String, 16);
            communityCmd.Prepare();
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                LiveLogInfo info = new LiveLogInfo();
                info.LiveId = reader[0].ToString();
                info.thread = (int)(long)reader[1];
                info.LiveName = reader[2].ToString();
                // A start value whose decimal text ends in seven zeros is read as DateTime ticks;
                // any other value is cast to int and converted by Utility.UnixTimeToDateTime. For
                // example, 637000000000000000 is read as ticks, while 1234567890 is converted as
                // Unix time.
                if (reader[3].ToString().EndsWith("0000000"))
                {
                    info.Date = new DateTime((long)reader[3]);
                }
                else
                {
                    info.Date = Utility.UnixTimeToDateTime((int)(long)reader[3]);
                }
                info.CommunityId = reader[4].ToString();
                info.Caster = reader[5].ToString();
                // For a NULL column, the reader returns DBNull rather than null.
                if (reader[6] != DBNull.Value)
                {
                    info.server = reader[6].ToString();
                    // The port is read only when the server column is not NULL. It is stored as an
                    // integer, arrives as long and is narrowed to int.
                    info.port = (int)(long)reader[7];
                }
                communityCmd.Parameters[0].Value = info.CommunityId;
                var communityName = communityCmd.ExecuteScalar();
                if (communityName != null)
                {
                    info.CommunityName = communityName.ToString();
                    // Only lives whose community name was found enter the result, so they alone
                    // receive chat counts later.
                    result.Add(info.thread.ToString(), info);
                }
            }
            reader.Close();
            // The chat aggregation starts after the live reader is closed. Its thread text must
            // equal info.thread.ToString() to find a key.
            reader = chatCmd.ExecuteReader();
            while (reader.Read())
            {
                string thread = reader[0].ToString();
                if (result.ContainsKey(thread))
                {
                    LiveLogInfo info = result[thread];
                    info.Comment = (long)reader[1];
                    info.User = (long)reader[2];
                }
            }
            reader.Close();
            LiveLogInfo[] lo = new LiveLogInfo[result.Values.Count];
            result.Values.CopyTo(lo, 0);
            return lo;

        }
        /// <summary>
        /// Works like GetLiveInfos, but it keeps only lives whose start lies between startdate and
        /// enddate inclusive, compared as integers. Chat counts are queried for each live by both
        /// live id and thread. Counts are filled in even for lives left out for an unknown
        /// community, but only added entries are returned.
        /// </summary>
        public static LiveLogInfo[] GetLiveInfos2(int startdate, int enddate)
        {
            if (_sqliteConnection == null) return new LiveLogInfo[0];
            Dictionary<string, LiveLogInfo> result = new Dictionary<string, LiveLogInfo>();
            string livestr = "SELECT a.id, a.thread, a.name, a.start, a.cid,a.caster,a.server,a.port FROM live a " +
                " where start >= ? and start <= ?";
            string commustr = "SELECT name FROM community WHERE id = ?";
            string chatstr = "SELECT thread, COUNT(*), COUNT(DISTINCT uid) FROM chat where lid = ? and thread = ? GROUP BY(thread)";
            SQLiteCommand cmd = new SQLiteCommand(livestr, _sqliteConnection);
            cmd.Parameters.Add("startdate", System.Data.DbType.Int32);
            cmd.Parameters.Add("enddate", System.Data.DbType.Int32);
            cmd.Prepare();
            cmd.Parameters[0].Value = startdate;
            cmd.Parameters[1].Value = enddate;
            SQLiteCommand communityCmd = new SQLiteCommand(commustr, _sqliteConnection);
            SQLiteCommand chatCmd = new SQLiteCommand(chatstr, _sqliteConnection);
            communityCmd.Parameters.Add("id", System.Data.DbType.String, 16);
            communityCmd.Prepare();
            chatCmd.Parameters.Add("lid", System.Data.DbType.String, 16);
            chatCmd.Parameters.Add("thread", System.Data.DbType.Int32, 16);
            chatCmd.Prepare();
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                LiveLogInfo info = new LiveLogInfo();
                info.LiveId = reader[0].ToString();
                info.thread = (int)(long)reader[1];
                info.LiveName = reader[2].ToString();
                if (reader[3].ToString().EndsWith("0000000"))
                {
                    info.Date = new DateTime((long)reader[3]);
                }
                else
                {
                    info.Date = Utility.UnixTimeToDateTime((int)(long)reader[3]);
                }
                info.CommunityId = reader[4].ToString();
                info.Caster = reader[5].ToString();
                if (reader[6] != DBNull.Value)
                {
                    info.server = reader[6].ToString();
                    info.port = (int)(long)reader[7];
                }
                communityCmd.Parameters[0].Value = info.CommunityId;
                var communityName = communityCmd.ExecuteScalar();
                if (communityName != null)
                {
                    info.CommunityName = communityName.ToString();
                    result.Add(info.thread.ToString(), info);
                }
                chatCmd.Parameters[0].Value = info.LiveId;
                chatCmd.Parameters[1].Value = info.thread;
                var chatreader = chatCmd.ExecuteReader();
                // A live with no chat rows returns no group, so Comment and User keep their
                // defaults.
                if (chatreader.Read())
                {
                    info.Comment = (long)chatreader[1];
                    info.User = (long)chatreader[2];
                }
                chatreader.Close();
            }
            reader.Close();
            LiveLogInfo[] lo = new LiveLogInfo[result.Values.Count];
            result.Values.CopyTo(lo, 0);
            return lo;

        }

        /// <summary>
        /// Reads the single live row for a live id and thread. It returns null when there is no
        /// such row, and a new, empty LiveLogInfo when there is no connection. CommunityName stays
        /// unset when the community has no entry.
        /// </summary>
        public static LiveLogInfo GetLiveInfo(string lid, int thread)
        {
            if (_sqliteConnection == null) return new LiveLogInfo();
            string livestr = "SELECT id, thread, name, start, cid, caster,server,port FROM live WHERE id = ? and thread = ?";
            string commustr = "SELECT name FROM community WHERE id = ?";
            SQLiteCommand cmd = new SQLiteCommand(livestr, _sqliteConnection);
            SQLiteCommand communityCmd = new SQLiteCommand(commustr, _sqliteConnection);
            cmd.Parameters.Add("id", System.Data.DbType.String);
            cmd.Parameters.Add("thread", System.Data.DbType.Int32, 4);
            cmd.Parameters[0].Value = lid;
            cmd.Parameters[1].Value = thread;
            communityCmd.Parameters.Add("id", System.Data.DbType.String, 16);
            communityCmd.Prepare();

            using (var reader = cmd.ExecuteReader())
            {
                LiveLogInfo result = new LiveLogInfo();
                if (reader.Read())
                {
                    result.LiveId = reader[0].ToString();
                    result.thread = (int)(long)reader[1];
                    result.LiveName = reader[2].ToString();
                    if (reader[3].ToString().EndsWith("0000000"))
                    {
                        result.Date = new DateTime((long)reader[3]);
                    }
                    else
                    {
                        result.Date = Utility.UnixTimeToDateTime((int)(long)reader[3]);

                    }
                    result.CommunityId = reader[4].ToString();
                    result.Caster = reader[5].ToString();
                    if (reader[6] != DBNull.Value)
                    {
                        result.server = reader[6].ToString();
                        result.port = (int)(long)reader[7];
                    }


                    communityCmd.Parameters[0].Value = result.CommunityId;
                    var communityName = communityCmd.ExecuteScalar();
                    if (communityName != null)
                    {
                        result.CommunityName = communityName.ToString();
                    }
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the lives of one community whose start is greater than the Unix time of seven
        /// days ago, oldest first. The community name is looked up once before the rows are read;
        /// if the community has no entry, the list is empty.
        /// </summary>
        public static LiveLogInfo[] GetLiveInfoList(string cid)
        {
            if (_sqliteConnection == null) return new LiveLogInfo[0];
            List<LiveLogInfo> result = new List<LiveLogInfo>();
            int ago = Utility.DateTimeToUnixTime(DateTime.Now.AddDays(-7));
            string livestr = "SELECT id, thread, name, start, cid, caster,server,port FROM live WHERE cid = ? and start > ? ORDER BY start";
            string commustr = "SELECT name FROM community WHERE id = ?";
            SQLiteCommand cmd = new SQLiteCommand(livestr, _sqliteConnection);
            SQLiteCommand communityCmd = new SQLiteCommand(commustr, _sqliteConnection);
            cmd.Parameters.Add("cid", System.Data.DbType.String);
            cmd.Parameters.Add("start", System.Data.DbType.Int32, 4);
            cmd.Parameters[0].Value = cid;
            cmd.Parameters[1].Value = ago;
            communityCmd.Parameters.Add("id", System.Data.DbType.String, 16);
            communityCmd.Parameters[0].Value = cid;
            SQLiteDataReader reader = cmd.ExecuteReader();
            var communityName = communityCmd.ExecuteScalar();
            if (communityName != null)
            {
                while (reader.Read())
                {
                    LiveLogInfo info = new LiveLogInfo();
                    info.LiveId = reader[0].ToString();
                    info.thread = (int)(long)reader[1];
                    info.LiveName = reader[2].ToString();
                    if (reader[3].ToString().EndsWith("0000000"))
                    {
                        info.Date = new DateTime((long)reader[3]);
                    }
                    else
                    {
                        info.Date = Utility.UnixTimeToDateTime((int)(long)reader[3]);
                    }
                    info.CommunityId = reader[4].ToString();
                    info.Caster = reader[5].ToString();
                    if (reader[6] != DBNull.Value)
                    {
                        info.server = reader[6].ToString();
                        info.port = (int)(long)reader[7];
                    }
                    communityCmd.Parameters[0].Value = info.CommunityId;
                    info.CommunityName = communityName.ToString();
                    result.Add(info);
                }
                reader.Close();

            }
            return result.ToArray();
        }
        /// <summary>
        /// Loads every community, then, for each cid in live, takes the latest start, the number of
        /// lives and a name, and copies them into the matching entry. Communities with no lives
        /// keep their defaults. The name is a bare column beside MAX in a GROUP BY, which SQLite
        /// takes from the row holding the maximum start.
        /// </summary>
        public static CommunityLogInfo[] GetCommunityInfos()
        {
            if (_sqliteConnection == null) return new CommunityLogInfo[0];
            Dictionary<string, CommunityLogInfo> result = new Dictionary<string, CommunityLogInfo>();
            string comustr = "SELECT id, name, owner FROM community";
            string livestr = "SELECT cid, MAX(start), COUNT(id), name FROM live GROUP BY(cid)";
            SQLiteCommand cmd = new SQLiteCommand(comustr, _sqliteConnection);
            SQLiteCommand liveCmd = new SQLiteCommand(livestr, _sqliteConnection);
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                CommunityLogInfo info = new CommunityLogInfo();
                info.communityId = reader[0].ToString();
                info.communityName = reader[1].ToString();
                info.owner = reader[2].ToString();
                result.Add(info.communityId, info);
            }
            reader.Close();
            reader = liveCmd.ExecuteReader();
            while (reader.Read())
            {
                string commuid = (string)(reader[0]);
                if (result.ContainsKey(commuid))
                {
                    CommunityLogInfo info = result[commuid];
                    // Uses the same ticks-or-Unix-time choice as GetLiveInfos, applied to the
                    // latest start.
                    if (reader[1].ToString().EndsWith("0000000"))
                    {
                        info.date = new DateTime((long)reader[1]);
                    }
                    else
                    {
                        info.date = Utility.UnixTimeToDateTime((int)(long)reader[1]);

                    }

                    info.count = (long)reader[2];
                    info.liveName = (string)reader[3];
                }
            }
            reader.Close();
            CommunityLogInfo[] lo = new CommunityLogInfo[result.Values.Count];
            result.Values.CopyTo(lo, 0);
            return lo;
        }
        /// <summary>
        /// Walks the lives sorted by community id, so each id is looked up only once. A query runs
        /// only when the id differs from the one last bound; for example, ids A, A, B run two
        /// queries. Each new id with a community row adds a CommunityLogInfo. Every live gets
        /// CommunityName set to the most recently found name.
        /// </summary>
        public CommunityLogInfo[] GetCommunityInfos2(LiveLogInfo[] liveInfos)
        {
            if (_sqliteConnection == null) return new CommunityLogInfo[0];
            List<CommunityLogInfo> result = new List<CommunityLogInfo>();
            SQLiteCommand cmd = new SQLiteCommand("SELECT id, name, owner FROM community  where id = ?", _sqliteConnection);
            cmd.Parameters.Add("cid", System.Data.DbType.String);

            cmd.Prepare();
            var comuname = "";
            foreach (var item in liveInfos.OrderBy(c => c.CommunityId))
            {
                // The parameter value starts as null, so the first item runs a query unless its
                // CommunityId is itself null.
                if ((string)cmd.Parameters[0].Value != item.CommunityId)
                {
                    cmd.Parameters[0].Value = item.CommunityId;
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        CommunityLogInfo info = new CommunityLogInfo();
                        info.communityId = item.CommunityId;
                        comuname = reader[1].ToString();
                        info.communityName = comuname;


                        result.Add(info);
                    }
                    reader.Close();
                }
                item.CommunityName = comuname;
            }
            CommunityLogInfo[] lo = new CommunityLogInfo[result.Count];
            result.CopyTo(lo);
            return lo;
        }
        /// <summary>
        /// Setting the field to null lets the next Initialize open the file again. Until then,
        /// every method that checks for null returns its empty result.
        /// </summary>
        public void _Finalize()
        {
            if (_sqliteConnection != null)
            {
                // 破棄していないコマンド・リーダーが残っているとCloseしても閉じきらず、WALがファイルに書き戻されない
                // (エクスポートはこのあとファイルをコピーする)ので、先にそれらを片付ける
                GC.Collect();
                GC.WaitForPendingFinalizers();
                _sqliteConnection.Close();
                _sqliteConnection = null;
            }
        }
        /// <summary>
        /// Deletes communities referenced by no user row and no live row, in one transaction. NOT
        /// IN against a list that contains NULL is never true, so a NULL cid returned by either
        /// subquery keeps every community.
        /// </summary>
        public void DeleteNoneRelCommunity()
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(UserDAO))
                {
                    using (var transaction = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            SQLiteCommand cmd = new SQLiteCommand("DELETE FROM community WHERE (id NOT IN (SELECT DISTINCT cid FROM user)) AND (id NOT IN (SELECT DISTINCT cid FROM live)) ", _sqliteConnection, transaction);
                            cmd.ExecuteNonQuery();
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the file to reclaim free pages. VACUUM cannot run inside an open transaction,
        /// so it is issued on its own under the lock.
        /// </summary>
        public void Vacuum()
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(UserDAO))
                {
                    var cmd = new SQLiteCommand("VACUUM ", _sqliteConnection);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs the statement once per item inside the caller's transaction, with Id as the first
        /// value and Value1 as the second. For the user delete, Id is the user id and Value1 the
        /// community. For the chat delete, they are the thread and the chat number.
        /// </summary>
        static void exeManagedCommand(IEnumerable<ManagingData> managingDatas, SQLiteTransaction transaction, string commandStr)
        {
            SQLiteCommand cmd = new SQLiteCommand(commandStr, _sqliteConnection, transaction);
            cmd.Parameters.Add("id", System.Data.DbType.String, 16);
            cmd.Parameters.Add("value", System.Data.DbType.String, 16);

            cmd.Prepare();
            foreach (var data in managingDatas)
            {
                cmd.Parameters[0].Value = data.Id;
                cmd.Parameters[1].Value = data.Value1;
                cmd.ExecuteNonQuery();
            }

        }
        /// <summary>
        /// Deletes every user row of each listed community, then each listed (user id, community)
        /// pair. Everything runs in one transaction that rolls back completely on any error.
        /// </summary>
        public void DeleteUsersData(IEnumerable<ManagingData> community, IEnumerable<ManagingData> user, IEnumerable<ManagingData> chat)
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(UserDAO))
                {
                    using (var transaction = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            string commstr = "DELETE FROM user WHERE cid = ?";
                            string userstr = "DELETE FROM user WHERE id = ? AND cid = ?";
                            exeManagedCommand(community, transaction, commstr);
                            exeManagedCommand(user, transaction, userstr);

                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every user row whose id text does not parse as an int, in one transaction, and
        /// keeps numeric ids. For example, "12345" is kept and "abc" is deleted. A numeric id too
        /// large for int also fails TryParse and is deleted.
        /// </summary>
        public void DeleteAll184User()
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(UserDAO))
                {
                    using (var transaction = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {

                            string sql = "SELECT cid, id FROM user";

                            SQLiteCommand cmd = new SQLiteCommand(sql, _sqliteConnection, transaction);
                            var reader = cmd.ExecuteReader();
                            SQLiteCommand cmddel = new SQLiteCommand("DELETE FROM user WHERE cid = ? AND id = ?", _sqliteConnection, transaction);

                            cmddel.Parameters.Add("cid", System.Data.DbType.String, 16);
                            cmddel.Parameters.Add("id", System.Data.DbType.String, 16);
                            cmddel.Prepare();
                            while (reader.Read())
                            {
                                int data = 0;
                                // The same test as DeleteAll184User, so only non-numeric ids are
                                // removed from the rows selected here.
                                if (!int.TryParse(reader[1].ToString(), out data))
                                {
                                    cmddel.Parameters[0].Value = reader[0];
                                    cmddel.Parameters[1].Value = reader[1];
                                    cmddel.ExecuteNonQuery();
                                }

                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks only at rows with a NULL or empty handle, and of those deletes only the ones whose
        /// id does not parse as an int. Numeric ids without a handle therefore stay.
        /// </summary>
        public void DeleteNoNameUser()
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(UserDAO))
                {
                    using (var transaction = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {

                            string sql = "SELECT cid, id FROM user where permhandlename IS NULL OR permhandlename = ''";

                            SQLiteCommand cmd = new SQLiteCommand(sql, _sqliteConnection, transaction);
                            var reader = cmd.ExecuteReader();
                            SQLiteCommand cmddel = new SQLiteCommand("DELETE FROM user WHERE cid = ? AND id = ?", _sqliteConnection, transaction);

                            cmddel.Parameters.Add("cid", System.Data.DbType.String, 16);
                            cmddel.Parameters.Add("id", System.Data.DbType.String, 16);
                            cmddel.Prepare();
                            while (reader.Read())
                            {
                                int data = 0;
                                if (!int.TryParse(reader[1].ToString(), out data))
                                {
                                    cmddel.Parameters[0].Value = reader[0];
                                    cmddel.Parameters[1].Value = reader[1];
                                    cmddel.ExecuteNonQuery();
                                }

                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Empties the user table but leaves communities in place. DeleteNoneRelCommunity can later
        /// remove those left with no user or live rows.
        /// </summary>
        public void DeleteAllUser()
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(UserDAO))
                {
                    using (var transaction = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            SQLiteCommand cmd = new SQLiteCommand("DELETE FROM user", _sqliteConnection, transaction);
                            cmd.ExecuteNonQuery();
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// In one transaction, removes the live and chat rows of each listed community, then the
        /// live and chat rows of each listed thread, then single chat rows by (thread, no). Finally
        /// it removes communities no longer referenced by user or live. Any failure rolls all of it
        /// back.
        /// </summary>
        public static void DeleteLivesData(IEnumerable<ManagingData> community, IEnumerable<ManagingData> live, IEnumerable<ManagingData> chat)
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(UserDAO))
                {
                    using (var transaction = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            string commstr = "DELETE FROM live WHERE cid = ?";
                            string liveccstr = "DELETE FROM chat WHERE cid = ?";
                            string livestr = "DELETE FROM live WHERE thread = ?";
                            string livecstr = "DELETE FROM chat WHERE thread = ?";
                            string livecstr2 = "DELETE FROM chat WHERE thread = ? AND no = ?";
                            string comdelstr = "DELETE FROM community WHERE (id NOT IN (SELECT DISTINCT cid FROM user)) AND (id NOT IN (SELECT DISTINCT cid FROM live)) ";
                            // community and live are each enumerated twice, once per statement, so
                            // each must yield the same items on both passes.
                            exeManagedCommand(community, transaction, commstr);
                            exeManagedCommand(community, transaction, liveccstr);
                            exeManagedCommand(live, transaction, livestr);
                            exeManagedCommand(live, transaction, livecstr);
                            exeManagedCommand(chat, transaction, livecstr2);
                            new SQLiteCommand(comdelstr, _sqliteConnection, transaction).ExecuteNonQuery();
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                        }
                    }
                }
            }
        }
        public ImportResult Import_Valrodex(string filePath)
        {
            return this.Import_Valrodex2(filePath);
        }
        /// <summary>
        /// Maps each ImportResult to its message; any value not listed falls to UnknownError.
        /// </summary>
        public string convResultCode(ImportResult res)
        {
            switch (res)
            {
                case ImportResult.dbNotConnect:
                    return "データベースがオープンされていません";
                case ImportResult.CannotOpenOldDatabase:
                    return "インポートするデータベースオープン中にエラーになりました";
                case ImportResult.ImportError:
                    return "インポート中にエラーになりました";
                case ImportResult.Success:
                    return "OK";
                default:
                    return "UnknownError";
            }
        }
        /// <summary>
        /// Copies all community rows and then all user rows from another SQLite file into this one,
        /// in one transaction, replacing rows with the same keys. Returns dbNotConnect without a
        /// connection, and CannotOpenOldDatabase when the source cannot be opened or read. Returns
        /// ImportError after a rollback on any copy failure, and Success otherwise.
        /// </summary>
        public ImportResult Import_Valrodex2(string filePath)
        {
            if (_sqliteConnection == null) return ImportResult.dbNotConnect;
            lock (typeof(UserDAO))
            {
                SQLiteConnection OldSqlconnection = new SQLiteConnection("Data Source=" + filePath);
                string comuselectsql = "SELECT  id, name, owner FROM community";
                string sqlcommandtext = "SELECT id , color , profilename , permhandlename , cid,status ,force , memo1 , memo2 , memo3,icon ,bouyomi ,count1 ,isMember ,lid ,Lastupdate ,regdate";
                string fromstr = " FROM user";
                bool hasfcolor = false;
                try
                {
                    OldSqlconnection.Open();
                    // Older files may lack fcolor. In that case the parameter is never assigned a
                    // value, so fcolor is stored as NULL. This is the first read, so a file that
                    // is no database fails here.
                    if (HasField(OldSqlconnection, "user", "fcolor"))
                    {
                        sqlcommandtext += ",fcolor";
                        hasfcolor = true;
                    }
                }
                catch
                {
                    OldSqlconnection.Close();
                    return ImportResult.CannotOpenOldDatabase;
                }
                // FROM is appended only after the optional fcolor column, so the selected columns
                // line up with userCmd's parameter order.
                sqlcommandtext += fromstr;
                string commuinsertsql = "INSERT OR REPLACE INTO community(id, name, owner) VALUES(?,?,?) ";
                string inserttext = "INSERT OR REPLACE INTO user(id , color , profilename , permhandlename , cid,status ,force , memo1 , memo2 , memo3,icon ,bouyomi ,count1 ,isMember ,lid ,Lastupdate ,regdate,fcolor) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";

                // The transaction covers only this file's connection; reads go through the source
                // connection, which is not part of it.
                SQLiteTransaction transaction = _sqliteConnection.BeginTransaction();

                SQLiteCommand communityCmd = new SQLiteCommand(commuinsertsql, _sqliteConnection, transaction);
                communityCmd.Parameters.Add("id", System.Data.DbType.String);
                communityCmd.Parameters.Add("name", System.Data.DbType.String);
                communityCmd.Parameters.Add("owner", System.Data.DbType.String);
                communityCmd.Prepare();


                SQLiteCommand userCmd = new SQLiteCommand(inserttext, _sqliteConnection, transaction);
                userCmd.Parameters.Add("id", System.Data.DbType.String);
                userCmd.Parameters.Add("color", System.Data.DbType.Int32, 4);
                userCmd.Parameters.Add("profilename", System.Data.DbType.String);
                userCmd.Parameters.Add("permhandlename", System.Data.DbType.String);
                userCmd.Parameters.Add("cid", System.Data.DbType.String);
                userCmd.Parameters.Add("status", System.Data.DbType.Int32, 4);
                userCmd.Parameters.Add("force", System.Data.DbType.Int32, 4);
                userCmd.Parameters.Add("memo1", System.Data.DbType.String);
                userCmd.Parameters.Add("memo2", System.Data.DbType.String);
                userCmd.Parameters.Add("memo3", System.Data.DbType.String);
                userCmd.Parameters.Add("icon", System.Data.DbType.String);
                userCmd.Parameters.Add("bouyomi", System.Data.DbType.Int16, 2);
                userCmd.Parameters.Add("count1", System.Data.DbType.Int32, 4);
                userCmd.Parameters.Add("isMember", System.Data.DbType.Int32, 4);
                userCmd.Parameters.Add("lid", System.Data.DbType.String);
                userCmd.Parameters.Add("lastupdate", System.Data.DbType.Int64, 8);
                userCmd.Parameters.Add("regdate", System.Data.DbType.Int64, 8);
                userCmd.Parameters.Add("fcolor", System.Data.DbType.Int32, 4);
                userCmd.Prepare();

                try
                {
                    // Communities are copied before users. INSERT OR REPLACE replaces any existing
                    // row with the same key completely, including columns the source leaves NULL.
                    SQLiteDataReader reader = new SQLiteCommand(comuselectsql, OldSqlconnection).ExecuteReader();
                    while (reader.Read())
                    {
                        communityCmd.Parameters[0].Value = reader[0];
                        communityCmd.Parameters[1].Value = reader[1];
                        communityCmd.Parameters[2].Value = reader[2];
                        communityCmd.ExecuteNonQuery();
                    }
                    reader = new SQLiteCommand(sqlcommandtext, OldSqlconnection).ExecuteReader();
                    while (reader.Read())
                    {
                        userCmd.Parameters[0].Value = reader[0];
                        userCmd.Parameters[1].Value = reader[1];
                        userCmd.Parameters[2].Value = reader[2];
                        userCmd.Parameters[3].Value = reader[3];
                        userCmd.Parameters[4].Value = reader[4];
                        userCmd.Parameters[5].Value = reader[5];
                        userCmd.Parameters[6].Value = reader[6];
                        userCmd.Parameters[7].Value = reader[7];
                        userCmd.Parameters[8].Value = reader[8];
                        userCmd.Parameters[9].Value = reader[9];
                        userCmd.Parameters[10].Value = reader[10];
                        userCmd.Parameters[11].Value = reader[11];
                        userCmd.Parameters[12].Value = reader[12];
                        userCmd.Parameters[13].Value = reader[13];
                        userCmd.Parameters[14].Value = reader[14];
                        userCmd.Parameters[15].Value = reader[15];
                        userCmd.Parameters[16].Value = reader[16];
                        if (hasfcolor)
                            userCmd.Parameters[17].Value = reader[17];
                        userCmd.ExecuteNonQuery();
                    }

                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    return ImportResult.ImportError;
                }
                finally
                {
                    // Runs on every exit from this block, including the ImportError return, so the
                    // source connection is closed and disposed each time.
                    transaction.Dispose();
                    OldSqlconnection.Close();
                    OldSqlconnection.Dispose();
                }
            }
            return ImportResult.Success;

        }

        public static void FieldAdd(string table, string fieldName, string typestr)
        {
            if (_sqliteConnection == null) return;


            lock (typeof(UserDAO))
            {

                if (HasField(_sqliteConnection, table, fieldName)) return;


                SQLiteCommand cmd = new SQLiteCommand("ALTER TABLE " + table + " ADD COLUMN " + fieldName + " " + typestr, _sqliteConnection);
                cmd.ExecuteNonQuery();


            }

        }

        public static bool HasField(SQLiteConnection conn, string table, string fieldName)
        {

            string commandSQLText = "PRAGMA table_info('" + table + "')";
            SQLiteCommand cmd = new SQLiteCommand(commandSQLText, conn);




            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // The names are compared with exact, case-sensitive string equality, so a name
                // that differs only in case reports false.
                if (reader[1].ToString() == fieldName)
                {
                    reader.Close();

                    return true;
                }
            }
            reader.Close();

            return false;
        }

        public int getVersion()
        {
            lock (typeof(UserDAO))
            {
                SQLiteCommand command = new SQLiteCommand("PRAGMA user_version;", _sqliteConnection);
                return (int)(long)command.ExecuteScalar();
            }
        }
        /// <summary>
        /// Takes no lock of its own; createTable calls it while already holding the class lock.
        /// </summary>
        public void setVersion(int version)
        {
            SQLiteCommand command = new SQLiteCommand(string.Format("PRAGMA user_version={0}", version), _sqliteConnection);
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// Keeps six comparisons in (ascending, descending) pairs for Id, Value1 and Value2, and
        /// hands out the one chosen by the current sort method and order.
        /// </summary>
        internal class ManagingDataSorter
        {
            private Comparison<ManagingData>[] _sortComparisons;
            private int _sortMethod;
            private int _sortOrder;
            public ManagingDataSorter()
            {
                // Comparison indexes this array as method * 2 + order. Method 0 is Id, 1 is Value1
                // and 2 is Value2; order 0 is ascending and 1 descending. For example, method 2
                // with order 1 picks index 5, sortAttributeDes.
                _sortComparisons = new Comparison<ManagingData>[]{
                    sortIdAsc,
                    sortIdDes,
                    sortValueAsc,
                    sortValueDes,
                    sortAttributeAsc,
                    sortAttributeDes
                };
            }
            /// <summary>
            /// Choosing the same column while it is ascending switches to descending. Any other
            /// choice, including the same column while descending, selects that column ascending.
            /// For example, 1 then 1 gives descending, and a third 1 gives ascending again.
            /// </summary>
            public void SetSortColumn(int columnIndex)
            {
                if (columnIndex == _sortMethod && _sortOrder == 0)
                {
                    _sortOrder = 1;

                }
                else
                {
                    _sortMethod = columnIndex;
                    _sortOrder = 0;
                }

            }
            /// <summary>
            /// When a's Value2 starts with digits, the leading numbers of both values are compared,
            /// so "12人" sorts after "9人". If b has no leading digits, int.Parse throws and the
            /// catch falls back to plain string comparison, which is also used when a has no
            /// leading digits.
            /// </summary>
            public int sortAttributeAsc(ManagingData a, ManagingData b)
            {
                try
                {
                    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^\d+", System.Text.RegularExpressions.RegexOptions.Compiled);
                    var res = reg.Match(a.Value2);
                    if (res.Success)
                    {
                        var va = int.Parse(res.Value);
                        var vb = int.Parse(reg.Match(b.Value2).Value);
                        return va - vb;
                    }
                }
                catch { }
                return a.Value2.CompareTo(b.Value2);
            }
            public int sortAttributeDes(ManagingData a, ManagingData b)
            {
                return this.sortAttributeAsc(b, a);
            }
            /// <summary>
            /// Ids starting with co or lv compare by the number after that prefix, so co9 comes
            /// before co10. Plain numeric ids compare as numbers. If a parse fails, or b is too
            /// short for Substring, comparison falls back to ordinary string order.
            /// </summary>
            public int sortIdAsc(ManagingData a, ManagingData b)
            {
                try
                {
                    int ida = 0, idb = 0;
                    if (a.Id.StartsWith("co") || a.Id.StartsWith("lv"))
                    {
                        if (int.TryParse(a.Id.Substring(2), out ida) && int.TryParse(b.Id.Substring(2), out idb))
                        {
                            return ida - idb;

                        }
                    }
                    else if (int.TryParse(a.Id, out ida) && int.TryParse(b.Id, out idb))
                    {
                        return ida - idb;

                    }
                }
                catch { }
                return a.Id.CompareTo(b.Id);
            }
            public int sortIdDes(ManagingData a, ManagingData b)
            {
                return this.sortIdAsc(b, a);

            }
            /// <summary>
            /// Uses string.CompareTo, which is culture-sensitive. A null Value1 in a throws
            /// NullReferenceException.
            /// </summary>
            public int sortValueAsc(ManagingData a, ManagingData b)
            {
                return a.Value1.CompareTo(b.Value1);
            }
            public int sortValueDes(ManagingData a, ManagingData b)
            {
                return this.sortValueAsc(b, a);

            }
            /// <summary>
            /// Expects SortMethod from 0 to 2 and SortOrder 0 or 1. The setters do not check their
            /// values, and an index outside 0 to 5 throws when this is read.
            /// </summary>
            public Comparison<ManagingData> Comparison
            {
                get
                {
                    return _sortComparisons[_sortMethod * 2 + _sortOrder];
                }
            }
            public int SortMethod
            {
                get
                {
                    return _sortMethod;
                }
                set
                {
                    _sortMethod = value;
                }
            }
            public int SortOrder
            {
                get
                {
                    return _sortOrder;
                }
                set
                {
                    _sortOrder = value;
                }
            }
        }
    }

}
