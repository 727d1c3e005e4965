using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.IO;
using GartaRex;
using System.Text.RegularExpressions;
using System.Drawing;

namespace nicoView2.data
{
    /// <summary>
    /// All members are static apart from the empty constructor, so state lives only in the static
    /// connection and setting, and instances carry nothing.
    /// </summary>
    public class clsDatabase
    {
        /// <summary>
        /// Supplies DataPath for DBpath; it must be assigned before Initialize, or DBpath
        /// dereferences null.
        /// </summary>
        public static AppSetting setting { get; set; } = null;

        /// <summary>
        /// Shared by every method; null means Initialize has not run yet or _Finalize has closed
        /// it.
        /// </summary>
        private static SQLiteConnection _sqliteConnection;
        // 1:通常放送
        // 2,6:ニコ生トウダイ
        // 5:クイズ?
        // 8 : 音楽

        public clsDatabase()
        {
        }

        // テーブルバージョン
        // 変更時変更必須
        private const int tableVersion = 3;

        // パス取得
        // 経由してるのは、テーブル構成が変わったとき用
        public static string DBpath()
        {
            // Goes through tableVersion, so each table layout version gets its own file name.
            return DBpath(tableVersion);
        }
        public static string DBpath(int version)
        {
            // With version 3 this yields DataPath combined with database3.sqlite.
            return Path.Combine(setting.DataPath, "database" + version.ToString() + ".sqlite");
        }

        // 初期化
        public static void Initialize()
        {
            // Only runs when no connection is open, so a second call while connected does nothing.
            if (_sqliteConnection == null)
            {
                if (!File.Exists(DBpath()))
                {
                    // DBが存在しない場合
                    var fileInfo = new FileInfo(DBpath());
                    // Creates the data folder first, because SQLite creates a missing database
                    // file but not missing directories.
                    if (!fileInfo.Directory.Exists)
                    {
                        fileInfo.Directory.Create();
                    }
                    // データベースを作る
                    _sqliteConnection = new SQLiteConnection("Data Source=" + DBpath() + ";Journal Mode=WAL;Synchronous=FULL;");

                    // Opening a connection to a path that does not exist creates the empty file,
                    // with WAL journaling and FULL sync taken from the connection string.
                    _sqliteConnection.Open();
                    // createTable also stamps user_version with tableVersion, so the check below
                    // finds a match and no migration runs for a new file.
                    createTable(_sqliteConnection);
                }
                else
                {
                    // An existing file opens with the same options; no tables are created on this
                    // path.
                    _sqliteConnection = new SQLiteConnection("Data Source=" + DBpath() + ";Journal Mode=WAL;Synchronous=FULL;");
                    _sqliteConnection.Open();
                }
                // Files with user_version 0 are treated as current and stamped with tableVersion.
                // A newly created file has already been stamped by createTable.
                var dbVersion = getVersion();
                if (dbVersion == 0)
                {
                    setVersion(tableVersion);
                    // Rereads the stored value instead of assuming the write took effect, so the
                    // comparison uses what the file holds.
                    dbVersion = getVersion();
                }
                if (tableVersion != dbVersion)
                {
                    // For example, a file holding user_version 2 while tableVersion is 3 has both
                    // tables renamed, recreated and refilled.
                    onVersionChange(dbVersion, tableVersion);
                }
            }
        }
        /// <summary>
        /// The order matters: both tables must be renamed to temp_ before createTable, because
        /// CREATE TABLE IF NOT EXISTS would otherwise find the old tables and leave them as they
        /// are; upgradeTable then copies from temp_ into the fresh tables, and the temp_ tables
        /// stay in the file afterwards.
        /// </summary>
        private static void onVersionChange(int oldVersion, int newVersion)
        {

            // The steps run between BeginTransaction and the Commit at the end.
            var t = _sqliteConnection.BeginTransaction();
            backupTable(_sqliteConnection, "live");
            backupTable(_sqliteConnection, "chat");
            createTable(_sqliteConnection);
            upgradeTable(_sqliteConnection, "live");
            upgradeTable(_sqliteConnection, "chat");
            t.Commit();
        }

        // テーブル作り直しをする
        private static bool backupTable(SQLiteConnection db, string targetTable)
        {
            // Returns false instead of throwing when the rename fails, for instance when the table
            // does not exist or a temp_ table of that name is already present; onVersionChange
            // does not look at the result.
            try
            {
                // リネーム
                // ついでに　SQLite 3.25.0で
                // ALTER TABLE <tablename> RENAME TOのオプログ通知がtemp_など付くテーブル名に変更されたらしいので
                // その対策兼ね
                var cmd = new SQLiteCommand("ALTER TABLE " + targetTable + " RENAME TO temp_" + targetTable, db);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        // テーブル内容をアップグレードする
        private static void upgradeTable(SQLiteConnection db, string TableName)
        {
            // Both column lists are read so that old and new layouts can be compared; the columns
            // both have are copied from the temp_ table into the new one.
            var oldcolumns = getColumns(db, "temp_" + TableName);
            var newcolumns = getColumns(db, TableName);
            // Intersect keeps only the names found in both tables, in the new table's order, each
            // double-quoted; old columns a,b,c and new columns a,b,d give "a","b", and d is left
            // to the new table's defaults.
            var columns = string.Join(",", newcolumns.Intersect(oldcolumns).Select(quoteIdentifier));
            // The same list is used on both sides, so each value lands in the column of the same
            // name.
            new SQLiteCommand("INSERT INTO " + TableName + "(" + columns + ") SELECT " + columns + " FROM temp_" + TableName, db).ExecuteNonQuery();
        }
        // テーブル作成
        private static void createTable(SQLiteConnection sqlConnection)
        {

            // Locks on the type object like the other writers; Monitor locks are reentrant, so a
            // caller that already holds the lock on the same thread does not block here.
            lock (typeof(clsDatabase))
            {
                //thread 放送のリアルタイムthread
                //id 放送番号
                //name 放送名
                //start 開始時間
                //cid 放送のコミュニティid
                //caster 放送者
                //server  付与サーバー
                //port 付与ポート
                string createLive = "CREATE TABLE IF NOT EXISTS live ("
                    + "thread INTEGER NOT NULL,"
                    + "id VARCHAR(12) NOT NULL , "
                    + "name VARCHAR(128) NOT NULL, "
                    + "start INTEGER NOT NULL,"
                    + "cid VARCHAR(12) NOT NULL, "
                    + "caster VARCHAR(32),"
                    + "server VARCHAR(100),"
                    + "port INTEGER NOT NULL,"
                    + "PRIMARY KEY (thread)"
                    + ")";
                // The composite key (lid, thread, no) is what INSERT OR REPLACE in SaveChats and
                // the importer match on, so a comment saved twice replaces its earlier row instead
                // of adding a copy.
                string createChat = "CREATE TABLE IF NOT EXISTS chat ("
                    + "no INTEGER NOT NULL,"
                    + "lid VARCHAR(12) NOT NULL, "
                    + "uid VARCHAR(32) NOT NULL, "
                    + "cid VARCHAR(12), "
                    + "message VARCHAR(128) NOT NULL, "
                    + "mail VARCHAR(16), "
                    + "vpos INTEGER NOT NULL,"
                    + "date INTEGER NOT NULL, "
                    + "premium INTEGER NOT NULL, "
                    + "anonymity INTEGER NOT NULL, "
                    + "thread INTEGER NOT NULL,"
                    + "locale VARCHAR(16),"
                    + "PRIMARY KEY (lid,thread, no)"
                    + ")";
                // These indexes serve lookups by community and user in chat (GetCommentCount,
                // LoadChatByUser, GetChatManageData) and by community in live.
                string createChatIndex = "CREATE INDEX IF NOT EXISTS chat_uid_index ON chat (cid, uid)";
                string createLiveIndex = "CREATE INDEX IF NOT EXISTS live_cid_index ON live (cid)";

                // All four statements go through one transaction and are committed together.
                var tran = sqlConnection.BeginTransaction();
                new SQLiteCommand(createLive, sqlConnection, tran).ExecuteNonQuery();
                new SQLiteCommand(createChat, sqlConnection, tran).ExecuteNonQuery();
                new SQLiteCommand(createChatIndex, sqlConnection, tran).ExecuteNonQuery();
                new SQLiteCommand(createLiveIndex, sqlConnection, tran).ExecuteNonQuery();
                tran.Commit();
                tran.Dispose();
                // The version is stamped after the commit, as a separate statement on the shared
                // connection.
                setVersion(tableVersion);

            }
        }

        //チャット保存
        public static void SaveChats(IEnumerable<chat> chats, string liveId, string communityId,int thread)
        {
            // Writes a whole batch in one transaction while holding the type lock; without a
            // connection the chats are dropped without notice.
            if (_sqliteConnection != null)
            {
                lock (typeof(clsDatabase))
                {
                    using (SQLiteTransaction t = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            // The ? placeholders are positional, so parameters must be added in
                            // the column order of the INSERT; the names given to Add only label
                            // them.
                            SQLiteCommand cmd = new SQLiteCommand(
                                "INSERT OR REPLACE INTO "
                                + "chat(no, lid, uid, cid, message, mail, vpos, date, premium,"
                                + "anonymity, thread, locale) "
                                + "VALUES(?,?,?,?,?,?,?,?,?,?,?,?) ", _sqliteConnection);

                            cmd.Parameters.Add("no", DbType.Int64);
                            cmd.Parameters.Add("lid", DbType.String);
                            cmd.Parameters.Add("uid", DbType.String);
                            cmd.Parameters.Add("cid", DbType.String);
                            cmd.Parameters.Add("message", DbType.String);
                            cmd.Parameters.Add("mail", DbType.String);
                            cmd.Parameters.Add("vpos", DbType.Int32);
                            cmd.Parameters.Add("date", DbType.Int64);
                            cmd.Parameters.Add("premium", DbType.Int16);
                            cmd.Parameters.Add("anonymity", DbType.Int16);
                            cmd.Parameters.Add("thread", DbType.String);
                            cmd.Parameters.Add("locale", DbType.String);
                            // Prepared once and executed again for each chat with new values, so
                            // the statement is not compiled per row.
                            cmd.Prepare();

                            // The sequence is enumerated once, into an array, before any row is
                            // written.
                            var allchats = chats.ToArray();
                            foreach (var chat in allchats)
                            {
                                //Premium通常放送1-6 	8 音楽 18その他企画
                                if (chat.Premium == 1 || chat.Premium == 2 || chat.Premium == 5 || chat.Premium == 6 || chat.Premium == 8 || chat.Premium == 18)
                                {
                                    // Each insert has its own empty catch, so a failing row is
                                    // dropped while the rest of the batch still commits.
                                    try
                                    {
                                        cmd.Parameters[0].Value = chat.No;
                                        cmd.Parameters[1].Value = liveId;
                                        cmd.Parameters[2].Value = chat.UserId;
                                        cmd.Parameters[3].Value = communityId;
                                        cmd.Parameters[4].Value = chat.Message;
                                        cmd.Parameters[5].Value = chat.Mail;
                                        cmd.Parameters[6].Value = chat.Vpos; // Int(10)
                                        // Stored as DateTime ticks; GetChatManageData rebuilds the
                                        // time from this value with new DateTime(ticks).
                                        cmd.Parameters[7].Value = chat.Date.Ticks;    //Big int(20)
                                        cmd.Parameters[8].Value = chat.Premium;
                                        // The bool becomes 1 or 0 for the INTEGER column.
                                        cmd.Parameters[9].Value = chat.Anonymity ? 1 : 0;
                                        cmd.Parameters[10].Value = chat.Thread;
                                        cmd.Parameters[11].Value = chat.locale;
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        //失敗ぽ
                                    }
                                }
                            }

                            t.Commit();
                        }
                        catch (Exception exc)
                        {
                            // Errors outside the per-row catch, such as one thrown by Prepare,
                            // roll back the whole batch; the message only goes to debug output.
                            Utility.printDebug(exc.Message);
                            t.Rollback();
                        }
                    }
                }
            }
        }
        // 放送ログ保存
        public static void SaveLive(broadcast liveLogInfo)
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(clsDatabase))
                {
                    // thread is the primary key of live, so saving the same broadcast again
                    // replaces its earlier row.
                    using (SQLiteTransaction t = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            SQLiteCommand cmd = new SQLiteCommand(
                                "INSERT OR REPLACE INTO "
                                + "live(id, thread , name , start , cid , caster ,server ,port ) "
                                + "VALUES(?,?,?,?,?,?,?,?) ", _sqliteConnection);
                            cmd.Parameters.Add("id", DbType.String);
                            cmd.Parameters.Add("thread", DbType.Int32);
                            cmd.Parameters.Add("name", DbType.String);
                            cmd.Parameters.Add("start", DbType.String);
                            cmd.Parameters.Add("cid", DbType.String);
                            cmd.Parameters.Add("caster", DbType.String);
                            cmd.Parameters.Add("server", DbType.String);
                            cmd.Parameters.Add("port", DbType.String);

                            cmd.Parameters[0].Value = liveLogInfo.liveid;
                            cmd.Parameters[1].Value = liveLogInfo.ms_thread;
                            cmd.Parameters[2].Value = liveLogInfo.title;
                            // start is bound as the text of start_time; when that text is a whole
                            // number, the column's INTEGER affinity stores it as an integer, which
                            // is what the readers later cast with (long).
                            cmd.Parameters[3].Value = liveLogInfo.start_time.ToString();
                            cmd.Parameters[4].Value = liveLogInfo.Coid;
                            cmd.Parameters[5].Value = liveLogInfo.MasterName;
                            cmd.Parameters[6].Value = liveLogInfo.ms_addr;
                            cmd.Parameters[7].Value = liveLogInfo.ms_port;
                            cmd.ExecuteNonQuery();
                            t.Commit();
                        }
                        catch
                        {
                            // Failures are written to the console with the live id and rolled
                            // back; the caller is not told.
                            Console.WriteLine("保存エラー:" + liveLogInfo.liveid);
                            t.Rollback();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        public static void backupDatabase()
        {
        }

        //コメント数取得
        public static int GetCommentCount(string id, string communityId)
        {
            // Returns 0 when there is no connection, and also when the query throws, because the
            // catch is empty.
            int commentcount = 0;
            if (_sqliteConnection == null)
            {
                return commentcount;
            }

            try
            {
                // vpos is NOT NULL, so COUNT(chat.vpos) equals the number of matching rows.
                var cmd = new SQLiteCommand("SELECT COUNT(chat.vpos) as commentcount " +
                                    "FROM chat " +
                                    "WHERE chat.uid = ? and chat.cid = ?", _sqliteConnection);
                // パラメータオブジェクトを登録していくことができる。DB種毎に順番が異なれるので注意
                cmd.Parameters.Add("user.id", DbType.String);
                // Binding follows the order of Add, not these names, so the uid value must come
                // first and the community id second.
                cmd.Parameters.Add("user.cid", DbType.String);
                cmd.Parameters[0].Value = id;
                cmd.Parameters[1].Value = communityId;

                if (_sqliteConnection != null)
                {
                    // SQLite returns COUNT as a long, which is narrowed to int here.
                    commentcount = (int)(long)cmd.ExecuteScalar();
                }

            }
            catch
            {
            }
            return commentcount;
        }
        // コメントを取得
        public static Stack<chat> LoadChat(broadcast cast)
        {
            if (_sqliteConnection == null)
            {
                // Returns an empty stack rather than null when not connected, so callers can
                // iterate either way.
                return new Stack<chat>();

            }

            var cmd = new SQLiteCommand("SELECT no, lid, uid, cid, message, mail, vpos, date, premium,anonymity, thread, locale "
                                + "FROM chat "
                                + "WHERE chat.lid = ? and chat.thread = ? "
                                + "ORDER BY chat.no desc", _sqliteConnection);
            cmd.Parameters.Add("lid", System.Data.DbType.String);
            cmd.Parameters.Add("thread", DbType.Int32, 4);
            cmd.Parameters[0].Value = cast.liveid;
            cmd.Parameters[1].Value = cast.ms_thread;
            // Rows arrive with no descending and each is pushed, so popping returns the comments
            // in ascending no order: rows read as 3, 2, 1 pop as 1 first.
            SQLiteDataReader r = cmd.ExecuteReader();
            Stack<chat> chats = new Stack<chat>();
            while (r.Read())
            {
                var chat = new chat(r);
                // Each chat is built from the current reader row and linked back to the broadcast
                // that was asked for.
                chat.cast = cast;
                chats.Push(chat);
            }
            r.Close();
            return chats;
        }

        // ユーザーのチャットを取得
        public static Stack<chat> LoadChatByUser(string uid, string coid, int excludeThread)
        {
            if (_sqliteConnection == null)
            {
                return new Stack<chat>();
            }

            var cmd = new SQLiteCommand("SELECT no, lid, uid, cid, message, mail, vpos, date, premium,anonymity, thread, locale "
                                + "FROM chat "
                                + "WHERE cid = ? AND uid = ? "
                                + "ORDER BY lid DESC, no DESC", _sqliteConnection);
            cmd.Parameters.Add("cid", System.Data.DbType.String, 16);
            cmd.Parameters.Add("uid", System.Data.DbType.String, 16);
            cmd.Parameters[0].Value = coid;
            cmd.Parameters[1].Value = uid;
            SQLiteDataReader r = cmd.ExecuteReader();
            Stack<chat> chats = new Stack<chat>();
            while (r.Read())
            {
                // Rows of excludeThread are filtered here after reading instead of in the SQL;
                // thread comes back as a long and is narrowed to int to compare.
                if ((int)(long)r["thread"] != excludeThread)
                {
                    var chat = new chat(r);
                    // cast is cleared because these rows can come from many different broadcasts.
                    chat.cast = null;
                    chats.Push(chat);
                }
            }
            // Rows were read lid descending, then no descending, so popping yields lid ascending
            // and, within one lid, no ascending.
            r.Close();
            return chats;
        }

        //チャット検索
        public static Stack<chat> SearchChat(string c)
        {
            if (_sqliteConnection == null)
            {
                return new Stack<chat>();
            }

            var cmd = new SQLiteCommand("SELECT no, lid, uid, cid, message, mail, vpos, date, premium,anonymity, thread, locale "
                                + "FROM chat "
                                + "WHERE chat.message like ? "
                                + "ORDER BY chat.no desc", _sqliteConnection);
            cmd.Parameters.Add("message", System.Data.DbType.String);
            // The text is wrapped in % on both sides for a substring match, so c is found anywhere
            // in a message; any % or _ inside c still act as LIKE wildcards.
            cmd.Parameters[0].Value = string.Format("%{0}%", c);
            SQLiteDataReader r = cmd.ExecuteReader();
            Stack<chat> chats = new Stack<chat>();
            while (r.Read())
            {
                var chat = new chat(r);
                chats.Push(chat);
            }
            r.Close();
            return chats;
        }

        //コメント管理画面用コミュニティリストを取得
        public static ManagingData[] GetCommunityManageDataForLive()
        {
            if (_sqliteConnection == null)
            {
                return new ManagingData[0];
            }

            // GROUP BY cid yields one row per community with the number of its live rows.
            var cmd = new SQLiteCommand("SELECT DISTINCT cid, COUNT(live.thread) "
                                + "FROM live GROUP BY(cid)", _sqliteConnection);
            SQLiteDataReader r = cmd.ExecuteReader();
            Stack<ManagingData> managingDatas = new Stack<ManagingData>();
            while (r.Read())
            {
                // Rows whose community id is empty are skipped.
                if (!string.IsNullOrEmpty(r[0].ToString()))
                {
                    ManagingData m = new ManagingData();
                    m.Id = r[0].ToString();
                    // A community with 5 stored broadcasts gets Value2 "5番組".
                    m.Value2 = r[1].ToString() + "番組";
                    managingDatas.Push(m);
                }
            }
            r.Close();
            // ToArray on a stack returns the last pushed item first, so the array is in reverse
            // reading order.
            return managingDatas.ToArray();
        }

        // 行数カウント統計取る用（初期化時
        public static void CountTableRows(out long live, out long chat)
        {
            // Both outputs start at 0 and stay 0 when there is no connection.
            live = 0;
            chat = 0;
            if (_sqliteConnection != null)
            {
                var communityCountCmd = "SELECT COUNT(id) FROM community";
                var liveCountCmd = "SELECT COUNT(id) FROM live";
                var chatCountCmd = "SELECT COUNT(no) FROM chat";
                SQLiteCommand cmd = new SQLiteCommand(communityCountCmd, _sqliteConnection);
                cmd = new SQLiteCommand(liveCountCmd, _sqliteConnection);
                // COUNT comes back as a long, matching the out parameters; query errors are not
                // caught here and reach the caller.
                live = (long)cmd.ExecuteScalar();
                cmd = new SQLiteCommand(chatCountCmd, _sqliteConnection);
                chat = (long)cmd.ExecuteScalar();

            }
        }

        //コメント管理画面用放送リストを取得
        public static ManagingData[] GetLiveManageData(string coid)
        {
            if (_sqliteConnection == null)
            {
                return new ManagingData[0];
            }

            var cmd = new SQLiteCommand(
                  "SELECT DISTINCT live.thread,live.id , live.name  "
                + "FROM live "
                + "WHERE live.cid = ?", _sqliteConnection);
            cmd.Parameters.Add("id", System.Data.DbType.String, 16);
            cmd.Parameters[0].Value = coid;
            SQLiteDataReader r = cmd.ExecuteReader();
            Stack<ManagingData> managingDatas = new Stack<ManagingData>();

            while (r.Read())
            {
                ManagingData m = new ManagingData();
                // Id holds the thread number as text, and Value1 joins the live id and name as
                // id:name.
                m.Id = r[0].ToString();

                m.Value1 = r[1].ToString() + ":" + r[2].ToString();

                // Runs a second query for each row while this reader is still open; the thread
                // text is parsed back to int for GetCountByLive.
                var commentCount = GetCountByLive(r[1].ToString(), int.Parse(r[0].ToString()));

                // For 120 stored comments Value2 reads "120コメント".
                m.Value2 = commentCount.ToString() + "コメント";
                managingDatas.Push(m);
            }
            r.Close();
            return managingDatas.ToArray();

        }
        //放送催しコメント数取得
        public static long GetCountByLive(string lid, int thread)
        {
            if (_sqliteConnection == null)
            {
                return 0;
            }

            // Counts the chat rows of one broadcast, matched on both lid and thread.
            var cmd = new SQLiteCommand("SELECT COUNT(chat.no) "
                                + "FROM chat "
                                + "WHERE chat.lid = ? AND chat.thread = ?", _sqliteConnection);
            cmd.Parameters.Add("lid", System.Data.DbType.String, 16);
            cmd.Parameters[0].Value = lid;
            cmd.Parameters.Add("thread",DbType.Int32);
            cmd.Parameters[1].Value = thread;
            // COUNT without GROUP BY always returns exactly one row, so the scalar is a long even
            // when nothing matches, giving 0.
            return (long)cmd.ExecuteScalar();
        }

        //コメント管理画面用ユーザーリストを取得
        public static ManagingData[] GetUserManageData(string coid, ManagingData[] input)
        {
            if (_sqliteConnection == null)
            {
                return new ManagingData[0];
            }

            var cmd = new SQLiteCommand(
                    "SELECT COUNT(chat.date) "
                + "FROM chat "
                + "WHERE chat.uid = ? AND chat.cid = ? "
                + "GROUP BY chat.uid, chat.cid", _sqliteConnection);
            cmd.Parameters.Add("uid", System.Data.DbType.String, 16);
            cmd.Parameters.Add("cid", System.Data.DbType.String, 16);
            // Each input item's Id is taken as a user id; Value2 is overwritten in place and the
            // same array is returned, not a copy.
            foreach (var l in input)
            {
                cmd.Parameters[0].Value = l.Id;
                cmd.Parameters[1].Value = coid;
                SQLiteDataReader r = cmd.ExecuteReader();
                if (r.Read())
                {
                    l.Value2 = r[0].ToString() + "コメント";
                }
                else
                {
                    l.Value2 = "0コメント";
                }
                r.Close();
            }
            return input;

        }

        //放送コメント一覧を取得
        public static ManagingData[] GetChatLiveManageData(string lid, string thread)
        {
            if (_sqliteConnection == null)
            {
                return new ManagingData[0];
            }

            var cmd = new SQLiteCommand(
                    "SELECT chat.no, chat.message, chat.uid "
                + "FROM chat "
                + "WHERE chat.thread = ? and chat.lid = ? "
                + "ORDER BY chat.no DESC "
                + "LIMIT 50", _sqliteConnection);
            cmd.Parameters.Add("thread", System.Data.DbType.Int32, 4);
            cmd.Parameters.Add("lid", System.Data.DbType.String, 16);
            cmd.Parameters[0].Value = thread;
            cmd.Parameters[1].Value = lid;
            SQLiteDataReader r = cmd.ExecuteReader();
            Stack<ManagingData> managingDatas = new Stack<ManagingData>();
            while (r.Read())
            {
                ManagingData m = new ManagingData();
                m.Id = r[0].ToString();
                m.Value1 = r[1].ToString();
                m.Value2 = r[2].ToString();
                managingDatas.Push(m);
            }
            // Exactly 50 rows means the LIMIT may have cut results, so a pink marker item is
            // pushed last; it therefore comes first in the array, followed by the comments in
            // ascending no order.
            if (managingDatas.Count == 50)
            {
                ManagingData m = new ManagingData();
                m.Id = "♡";
                m.Value1 = "50件に制限しています";
                m.Value2 = "アンコちゃん";
                m.Attribute1 = Color.FromName("lightpink");
                managingDatas.Push(m);
            }
            r.Close();
            return managingDatas.ToArray();
        }


        //チャット一覧を取得
        public static ManagingData[] GetChatManageData(string uid, string coid)
        {
            if (_sqliteConnection == null)
            {
                return new ManagingData[0];
            }

            var cmd = new SQLiteCommand(
                  "SELECT no, message, date, thread ,lid "
                + "FROM chat "
                + "WHERE cid = ? AND uid = ? "
                + "ORDER BY lid DESC, no DESC "
                +"LIMIT 50", _sqliteConnection);
            cmd.Parameters.Add("cid", System.Data.DbType.String, 16);
            cmd.Parameters.Add("uid", System.Data.DbType.String, 16);
            cmd.Parameters[0].Value = coid;
            cmd.Parameters[1].Value = uid;
            SQLiteDataReader r = cmd.ExecuteReader();
            // A queue keeps the query's order, lid descending and then no descending, in the
            // returned array, unlike the stack-based methods.
            Queue<ManagingData> managingDatas = new Queue<ManagingData>();
            while (r.Read())
            {
                ManagingData m = new ManagingData();
                // Id combines thread and no, so thread 100 and no 7 give "100 : no7".
                m.Id = r[3].ToString() + " : no" + r[0].ToString();
                m.Value1 = r[1].ToString();
                // date holds the ticks written by SaveChats, so new DateTime rebuilds the time,
                // and ToString formats it with the current culture.
                m.Value2 = new DateTime((long)r[2]).ToString();
                managingDatas.Enqueue(m);
            }
            r.Close();
            return managingDatas.ToArray();
        }

        //放送の検索条件(日時指定)この条件でコメント検索
        public static LiveLogInfo[] GetLiveInfos2(int startdate, int enddate)
        {
            if (_sqliteConnection == null)
            {
                return new LiveLogInfo[0];
            }


            // Keyed by thread as text; thread is the primary key of live, so the keys do not
            // collide.
            Dictionary<string, LiveLogInfo> liveLogInfos = new Dictionary<string, LiveLogInfo>();
            string liveCmd = "SELECT a.id, a.thread, a.name, a.start, a.cid,a.caster,a.server,a.port "
                               + "FROM live a  where start >= ? and start <= ?";
            string chatCmd = "SELECT thread, COUNT(*), COUNT(DISTINCT uid) FROM chat where lid = ? and thread = ? "
                            + "GROUP BY(thread)";

            var liveSearchCommand = new SQLiteCommand(liveCmd, _sqliteConnection);
            liveSearchCommand.Parameters.Add("startdate", DbType.Int32);
            liveSearchCommand.Parameters.Add("enddate", DbType.Int32);
            // Both commands are prepared once; the chat command is executed again for every
            // broadcast with new values.
            liveSearchCommand.Prepare();
            liveSearchCommand.Parameters[0].Value = startdate;
            liveSearchCommand.Parameters[1].Value = enddate;
            var chatSearchCmd = new SQLiteCommand(chatCmd, _sqliteConnection);
            chatSearchCmd.Parameters.Add("lid", System.Data.DbType.String, 16);
            chatSearchCmd.Parameters.Add("thread", System.Data.DbType.Int32, 16);
            chatSearchCmd.Prepare();

            SQLiteDataReader r = liveSearchCommand.ExecuteReader();
            while (r.Read())
            {
                LiveLogInfo info = new LiveLogInfo();
                info.LiveId = r[0].ToString();
                info.thread = (int)((long)r[1]);
                info.LiveName = r[2].ToString();
                // A start value ending in seven zeros is read as DateTime ticks, since a
                // whole-second tick count is a multiple of 10,000,000; any other value is read as
                // Unix seconds, so 1600000123 goes through UnixTimeToDateTime.
                if (r[3].ToString().EndsWith("0000000"))
                {
                    info.Date = new DateTime((long)r[3]);
                }
                else
                {
                    info.Date = Utility.UnixTimeToDateTime((int)(long)r[3]);
                }
                info.CommunityId = r[4].ToString();
                info.Caster = r[5].ToString();
                if (r[6] != null)
                {
                    info.server = r[6].ToString();
                    // port comes back from SQLite as a long and is narrowed to int.
                    info.port = (int)(long)r[7];
                }
                liveLogInfos.Add(info.thread.ToString(), info);
                //これ放送単位でやると遅い　主キーなのに
                chatSearchCmd.Parameters[0].Value = info.LiveId;
                chatSearchCmd.Parameters[1].Value = (info.thread);
                SQLiteDataReader a = chatSearchCmd.ExecuteReader();
                // With no chat rows the grouped query returns no row, and Comment and User keep
                // their defaults; otherwise column 1 is the comment count and column 2 the number
                // of distinct users.
                if (a.Read())
                {
                    info.Comment = (long)a[1];
                    info.User = (long)a[2];
                }
                a.Close();
            }
            r.Close();
            var infos = new LiveLogInfo[liveLogInfos.Values.Count];
            // The values are copied out in the dictionary's enumeration order, not sorted by date.
            liveLogInfos.Values.CopyTo(infos, 0);
            return infos;
        }
        //放送の情報を取得

        public static LiveLogInfo GetLiveInfo(string lid, int thread)
        {
            if (_sqliteConnection == null)
            {
                // Returns an empty LiveLogInfo when not connected but null when no row matches, so
                // callers must handle both.
                return new LiveLogInfo();
            }

            var cmd = new SQLiteCommand(
                  "SELECT id, thread, name, start, cid, caster,server,port "
                + "FROM live "
                + "WHERE id = ? and thread = ?", _sqliteConnection);
            cmd.Parameters.Add("id", System.Data.DbType.String);
            cmd.Parameters.Add("thread", DbType.Int32, 4);//postgresではintじゃないと0で落ちる
            cmd.Parameters[0].Value = lid;
            cmd.Parameters[1].Value = thread;
            LiveLogInfo info = new LiveLogInfo();
            // The using block disposes the reader on both return paths.
            using (SQLiteDataReader r = cmd.ExecuteReader())
            {
                if (r.Read())
                {
                    info.LiveId = r[0].ToString();
                    info.thread = (int)(long)r[1];
                    info.LiveName = r[2].ToString();
                    // Uses the same ticks-or-Unix-seconds test as GetLiveInfos2.
                    if (r[3].ToString().EndsWith("0000000"))
                    {
                        info.Date = new DateTime((long)r[3]);
                    }
                    else
                    {
                        info.Date = Utility.UnixTimeToDateTime((int)(long)r[3]);
                    }
                    info.CommunityId = r[4].ToString();
                    info.Caster = r[5].ToString();
                    if (r[6] != null)
                    {
                        info.server = r[6].ToString();
                        info.port = (int)(long)r[7];
                    }
                    return info;
                }
                else
                {
                    return null;
                }
            }
        }

        public static LiveLogInfo[] GetLiveInfoList(string cid)
        {
            if (_sqliteConnection == null)
            {
                return new LiveLogInfo[0];
            }

            var infos = new List<LiveLogInfo>();
            // The cutoff is seven days before the local time now, as Unix seconds, and only
            // broadcasts of the given community with a later start are returned.
            int ago = Utility.DateTimeToUnixTime(DateTime.Now.AddDays(-7));
            var cmd = new SQLiteCommand(
                  "SELECT id, thread, name, start, cid, caster,server,port "
                + "FROM live "
                + "WHERE cid = ? and start > ? "
                + "ORDER BY start", _sqliteConnection);
            cmd.Parameters.Add("cid", System.Data.DbType.String);
            cmd.Parameters.Add("start", DbType.Int32, 4);//postgresではintじゃないと0で落ちる
            cmd.Parameters[0].Value = cid;
            cmd.Parameters[1].Value = ago;
            SQLiteDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                LiveLogInfo info = new LiveLogInfo();
                info.LiveId = dr[0].ToString();
                info.thread = (int)(long)dr[1];
                info.LiveName = dr[2].ToString();
                if (dr[3].ToString().EndsWith("0000000"))
                {
                    info.Date = new DateTime((long)dr[3]);
                }
                else
                {
                    info.Date = Utility.UnixTimeToDateTime((int)(long)dr[3]);
                }
                info.CommunityId = dr[4].ToString();
                info.Caster = dr[5].ToString();
                if (dr[6] != null)
                {
                    info.server = dr[6].ToString();
                    info.port = (int)(long)dr[7];
                }
                infos.Add(info);
            }
            dr.Close();
            return infos.ToArray();
        }

        // 終了処理
        public static void _Finalize()
        {
            if (_sqliteConnection != null)
            {
                // 破棄していないコマンド・リーダーが残っているとCloseしても閉じきらず、WALがファイルに書き戻されない
                // (エクスポートはこのあとファイルをコピーする)ので、先にそれらを片付ける
                GC.Collect();
                GC.WaitForPendingFinalizers();
                _sqliteConnection.Close();
                // Clearing the field lets a later Initialize open a fresh connection, and makes
                // the other methods see no connection in the meantime.
                _sqliteConnection = null;
            }
        }
        // VACCUUM
        public static void Vacuum()
        {
            if (_sqliteConnection != null)
            {
                // VACUUM cannot run while a transaction is open on the connection; holding the
                // type lock keeps the writers here that take the same lock from having one open at
                // that moment.
                lock (typeof(clsDatabase))
                {
                    var cmd = new SQLiteCommand("VACUUM ", _sqliteConnection);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        //コメント・コミュ放送情報をデータベースから消す
        private static void exeManagedCommand(IEnumerable<ManagingData> managingDatas, SQLiteTransaction transaction, string commandStr)
        {
            // Runs inside the caller's transaction, so a throw reaches the caller, which rolls
            // everything back.
            var idCmd = new SQLiteCommand(commandStr, _sqliteConnection, transaction);
            idCmd.Parameters.Add("id", System.Data.DbType.String, 16);
            idCmd.Parameters.Add("value", System.Data.DbType.String, 16);
            idCmd.Prepare();

            foreach (var l in managingDatas)
            {
                // Id fills the first ? and Value1 the second; for the chat-by-number delete, Id is
                // the thread and Value1 the comment no.
                idCmd.Parameters[0].Value = l.Id;
                idCmd.Parameters[1].Value = l.Value1;
                idCmd.ExecuteNonQuery();
            }

        }

        //指定したユーザー・チャット情報を削除
        public static void DeleteUsersData(IEnumerable<ManagingData> community, IEnumerable<ManagingData> user, IEnumerable<ManagingData> chat)
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(clsDatabase))
                {
                    using (var t = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            string chatByNo = "DELETE FROM chat WHERE thread = ? AND no = ?";
                            // Only the chat entries are deleted here, each matched on thread and
                            // no.
                            exeManagedCommand(chat, t, chatByNo);

                            t.Commit();
                        }
                        catch
                        {
                            t.Rollback();
                        }
                    }
                }
            }
        }
        //チャットログだけ削除

        public static void DeleteAllComment()
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(clsDatabase))
                {
                    using (var t = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            // Empties chat but leaves live rows, so broadcast lists still show
                            // their broadcasts, now with no comments.
                            new SQLiteCommand("DELETE FROM chat", _sqliteConnection, t).ExecuteNonQuery();
                            t.Commit();
                        }
                        catch
                        {
                            t.Rollback();
                        }
                    }
                }
            }
        }

        //指定したコミュ・放送・チャット情報を削除
        public static void DeleteLivesData(IEnumerable<ManagingData> community, IEnumerable<ManagingData> live, IEnumerable<ManagingData> chat)
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(clsDatabase))
                {
                    using (var t = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            string liveByCommunity = "DELETE FROM live WHERE cid = ?";
                            string chatByCommunity = "DELETE FROM chat WHERE cid = ?";
                            string liveByThread = "DELETE FROM live WHERE thread = ?";
                            string chatByThread = "DELETE FROM chat WHERE thread = ?";
                            string chatByNo = "DELETE FROM chat WHERE thread = ? AND no = ?";
                            // Within one transaction, community entries go first, removing live
                            // and chat rows by cid, then the chosen broadcasts by thread, then
                            // single comments; any exception rolls back every delete.
                            exeManagedCommand(community, t, liveByCommunity);
                            exeManagedCommand(community, t, chatByCommunity);
                            exeManagedCommand(live, t, liveByThread);
                            exeManagedCommand(live, t, chatByThread);
                            exeManagedCommand(chat, t, chatByNo);

                            t.Commit();
                        }
                        catch
                        {
                            t.Rollback();
                        }
                    }
                }
            }
        }

        //指定・チャット情報を削除
        public static void DeleteComment(string lid, int thread)
        {
            if (_sqliteConnection != null)
            {
                lock (typeof(clsDatabase))
                {
                    using (var t = _sqliteConnection.BeginTransaction())
                    {
                        try
                        {
                            // Removes every comment of one broadcast, matched on lid and thread.
                            var idCmd = new SQLiteCommand("DELETE FROM chat WHERE lid = ? and thread = ?", _sqliteConnection);
                            idCmd.Parameters.Add("lid", System.Data.DbType.String, 16);
                            idCmd.Parameters.Add("thread", System.Data.DbType.String, 16);
                            idCmd.Prepare();
                            idCmd.Parameters[0].Value = lid;
                            idCmd.Parameters[1].Value = thread;
                            idCmd.ExecuteNonQuery();

                            t.Commit();
                        }
                        catch
                        {
                            t.Rollback();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Values start at 0 with dbNotConnect and follow in declared order; convResultCode turns
        /// them into messages.
        /// </summary>
        public enum ImportResult
        {
            dbNotConnect = 0,
            CannotOpenOldDatabase,
            ImportError,
            ImportCanceled,
            Success
        }

        //インポート
        public static ImportResult Import_Valrodex(string filePath)
        {
            // Imports always go through Import_Valrodex2.
            return Import_Valrodex2(filePath);
        }

        public static string convResultCode(ImportResult res)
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
                // ImportCanceled has no case of its own and ends up here, as UnknownError.
                default:
                    return "UnknownError";
            }
        }

        public static ImportResult Import_Valrodex2(string filePath)
        {
            // Without a local connection nothing is read from the source file.
            if (_sqliteConnection == null)
            {
                return ImportResult.dbNotConnect;
            }

            // The type lock is held through the whole import, so saves and deletes from other
            // threads wait until it ends.
            lock (typeof(clsDatabase))
            {
                // データベースのオープン
                SQLiteConnection add_db = new SQLiteConnection("Data Source=" + filePath);
                try
                {
                    // The source file gets a plain connection with default options.
                    add_db.Open();
                    // The version of the source file is read but does not change how the import runs.
                    // It is the first read, so a file that is no database fails here.
                    getVersion(add_db);
                }
                catch
                {
                    add_db.Close();
                    // The source connection is closed before returning, since the finally block
                    // below is not reached from here.
                    return ImportResult.CannotOpenOldDatabase;
                }

                string selectLive = "SELECT id, thread, name , start, cid , caster ,server ,port  FROM live";
                string selectChat = "SELECT no , lid , uid , cid , message , mail , vpos , date , premium , anonymity , thread , locale" +
                              " FROM chat" +
                              " ORDER BY lid,thread";

                // INSERT OR REPLACE means imported rows overwrite local rows with the same key:
                // thread for live, and (lid, thread, no) for chat.
                string insertLive = "INSERT OR REPLACE INTO " +
                               "live(id, thread, name , start, cid , caster ,server ,port) "
                                 + "VALUES(?,?,?,?,?,?,?,?) ";
                string insertChat = "INSERT OR REPLACE INTO chat(no , lid , uid , cid , message , mail , vpos , date , premium , anonymity , thread , locale) "
                                  + "VALUES(?,?,?,?,?,?,?,?,?,?,?,?) ";
                // One transaction on the local connection covers the whole import, so a failure
                // while copying broadcasts leaves nothing imported.
                SQLiteTransaction t = _sqliteConnection.BeginTransaction();
                SQLiteCommand insertLiveCmd = new SQLiteCommand(insertLive, _sqliteConnection, t);

                insertLiveCmd.Parameters.Add("id", System.Data.DbType.String);
                insertLiveCmd.Parameters.Add("thread", System.Data.DbType.Int32);
                insertLiveCmd.Parameters.Add("name", System.Data.DbType.String);
                insertLiveCmd.Parameters.Add("start", System.Data.DbType.String);
                insertLiveCmd.Parameters.Add("cid", System.Data.DbType.String);
                insertLiveCmd.Parameters.Add("caster", System.Data.DbType.String);
                insertLiveCmd.Parameters.Add("server", System.Data.DbType.String);
                insertLiveCmd.Parameters.Add("port", System.Data.DbType.String);
                insertLiveCmd.Prepare();
                SQLiteCommand insertChatCmd = new SQLiteCommand(insertChat, _sqliteConnection, t);
                insertChatCmd.Parameters.Add("no", System.Data.DbType.Int64);
                insertChatCmd.Parameters.Add("lid", System.Data.DbType.String);
                insertChatCmd.Parameters.Add("uid", System.Data.DbType.String);
                insertChatCmd.Parameters.Add("cid", System.Data.DbType.String);
                insertChatCmd.Parameters.Add("message", System.Data.DbType.String);
                insertChatCmd.Parameters.Add("mail", System.Data.DbType.String);
                insertChatCmd.Parameters.Add("vpos", System.Data.DbType.Int32);
                insertChatCmd.Parameters.Add("date", System.Data.DbType.Int64);
                insertChatCmd.Parameters.Add("premium", System.Data.DbType.Int32, 2); //smallintになんで32入れてんの?
                insertChatCmd.Parameters.Add("anonymity", System.Data.DbType.Int32, 2);
                insertChatCmd.Parameters.Add("thread", System.Data.DbType.String);
                insertChatCmd.Parameters.Add("locale", System.Data.DbType.String);
                insertChatCmd.Prepare();


                try
                {
                    var selectLiveCmd = new SQLiteCommand(selectLive, add_db);
                    SQLiteDataReader liveReader = selectLiveCmd.ExecuteReader();
                    while (liveReader.Read())
                    {
                        // Values are passed through as the reader returns them, relying on the
                        // SELECT and INSERT listing columns in the same order.
                        insertLiveCmd.Parameters[0].Value = liveReader[0];
                        insertLiveCmd.Parameters[1].Value = liveReader[1];
                        insertLiveCmd.Parameters[2].Value = liveReader[2];
                        insertLiveCmd.Parameters[3].Value = liveReader[3];
                        insertLiveCmd.Parameters[4].Value = liveReader[4];
                        insertLiveCmd.Parameters[5].Value = liveReader[5];
                        insertLiveCmd.Parameters[6].Value = liveReader[6];
                        insertLiveCmd.Parameters[7].Value = liveReader[7];
                        insertLiveCmd.ExecuteNonQuery();
                    }

                    var selectChatCmd = new SQLiteCommand(selectChat, add_db);
                    SQLiteDataReader chatReader = selectChatCmd.ExecuteReader();
                    while (chatReader.Read())
                    {
                        // A failing comment is skipped silently, so the import can report Success
                        // with some comments missing.
                        try
                        {
                            insertChatCmd.Parameters[0].Value = chatReader[0];
                            insertChatCmd.Parameters[1].Value = chatReader[1];
                            insertChatCmd.Parameters[2].Value = chatReader[2];
                            insertChatCmd.Parameters[3].Value = chatReader[3];
                            insertChatCmd.Parameters[4].Value = chatReader[4];
                            insertChatCmd.Parameters[5].Value = chatReader[5];
                            insertChatCmd.Parameters[6].Value = chatReader[6];
                            insertChatCmd.Parameters[7].Value = chatReader[7];
                            insertChatCmd.Parameters[8].Value = chatReader[8];
                            insertChatCmd.Parameters[9].Value = chatReader[9];
                            insertChatCmd.Parameters[10].Value = chatReader[10];
                            insertChatCmd.Parameters[11].Value = chatReader[11];
                            insertChatCmd.ExecuteNonQuery();
                        }
                        catch
                        {

                        }

                    }

                    t.Commit();
                    // Returning from inside try still runs finally, which disposes the transaction
                    // and closes and disposes the source connection.
                    return ImportResult.Success;
                }
                catch
                {
                    // Any error while reading the broadcasts or setting up the comment reader
                    // undoes the whole import.
                    t.Rollback();
                    return ImportResult.ImportError;
                }
                finally
                {
                    t.Dispose();
                    add_db.Close();
                    add_db.Dispose();
                }
            }
        }

        /// <summary>
        /// テーブルにフィールドを追加する処理
        /// </summary>
        public static void FieldAdd(string table, string fieldName, string typestr)
        {
            if (_sqliteConnection == null)
            {
                return;
            }

            lock (typeof(clsDatabase))
            {
                // Checking first makes repeated calls harmless: an existing column returns without
                // change.
                if (HasField(_sqliteConnection, table, fieldName))
                {
                    return;
                }
                // Table and field names are quoted, but typestr is appended as given, such as
                // "INTEGER DEFAULT 0".
                var sql = "ALTER TABLE " + quoteIdentifier(table) + " ADD COLUMN " + quoteIdentifier(fieldName) + " " + typestr;
                var cmd = new SQLiteCommand(sql, _sqliteConnection);
                cmd.ExecuteNonQuery();
            }
        }

        private static string quoteIdentifier(string name)
        {
            // Wraps the name in double quotes and doubles any quote inside, so my"col becomes
            // "my""col"; null gives an empty quoted name.
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }

        private static string quoteLiteral(string value)
        {
            // Only doubles single quotes and adds no surrounding quotes, so callers place the
            // result inside '...' themselves; O'Brien becomes O''Brien.
            return (value ?? "").Replace("'", "''");
        }

        public static string[] getColumns(SQLiteConnection conn, string table)
        {
            var sql = "PRAGMA table_info('" + quoteLiteral(table) + "')";
            var cmd = new SQLiteCommand(sql, conn);
            SQLiteDataReader r = cmd.ExecuteReader();
            var columns = new List<string>();
            while (r.Read())
            {
                columns.Add(r[1].ToString());
            }
            r.Close();
            return columns.ToArray();
        }

        /// <summary>
        /// テーブルに指定したフィールドがあるかどうかを調べるメソッド
        /// </summary>
        public static bool HasField(SQLiteConnection conn, string table, string fieldName)
        {
            var sql = "PRAGMA table_info('" + quoteLiteral(table) + "')";
            var cmd = new SQLiteCommand(sql, conn);
            SQLiteDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                // The comparison is exact and case-sensitive.
                if (r[1].ToString() == fieldName)
                {
                    // The reader is closed before the early return as well as after the loop.
                    r.Close();
                    return true;
                }
            }
            r.Close();
            return false;
        }
        public static int getVersion()
        {
            // Uses the shared connection, so it needs Initialize to have opened it first.
            return getVersion(_sqliteConnection);
        }
        public static int getVersion(string fname)
        {
            var tmp = new SQLiteConnection("Data Source=" + fname);
            try
            {
                tmp.Open();
                return getVersion(tmp);
            }
            catch
            {
                // Returns -1 when the file cannot be opened or read as a database; finally closes
                // the temporary connection after the value has been computed.
                return -1;
            }
            finally
            {
                tmp.Close();
            }
        }
        public static int getVersion(SQLiteConnection conn)
        {
            lock (typeof(clsDatabase))
            {
                var cmd = new SQLiteCommand("PRAGMA user_version;", conn);
                return (int)(long)cmd.ExecuteScalar();

            }

        }
        public static void setVersion(int version)
        {
            var cmd = new SQLiteCommand(string.Format("PRAGMA user_version={0}", version), _sqliteConnection);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Tracks the chosen column and direction for ManagingData lists and hands back the
        /// matching Comparison, which can be passed to a sort.
        /// </summary>
        internal class ManagingDataSorter
        {
            Comparison<ManagingData>[] _sortComparisons;
            int _sortMethod = 0;
            int _sortOrder = 0;
            public ManagingDataSorter()
            {
                // The order is fixed: the index is column * 2 + order, with 0 ascending and 1
                // descending, and columns 0, 1 and 2 meaning Id, Value1 and Value2.
                _sortComparisons = new Comparison<ManagingData>[]
                {
                    this.sortIdAsc,
                    this.sortIdDes,
                    this.sortValueAsc,
                    this.sortValueDes,
                    this.sortAttributeAsc,
                    this.sortAttributeDes
                };
            }
            /// <summary>
            /// Selecting the current column while ascending switches it to descending; any other
            /// call, including the same column again while descending, selects that column
            /// ascending, so repeated picks of one column alternate.
            /// </summary>
            public void SetSortColumn(int columnIndex)
            {
                //通常の並び順
                if (columnIndex == _sortMethod &&_sortOrder ==0)
                {
                    _sortOrder = 1;
                }
                else
                {
                    _sortMethod = columnIndex;
                    _sortOrder = 0;
                }
            }
            public Comparison<ManagingData> Comparison
            {
                get
                {
                    // Column 2 descending gives index 5, sortAttributeDes; a SortMethod outside 0
                    // to 2 or a SortOrder outside 0 to 1 makes this index out of range.
                    return _sortComparisons[_sortMethod * 2 + _sortOrder];
                }
            }
            public int sortAttributeAsc(ManagingData a, ManagingData b)
            {
                try
                {
                    // Compares the leading digits of Value2 as numbers, so "12コメント" sorts after
                    // "3コメント" (12 - 3 = 9).
                    Regex r = new Regex(@"^\d+", RegexOptions.Compiled);
                    Match m = r.Match(a.Value2);
                    if (m.Success)
                    {
                        int va = int.Parse(m.Value);
                        // If b has no leading digits, int.Parse gets an empty string and throws,
                        // and so does a digit run too large for int; the catch then falls back to
                        // plain string comparison.
                        int vb = int.Parse(r.Match(b.Value2).Value);
                        return va - vb;
                    }
                }
                catch
                {

                }
                return a.Value2.CompareTo(b.Value2);
            }
            public int sortAttributeDes(ManagingData a, ManagingData b)
            {
                // Swapping the arguments reverses the order; sortIdDes and sortValueDes do the
                // same.
                return sortAttributeAsc(b, a);
            }
            public int sortIdAsc(ManagingData a, ManagingData b)
            {
                try
                {
                    int va = 0;
                    int vb = 0;
                    // Only a's prefix is checked, and b's Id is parsed from its third character,
                    // so co45 against co123 gives 45 - 123, a negative result.
                    if (a.Id.StartsWith("co") || a.Id.StartsWith("lv") || a.Id.StartsWith("ch"))
                    {
                        if (int.TryParse(a.Id.Substring(2), out va) && int.TryParse(b.Id.Substring(2), out vb))
                        {
                            return va - vb;
                        }
                    }
                    else
                    {
                        // Ids without one of those prefixes are compared as whole numbers when
                        // both parse.
                        if (int.TryParse(a.Id, out va) && int.TryParse(b.Id, out vb))
                        {
                            return va - vb;
                        }

                    }
                }
                catch
                {
                }
                // Reached when either Id does not parse, or when a Substring call throws on an Id
                // shorter than two characters.
                return a.Id.CompareTo(b.Id);
            }
            public int sortIdDes(ManagingData a, ManagingData b)
            {
                return sortIdAsc(b, a);
            }
            public int sortValueAsc(ManagingData a, ManagingData b)
            {
                // Value1 is compared only as text, so "10" sorts before "9".
                return a.Value1.CompareTo(b.Value1);
            }
            public int sortValueDes(ManagingData a, ManagingData b)
            {
                return sortValueAsc(b, a);
            }
            public int SortMethod
            {
                get
                {
                    return this._sortMethod;
                }
                set
                {
                    // Setting SortMethod or SortOrder directly bypasses SetSortColumn's toggling,
                    // so the values must stay within the comparison table's index range.
                    this._sortMethod = value;
                }
            }
            public int SortOrder
            {
                get
                {
                    return this._sortOrder;
                }
                set
                {
                    this._sortOrder = value;
                }
            }

        }
    }
}
