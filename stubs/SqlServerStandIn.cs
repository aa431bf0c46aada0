// Stand-in for SQL Server, which can't be had on these machines: a DbConnection that a caller hands to
// System.Data.Linq.DataContext, and that hands each command on to SQLite through Mono.Data.Sqlite.
// It rewrites only the T-SQL that SQLite does not take (the [dbo]. prefix, IDENTITY columns,
// SCOPE_IDENTITY() and TOP (n)) and passes the rest on as it is. Not part of the SOSSData library.
namespace SqlServerStandIn
{
	using System.Data;
	using System.Data.Common;
	using System.Text.RegularExpressions;
	using Mono.Data.Sqlite;

	public class StandInConnection : DbConnection
	{
		internal readonly SqliteConnection Inner;

		public StandInConnection(string connectionString)
		{
			this.Inner = new SqliteConnection(connectionString);
		}

		public override string ConnectionString
		{
			get { return this.Inner.ConnectionString; }
			set { this.Inner.ConnectionString = value; }
		}

		public override string Database { get { return this.Inner.Database; } }

		public override string DataSource { get { return this.Inner.DataSource; } }

		/// <summary>
		/// This is a fixed string, unlike SqlConnection, which reports the version of the server it
		/// is connected to.
		/// </summary>
		public override string ServerVersion { get { return "10.00.0000"; } }

		public override ConnectionState State { get { return this.Inner.State; } }

		public override void ChangeDatabase(string databaseName)
		{
			this.Inner.ChangeDatabase(databaseName);
		}

		public override void Open()
		{
			this.Inner.Open();
		}

		public override void Close()
		{
			this.Inner.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Inner.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new StandInTransaction(this, this.Inner.BeginTransaction(isolationLevel));
		}

		protected override DbCommand CreateDbCommand()
		{
			return new StandInCommand(this);
		}
	}

	public class StandInTransaction : DbTransaction
	{
		private readonly StandInConnection connection;

		internal readonly SqliteTransaction Inner;

		internal StandInTransaction(StandInConnection connection, SqliteTransaction inner)
		{
			this.connection = connection;
			this.Inner = inner;
		}

		protected override DbConnection DbConnection { get { return this.connection; } }

		public override IsolationLevel IsolationLevel { get { return this.Inner.IsolationLevel; } }

		public override void Commit()
		{
			this.Inner.Commit();
		}

		public override void Rollback()
		{
			this.Inner.Rollback();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Inner.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	public class StandInCommand : DbCommand
	{
		private static readonly Regex Schema = new Regex(@"\[dbo\]\.", RegexOptions.IgnoreCase);
		private static readonly Regex Identity = new Regex(@"\bINT\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", RegexOptions.IgnoreCase);
		private static readonly Regex ScopeIdentity = new Regex(@"SELECT\s+CONVERT\s*\(\s*Int\s*,\s*SCOPE_IDENTITY\s*\(\s*\)\s*\)", RegexOptions.IgnoreCase);
		private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+)TOP\s*\(([^)]+)\)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		private readonly SqliteCommand inner;
		private DbConnection connection;
		private StandInTransaction transaction;

		internal StandInCommand(StandInConnection connection)
		{
			this.connection = connection;
			this.inner = connection.Inner.CreateCommand();
		}

		public override string CommandText { get; set; }

		public override int CommandTimeout
		{
			get { return this.inner.CommandTimeout; }
			set { this.inner.CommandTimeout = value; }
		}

		public override CommandType CommandType
		{
			get { return this.inner.CommandType; }
			set { this.inner.CommandType = value; }
		}

		public override bool DesignTimeVisible { get; set; }

		public override UpdateRowSource UpdatedRowSource
		{
			get { return this.inner.UpdatedRowSource; }
			set { this.inner.UpdatedRowSource = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return this.connection; }
			set { this.connection = value; }
		}

		protected override DbParameterCollection DbParameterCollection { get { return this.inner.Parameters; } }

		protected override DbTransaction DbTransaction
		{
			get { return this.transaction; }
			set { this.transaction = (StandInTransaction)value; }
		}

		public override void Cancel()
		{
			this.inner.Cancel();
		}

		/// <summary>
		/// This does nothing, unlike SqlCommand.Prepare, which can prepare the command on the
		/// server.
		/// </summary>
		public override void Prepare()
		{
		}

		protected override DbParameter CreateDbParameter()
		{
			return this.inner.CreateParameter();
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return this.Prepared().ExecuteReader(behavior);
		}

		public override int ExecuteNonQuery()
		{
			return this.Prepared().ExecuteNonQuery();
		}

		public override object ExecuteScalar()
		{
			return this.Prepared().ExecuteScalar();
		}

		/// <summary>
		/// SqlCommand sends CommandText as written, but here every execute path first runs it
		/// through these rewrites. Only a TOP directly after the leading SELECT becomes a LIMIT at
		/// the end of the statement.
		/// </summary>
		private SqliteCommand Prepared()
		{
			string sql = Schema.Replace(this.CommandText, "");
			sql = Identity.Replace(sql, "INTEGER");
			sql = ScopeIdentity.Replace(sql, ";SELECT last_insert_rowid()");
			sql = Top.Replace(sql, "$1$3 LIMIT $2");
			this.inner.CommandText = sql;
			this.inner.Transaction = this.transaction == null ? null : this.transaction.Inner;
			return this.inner;
		}
	}
}
