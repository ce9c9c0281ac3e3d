/*
 * Reads an SQLite database file through the native sqlite3 library. The constructor only records
 * the path and whether the file exists. ExecuteQuery then opens a connection, prepares the
 * statement, and steps through each result row, copying its columns into a SQLiteTable keyed by
 * column name. It then finalizes the statement and closes the connection, so every call works on
 * its own connection. The m_isConnecting flag is the only record of whether m_databaseHandle is
 * open, and it gates both open and close.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// SQLite
/// </summary>
public class SqliteAccessor {
	public SqliteAccessor( string dbName, string filepath  )
	{
        pathDB = Path.Combine( filepath,  dbName );
		// Executable is fixed here, so a file created later is not picked up; both query methods
		// return early while it is false.
		this.Executable = File.Exists( pathDB ) ;
    }

    //==============================================================
    //  Declaration
    //==============================================================
    public enum enResultCode {
		/// <summary>
		/// These values match the native SQLite result codes; sqlite3_step returns 100 when a row
		/// is ready and 101 when the statement has finished.
		/// </summary>
		OK          =  0,
		Error       =  1,
		Internal    =  2,
		Perm        =  3,
		Abort       =  4,
		Busy        =  5,
		Locked      =  6,
		Nomem       =  7,
		ReadOnly    =  8,
		Interrupt   =  9,
		IOErr       = 10,
		Corrupt     = 11,
		NotFound    = 12,
		Full        = 13,
		CantOpen    = 14,
		Protocol    = 15,
		Empty       = 16,
		Schema      = 17,
		TooBig      = 18,
		Constraint  = 19,
		Mismatch    = 20,
		Misuse      = 21,
		NoLfs       = 22,
		Auth        = 23,
		Format      = 24,
		Range       = 25,
		NotADB      = 26,
		Notice      = 27,
		Warning     = 28,
		Row         = 100,
		Done        = 101,
		/// <summary>
		/// Extended codes keep the primary code in the low byte and a variant number above it. For
		/// example, IOErrRead is 10 | (1&lt;&lt;8) = 266, and masking with 0xFF gives back 10,
		/// IOErr.
		/// </summary>
		OkLoadPermanently        = (OK          | (1<<8)),
		BusyRecovery             = (Busy        | (1<<8)),
		LockedSharedCache        = (Locked      | (1<<8)),
		ReadonlyRecovery         = (ReadOnly    | (1<<8)),
		IOErrRead                = (IOErr       | (1<<8)),
		CorruptVtab              = (Corrupt     | (1<<8)),
		CantOpenNotEmpDir        = (CantOpen    | (1<<8)),
		ConstraintCheck          = (Constraint  | (1<<8)),
		NoticeRecoverWal         = (Notice      | (1<<8)),
		WarningAutoIndex         = (Warning     | (1<<8)),
		AbortRollback            = (Abort       | (2<<8)),
		BusySnapshot             = (Busy        | (2<<8)),
		ReadOnlyCantLock         = (ReadOnly    | (2<<8)),
		IOErrShortRead           = (IOErr       | (2<<8)),
		CantOpenIsDir            = (CantOpen    | (2<<8)),
		ConstraintCommitHook     = (Constraint  | (2<<8)),
		NoticeRecoverRollback    = (Notice      | (2<<8)),
		ReadOnlyRollback         = (ReadOnly    | (3<<8)),
		IOErrWrite               = (IOErr       | (3<<8)),
		CantOpenFullPath         = (CantOpen    | (3<<8)),
		ConstraintForeignKey     = (Constraint  | (3<<8)),
		ReadOnlyDBMoved          = (ReadOnly    | (4<<8)),
		IOErrFsync               = (IOErr       | (4<<8)),
		CantOpenConvPath         = (CantOpen    | (4<<8)),
		ConstraintFunction       = (Constraint  | (4<<8)),
		IOErrDirFsync            = (IOErr       | (5<<8)),
		ConstraintNotNull        = (Constraint  | (5<<8)),
		IOErrTruncate            = (IOErr       | (6<<8)),
		ConstraintPrimaryKey     = (Constraint  | (6<<8)),
		IOErrFstat               = (IOErr       | (7<<8)),
		ConstraintTrigger        = (Constraint  | (7<<8)),
		IOErrUnlock              = (IOErr       | (8<<8)),
		ConstraintUnique         = (Constraint  | (8<<8)),
		IOErrRDLock              = (IOErr       | (9<<8)),
		ConstraintVTab           = (Constraint  | (9<<8)),
		IoErrDelete              = (IOErr       | (10<<8)),
		ConstraintRowId          = (Constraint  | (10<<8)),
		IOErrBlocked             = (IOErr       | (11<<8)),
		IOErrNoMem               = (IOErr       | (12<<8)),
		IOErrccess               = (IOErr       | (13<<8)),
		IOErrCheckReservedLock   = (IOErr       | (14<<8)),
		IOErrLock                = (IOErr       | (15<<8)),
		IOErrClose               = (IOErr       | (16<<8)),
		IOErrDirClose            = (IOErr       | (17<<8)),
		IOErrShmOpen             = (IOErr       | (18<<8)),
		IOErrShmSize             = (IOErr       | (19<<8)),
		IOErrShmLock             = (IOErr       | (20<<8)),
		IOErrShmMap              = (IOErr       | (21<<8)),
		IOErrSeek                = (IOErr       | (22<<8)),
		IOErrDeleteNoEnt         = (IOErr       | (23<<8)),
		IOErrMMap                = (IOErr       | (24<<8)),
		IOErrGetTempPath         = (IOErr       | (25<<8)),
		IOErrConvPath            = (IOErr       | (26<<8)),
	};
	public enum enDatatype {
		/// <summary>
		/// These match the type codes returned by sqlite3_column_type, which ExecuteQuery casts
		/// directly to this enum.
		/// </summary>
		Integer = 1,
		Float   = 2,
		Text    = 3,
		Blob    = 4,
		Null    = 5 ,
	};
    /// <summary>
    /// Native connection handle, meaningful only while m_isConnecting is true.
    /// </summary>
    private IntPtr m_databaseHandle;            // DB Handle
    private bool m_isConnecting = false;         // Connection check flag
	private string pathDB;

    //==============================================================
    //  DLLImportAttribute
    //==============================================================
    [DllImport("sqlite3")]
	private static extern int sqlite3_open(string filename, ref IntPtr databaseHandle);	//DB open

	[DllImport("sqlite3")]
	private static extern int sqlite3_close(IntPtr databaseHandle);

	[DllImport("sqlite3")]
	private static extern int sqlite3_finalize(IntPtr stmtPtr);

	[DllImport("sqlite3")]
	private static extern int sqlite3_step(IntPtr stmtPtr);

	[DllImport("sqlite3")]
	private static extern IntPtr sqlite3_errmsg(IntPtr db);

    /// <summary>
    /// The last argument would receive the unparsed tail of the SQL; passing IntPtr.Zero discards
    /// it, so only the first statement in a query string is compiled.
    /// </summary>
    [DllImport("sqlite3")]
    private static extern int sqlite3_prepare_v2(IntPtr db, string zSql, int nByte, ref IntPtr ppStmpt, IntPtr pzTail);

    [DllImport("sqlite3")]
	private static extern int sqlite3_column_count(IntPtr stmtPtr);

	[DllImport("sqlite3")]
	private static extern IntPtr sqlite3_column_name(IntPtr stmtPtr, int iCol);

	[DllImport("sqlite3")]
	private static extern int sqlite3_column_type(IntPtr stmtPtr, int iCol);	//SQLiteのバージョンによってはInt64だった(ビルトインの)

	[DllImport("sqlite3")]
	private static extern int sqlite3_column_int(IntPtr stmtPtr, int iCol);

	[DllImport("sqlite3")]
	private static extern IntPtr sqlite3_column_text(IntPtr stmtPtr, int iCol);

	[DllImport("sqlite3")]
	private static extern double sqlite3_column_double(IntPtr stmtPtr, int iCol);

	[DllImport("sqlite3")]
	private static extern IntPtr sqlite3_column_blob(IntPtr stmtPtr, int iCol);

	[DllImport("sqlite3")]
	private static extern int sqlite3_column_bytes(IntPtr stmHandle, int iCol);

	//==============================================================
	//  Public Function
	//==============================================================
    public SQLiteTable ExecuteQuery( string query )
    {
        // Stays null when the file did not exist or the connection failed to open; a query that
        // yields no rows returns an empty table instead.
        SQLiteTable _res = null;
		if( this.Executable )
        {
			this.open();

			// open() returns false when a connection already exists as well as on failure, so the
			// connection state is read from the flag instead.
			if (this.m_isConnecting)
			{
				IntPtr _stmtPtr = this.prepare(query);
				int _columnCount = sqlite3_column_count(_stmtPtr);

				_res = new SQLiteTable();
				int rowIndex = 0;
				// Each Row result leaves one row readable; the loop stops on Done or on any other
				// code, keeping the rows read so far.
				while (sqlite3_step(_stmtPtr) == (int)enResultCode.Row)
				{
					// The new record's index equals rowIndex, because records are appended only
					// here.
					_res.AddRecord();
					for (int i = 0; i < _columnCount; i++)
					{
						IntPtr _columnName = sqlite3_column_name(_stmtPtr, i);
						// Column names are strings owned by SQLite, so they are copied to managed
						// strings before the next step.
						string _columnNameStr = Marshal.PtrToStringAnsi(_columnName);

						switch ((enDatatype)sqlite3_column_type(_stmtPtr, i))
						{
							case enDatatype.Integer:
								// Integers are read through the 32-bit accessor and stored boxed
								// as int.
								_res.AddColumn(rowIndex, _columnNameStr, sqlite3_column_int(_stmtPtr, i));
								break;
							case enDatatype.Text:
								IntPtr _convPtr = sqlite3_column_text(_stmtPtr, i);
								string _text = Marshal.PtrToStringAnsi(_convPtr);
								_res.AddColumn(rowIndex, _columnNameStr, _text);
								break;
							case enDatatype.Float:
								_res.AddColumn(rowIndex, _columnNameStr, sqlite3_column_double(_stmtPtr, i));
								break;
							case enDatatype.Null:
								// A Null column still gets a key, with a null value, so callers
								// can tell the column was present.
								_res.AddColumn(rowIndex, _columnNameStr, null);
								break;
							// Blob columns match no case and get no entry in the record.
							default:
								break;
						}
					}
					rowIndex++;
				}

				// The statement is finalized before closing because sqlite3_close returns Busy
				// while a statement is unfinalized; close() would then leave m_isConnecting true.
				this.finalize(_stmtPtr);
				this.close();
			}
        }
        return _res;
    }

    public bool Executable { get; private set; } = false; // Readable/Writable

    /// <summary>
    /// クエリを準備する。
    /// </summary>
    /// <param name="query">SQLクエリ</param>
    /// <returns>IntPtr stmtPtr</returns>
    private IntPtr prepare(string query) {
        IntPtr _stmtPtr = new IntPtr();
        int res = sqlite3_prepare_v2( this.m_databaseHandle, query, query.Length, ref _stmtPtr, IntPtr.Zero );
        // On failure the error text is logged and a zero handle is returned. ExecuteQuery then
        // steps a null statement, which SQLite reports as Misuse rather than Row, so the result is
        // an empty table.
        if ( res != (int)enResultCode.OK ) {
            IntPtr _errMsg = sqlite3_errmsg(this.m_databaseHandle);
            App.LogError("SQLite prepare failed (" + res + "): " + Marshal.PtrToStringAnsi(_errMsg));
            return new IntPtr();
        }
        return _stmtPtr;
	}

	// For alert
	public void ForceClose()
	{
		// Lets outside code drop the connection; it does nothing when no connection is open.
		this.close();
	}

    //データの管理.
    private void open() {
        this.open( this.pathDB );
    }

    private bool open( string path )
    {
        bool ret = false;
        // Skipping the open while connected keeps m_databaseHandle from being overwritten, and the
        // method then returns false even though a connection exists.
        if ( !m_isConnecting )
        {
			int result = sqlite3_open(path , ref this.m_databaseHandle );
			ret = result == (int)enResultCode.OK ? true : false;
            this.m_isConnecting = ret;
        }
        return ret;
    }

    private bool close() {
        bool ret = false;
        if ( this.m_isConnecting ) {
            int result = sqlite3_close( this.m_databaseHandle );
            ret = result == (int)enResultCode.OK ? true : false;
            // The flag clears only if SQLite accepted the close, so a failed close still counts as
            // connected and a later close can try again.
            this.m_isConnecting = !ret;
        }
        return ret;
    }

    /// <summary>
    /// Runs a statement that returns no rows, and succeeds only when a single step reaches Done.
    /// Like ExecuteQuery, it opens and closes its own connection.
    /// </summary>
    private bool executeNonQuery( string query ) {
        if ( this.Executable ) {
            this.open();
            if ( this.m_isConnecting == false ) {
                return false;
            }

            IntPtr _pTmpStmpt = this.prepare( query );

            if ( sqlite3_step( _pTmpStmpt ) != (int)enResultCode.Done ) {
                return false;
            }

            this.finalize( _pTmpStmpt );
            this.close();
            return true;
        } else {
            return false;
        }
    }

    private bool finalize( IntPtr stmtPtr ) {
        return sqlite3_finalize( stmtPtr ) == (int)enResultCode.OK;
    }

    //==============================================================
    //  Class various
    //==============================================================
	public class SQLiteTable {
		public SQLiteTable()
		{
			// Each record maps column name to a boxed value (int, double, string or null), in the
			// order the rows were stepped.
			this.m_records = new List<Dictionary<string, System.Object>>();
		}
		private List<Dictionary<string, System.Object>> m_records { get; set; }
    	public int RecordCount { get { return this.m_records.Count; } }
		private Dictionary<string, System.Object> newRecord()
		{
			return new Dictionary<string, System.Object>();
		}
		public void AddRecord()
		{
			this.m_records.Add(this.newRecord());
		}
		public Dictionary<string, System.Object> GetRecord( int index )
		{
			return this.m_records[index];
		}
		public void AddColumn(int index, string name, System.Object val)
		{
			// Dictionary.Add throws on a repeated key, so a result with two columns of the same
			// name fails here; SetColumn overwrites instead.
			this.m_records[index].Add( name ,val );
		}
		public void SetColumn(int index, string name, System.Object val)
		{
			Dictionary<string, System.Object> rows = this.m_records[index];
			rows[name] = val;
		}
	}
}
