/*
 * Loads fixed text strings from a bundled SQLite database, one category at a time, and returns
 * them decoded. On Awake the component becomes the singleton, copies the database out of
 * StreamingAssets when the file is missing or the saved version key is absent, and then opens it.
 * LoadCategoryAsync starts a worker thread that reads one category's rows into a StringTable.
 * IsLoaded stays false until that worker has stored the table, and GetString returns text only
 * after that. One lock guards the database handle; a second guards both the loaded-table
 * dictionary and the in-progress thread dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Threading;
using System.Text;
using System.IO;
using PrideRia;

namespace PrideRia
{
    public class FixedStringManager : MonoBehaviour
    {
        public enum IsStringVersionState
        {
            Success = 0,        // 成功
            StorageError = 1,   // 空き容量がありません
            StringCopyError = 2,// ファイルがないよエラー
            AccessError = 3,    // アクセスエラーと思しきもの
        }

        /// <summary>
        /// Holds one category's rows as id to stored text. The text is decoded on every GetString
        /// call, not when it is loaded.
        /// </summary>
        public class StringTable
        {
            // メンバメソッド
            public StringTable(int count)
            {
                // The capacity passed in is the query's record count, so the dictionary is sized
                // once for the whole category.
                m_dict = new Dictionary<int, string>(count);
            }

            public void Mapping(int enumString, string content)
            {
                // Dictionary.Add throws on a duplicate id. Inside LoadCategory that exception is
                // caught, and the whole category is left unloaded.
                m_dict.Add(enumString, content);
            }

            public void Clear()
            {
                m_dict.Clear();
            }

            /// <summary>
            /// Decodes by shifting every character up by (length % 8) + 1, reading the result as
            /// Base64 and then as UTF-8. An id that is not present throws KeyNotFoundException,
            /// which is why the outer GetString checks IsGetString first.
            /// </summary>
            public string GetString(int enumString)
            {
                string encodeStr = m_dict[enumString];    // エンコードされているので、復号する。
                string result = string.Empty;

                int encodeStrLength = encodeStr.Length;
                // The shift is always between 1 and 8. For example, a 12-character value gives 12
                // % 8 = 4, so each character is raised by 5; a 16-character value gives 0, so each
                // is raised by 1.
                int i = ((encodeStrLength % 8) + 1);

                char[] encodeStrAry = new char[encodeStrLength];

                for (int index = 0; index < encodeStrLength; ++index)
                {
                    encodeStrAry[index] = (char)(encodeStr[index] + i);
                }

                // An empty stored value skips decoding and returns string.Empty.
                if (encodeStrLength > 0)
                {
                    try
                    {
                        // Invalid Base64 characters or length make this throw. The catch below
                        // swallows it, so the caller receives string.Empty rather than an
                        // exception.
                        byte[] bytes = Convert.FromBase64CharArray(encodeStrAry, 0, encodeStrLength);
                        result = Encoding.UTF8.GetString(bytes);
                    }
                    catch (Exception)
                    {
                    }
                }

                return result;
            }

            public bool IsGetString(int enumString)
            {
                return m_dict.ContainsKey(enumString);
            }

            // メンバ変数
            private Dictionary<int, string> m_dict;
        }

        // 定数
        public const string DatabaseFileName = "strings.sqlite3";
        const string LANGUAGE = "jpn";

        /// <summary>
        /// LoadCategory appends a quoted category literal after this and then the ORDER BY clause.
        /// Only the id and jpn columns are read.
        /// </summary>
        private const string SQL_GET_CATEGORY = "SELECT id, jpn FROM strings WHERE category = ";
        private const string SQL_ORDER_BY_ID = " ORDER BY id";

        /// <summary>
        /// getAssetPath appends this, or OriginalStoragePath, to AppPath.Private to find the folder
        /// the database is opened from.
        /// </summary>
        public static readonly string  StoragePath = "Asset/resource/string";
        public static readonly string  OriginalStoragePath = "Asset/resource/stringoriginal";

        /// <summary>
        /// Save-data key that holds App.Version from the last successful copy of the database.
        /// </summary>
        public const string SaveKeyStringVersion = "SaveKeyStringVersion";
        /// <summary>
        /// Starts as Success and is changed only by copyStorageOriginal, which records which kind
        /// of copy failure happened.
        /// </summary>
        public static IsStringVersionState StringVersionState = IsStringVersionState.Success;
        /// <summary>
        /// True when the version key exists. copyStorageOriginal sets the key after a successful
        /// copy and deletes it when it differs from App.Version.
        /// </summary>
        public static bool IsStringVersion
        {
            get { return AppSaveDataManager.IsString(SaveKeyStringVersion); }
        }

        // シングルトン化
        private static FixedStringManager s_instance = null;
        // シングルトン化　ゲッター
        public static FixedStringManager Instance
        {
            get
            {
                return s_instance;
            }
        }


        private bool m_startLoading = false;

        /// <summary>
        /// Extra bytes added to the downloaded file size when deciding whether a failed write means
        /// the storage is full.
        /// </summary>
        private const long SecureSqliteStorage = 2097152;

        private object m_lockerDatabase = new object();
        private volatile SqliteAccessor m_database;

        private object m_lockerMappedStringTable = new object();
        /// <summary>
        /// Each accessor locks on its own, but it returns the shared dictionary itself. Compound
        /// operations are protected only where the caller already holds m_lockerMappedStringTable,
        /// as the loading methods do. Monitor locks are reentrant, so nesting them is allowed.
        /// </summary>
        private Dictionary<FixedStringAppCategory.ID, StringTable> mappedStringTable
        {
            get { lock (m_lockerMappedStringTable) { return m_mappedStringTable; } }
            set { lock (m_lockerMappedStringTable) { m_mappedStringTable = value; } }
        }
        private volatile Dictionary<FixedStringAppCategory.ID, StringTable> m_mappedStringTable = null;

        private object m_lockerCategoryLoadingThreadDict = new object();
        private Dictionary<FixedStringAppCategory.ID, Thread> categoryLoadingThreadDict
        {
            get { lock (m_lockerCategoryLoadingThreadDict) { return m_categoryLoadingThreadDict; } }
            set { lock (m_lockerCategoryLoadingThreadDict) { m_categoryLoadingThreadDict = value; } }
        }
        /// <summary>
        /// An entry means that category's load is in progress. The worker removes the entry itself
        /// when it finishes or fails.
        /// </summary>
        private volatile Dictionary<FixedStringAppCategory.ID, Thread> m_categoryLoadingThreadDict = null;


        /// <summary>
        /// False until LoadDB has created the accessor, and afterwards whatever the accessor's
        /// Executable reports.
        /// </summary>
        public bool Prepared
        {
            get
            {
                lock (m_lockerDatabase)
                {
                    if (m_database != null) { return m_database.Executable; }
                }
                return false;
            }
        }

        /// <summary>
        /// The copy runs before LoadDB, so the database is opened only after the file has been put
        /// in place. A second instance returns early and leaves the existing singleton untouched.
        /// </summary>
        void Awake()
        {
            if (s_instance != null)
            {
                App.Assert(true, "FixedStringManager's Instance overlapped!");
                return;
            }

            s_instance = this;
            
            mappedStringTable = new Dictionary<FixedStringAppCategory.ID, StringTable>(97);
            categoryLoadingThreadDict = new Dictionary<FixedStringAppCategory.ID, Thread>();

            // StreamingAssetsにあるファイルを読み出し可能な場所onにコピーする
            copyStorageOriginal();

            // データベース読み出し
            LoadDB();
        }
        
        /// <summary>
        /// Workers are aborted before the tables are cleared, so none can add a table afterwards.
        /// The database is closed last.
        /// </summary>
        void OnDestroy()
        {
            if (s_instance != null)
            {
                /// Threadを一個ずつ処理すると、止めている間に処理が進んでしまうので一括で処理する
                foreach (var thread in m_categoryLoadingThreadDict)
                {
                    var th = thread.Value;
                    if (th != null) { th.Abort(); }
                }
                m_categoryLoadingThreadDict.Clear();
                m_categoryLoadingThreadDict = null;

                foreach (var st in m_mappedStringTable)
                {
                    var s = st.Value;
                    if (s != null)
                    {
                        s.Clear();
                    }
                }
                m_mappedStringTable.Clear();
                m_mappedStringTable = null;

                m_database.ForceClose();

                s_instance = null;
            }
        }

        /// <summary>
        /// Chooses the copied-original folder when resources are local only, and otherwise the
        /// regular string folder.
        /// </summary>
        private string getAssetPath()
        {
            if (AppResourceManager.IsLocalOnly)
            {
                return AppPath.Private + OriginalStoragePath;
            }
            return AppPath.Private + StoragePath;
        }

        // 文字列DBを読み出し可能な場所へコピー
        private bool copyStorageOriginal()
        {
            // Ensures the destination folder exists before the file is checked or written.
            AppFileInfo dbFileInfo = new AppFileInfo(Path.Combine(OriginalStoragePath, DatabaseFileName));
            AppDirectoryInfo dbDirInfo = dbFileInfo.Directory;
            if (!dbDirInfo.Exists)
            {
                dbDirInfo.Create();
            }

            // 文字列のバージョンが違う場合
            if (AppSaveDataManager.IsString(SaveKeyStringVersion) &&
                AppSaveDataManager.GetString(SaveKeyStringVersion, string.Empty) != App.Version)
            {
                // A version mismatch deletes the key, so the condition below forces a fresh copy
                // for the new app version.
                AppSaveDataManager.DeleteString(SaveKeyStringVersion);
                AppSaveDataManager.Save();
            }

            // Copies only when the file is missing or no version is recorded. Otherwise the
            // existing copy is reused.
            if (!dbFileInfo.Exists || !AppSaveDataManager.IsString(SaveKeyStringVersion))
            {
                // 直接ファイルreadすると[The process cannot access the file]エラーがでる
                WWW www = new WWW(Application.streamingAssetsPath + @"/" + DatabaseFileName);
                // Blocks the calling thread, here Awake on the main thread, until the request
                // completes.
                while (!www.isDone)
                {
                }
                if (string.IsNullOrEmpty(www.error))
                {
                    try
                    {
                        File.WriteAllBytes(dbFileInfo.FullName, www.bytes);
                    }
                    catch
                    {
                        // Sorts the write failure into a storage error or an access error by
                        // comparing free space with the file size plus the reserve.
                        if (PluginManager.GetStorageEmpty() < (www.bytes.Length + SecureSqliteStorage))
                        {
                            StringVersionState = IsStringVersionState.StorageError;
                            App.Assert(false, "storage full" + Application.streamingAssetsPath + @"/" + DatabaseFileName);
                            return false;
                        }
                        else
                        {
                            StringVersionState = IsStringVersionState.AccessError;
                            App.Assert(false, "file copy error:" + Application.streamingAssetsPath + @"/" + DatabaseFileName);
                            return false;
                        }
                    }
                }
                else
                {
                    StringVersionState = IsStringVersionState.StringCopyError;
                    App.Assert(false, "file not found:" + Application.streamingAssetsPath + @"/" + DatabaseFileName);
                    return false;
                }

                // The version is saved only after the write succeeded. Any failure returns above,
                // so the copy is retried on the next launch.
                AppSaveDataManager.SetString(SaveKeyStringVersion, App.Version);
                AppSaveDataManager.Save();
            }

            return true;
        }

        // カテゴリ(大分類)ごとにDB読み込み
        private void LoadCategory(object categoryIdAsObject)
        {
            // Runs on the worker thread. The argument is the boxed ID passed to Thread.Start.
            var categoryId = (FixedStringAppCategory.ID)categoryIdAsObject;

            // This worker's own entry is still registered, so IsLoaded is false here and a normal
            // load goes ahead.
            if (IsLoaded(categoryId))
            {
                return;
            }

            // カテゴリ取得SQL文組み立て
            string categoryString = FixedStringAppCategory.GetCategoryAsString(categoryId);
            // Single quotes are doubled for the SQL literal, and a null category becomes an empty
            // literal. For example, a category of menu yields: WHERE category = 'menu' ORDER BY
            // id.
            string escapedCategory = (categoryString ?? string.Empty).Replace("'", "''");
            string sql = SQL_GET_CATEGORY + "'" + escapedCategory + "'" + SQL_ORDER_BY_ID;

            //------------------------------------------------
            //   DB読み出し
            //------------------------------------------------
            SqliteAccessor.SQLiteTable table = null;
            try
            {
                lock(m_lockerDatabase)
                {
                    // The database lock is held only for the query, so other categories can build
                    // their tables at the same time.
                    table = m_database.ExecuteQuery(sql);
                }
                int count = table.RecordCount;

                var tableForCategory = new StringTable(count);

                for (int index = 0; index < count; ++index)
                {
                    Dictionary<string, object> param = table.GetRecord(index);
                    // The casts assume an integer id and a string jpn column. A mismatch throws
                    // and is handled by the general catch below.
                    tableForCategory.Mapping((int)param["id"], (string)param["jpn"]);       // 日本語で引っ張る
                }

                // The table is stored and the in-progress entry removed under one lock. Observers
                // never see the category as both loading and loaded.
                lock (m_lockerMappedStringTable)
                {
                    mappedStringTable.Add(categoryId, tableForCategory);
                    categoryLoadingThreadDict.Remove(categoryId);
                }
            }
            catch (ThreadAbortException)
            {
                // Rethrown before the general handler, so an abort from OnDestroy is not logged as
                // a load error.
                throw;
            }
            catch (Exception e)
            {
                App.LogError("FixedStringManager.LoadCategory Error, Category ID:" + categoryId + " " + e);
                lock (m_lockerMappedStringTable)
                {
                    // Removing the entry lets a later LoadCategoryAsync call retry this category.
                    categoryLoadingThreadDict.Remove(categoryId);
                }
            }
        }

        // メインロード
        private void loadCategoryAsyncMain(FixedStringAppCategory.ID categoryId)
        {
            // Checking and registering happen under one lock, so concurrent calls start at most
            // one thread per category.
            lock (m_lockerMappedStringTable)
            {
                // ロード中なら何もしない
                if (categoryLoadingThreadDict.ContainsKey(categoryId))
                {
                    return;
                }

                // ロード完了していたら何もしない
                if (mappedStringTable.ContainsKey(categoryId))
                {
                    return;
                }

                // ロードスレッド起動
                var th = new Thread(new ParameterizedThreadStart(LoadCategory));
                // The thread is registered before Start. From the moment this method returns,
                // IsLoaded reports false until the worker completes.
                categoryLoadingThreadDict.Add(categoryId, th);
                th.Start(categoryId);
            }
        }

        // 起動時のDBオープン
        public void LoadDB()
        {
            // Creates the accessor under the database lock. Prepared then reflects this new
            // accessor.
            string assetPath = getAssetPath();

            if (!string.IsNullOrEmpty(assetPath))
            {
                lock(m_lockerDatabase)
                {
                    m_database = new SqliteAccessor(DatabaseFileName, assetPath);
                }
            }
        }

        // 文字列取得
        public string GetString(FixedStringAppCategory.ID categoryId, int enumString)
        {
            // Returns null while the category is still loading, when it was never requested, and
            // when the id is missing. It logs or asserts in each case.
            if (!IsLoaded(categoryId))
            {
                App.LogError("FixedStringManager.GetString Error, Not Loaded Category ID:" + categoryId);
                return null;
            }

            StringTable table;
            lock (m_lockerMappedStringTable)
            {
                table = mappedStringTable[categoryId];
            }
            if (!table.IsGetString(enumString))
            {
                string category = System.Enum.GetName(typeof(FixedStringAppCategory.ID), categoryId);

                App.Assert("[category]" + category + "/ 次のidが存在しません:" + enumString);
                return null;
            }

            return table.GetString(enumString);
        }

        // カテゴリ単位でのロード
        public void LoadCategoryAsync(FixedStringAppCategory.ID categoryId)
        {
            // Before the database is executable, the request is only logged and nothing is queued.
            // The caller must request the category again later.
            if (Prepared)
            {
                loadCategoryAsyncMain(categoryId);
            }
            else
            {
                App.LogError("文字列DBがロードされていないのにカテゴリをロードしようとしました。");
            }
        }

        // カテゴリ単位でのアンロード
        public void UnloadCategory(FixedStringAppCategory.ID categoryId)
        {
            // Does nothing while the category is still loading, because IsLoaded is false then. An
            // in-progress load is not cancelled.
            if (!IsLoaded(categoryId))
            {
                return;
            }

            lock (m_lockerMappedStringTable)
            {
                mappedStringTable[categoryId].Clear();
                mappedStringTable.Remove(categoryId);
            }
        }

        // 中身のクリア
        public void Unload()
        {
            // Clears every loaded table but leaves the in-progress entries alone. A worker still
            // running later adds its table back.
            lock (m_lockerMappedStringTable)
            {
                foreach (var st in mappedStringTable)
                {
                    var s = st.Value;
                    s.Clear();
                }
                mappedStringTable.Clear();
            }
        }

        // カテゴリ単位でロード済みかどうか
        public bool IsLoaded(FixedStringAppCategory.ID categoryId)
        {
            // A category counts as loaded only when it has a stored table and no worker registered
            // for it.
            bool isLoading = false;

            lock (m_lockerMappedStringTable)
            {
                // ロード中ならロードされていない
                isLoading = categoryLoadingThreadDict.ContainsKey(categoryId);
                if (isLoading)
                {
                    return false;
                }

                return mappedStringTable.ContainsKey(categoryId);
            }
        }
    }
}
