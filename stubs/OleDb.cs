// Stand-in for the Jet OLE DB provider, which Mono does not implement: the members that Form1
// calls, handing the work on to SQLite through Mono.Data.Sqlite. The file that Data Source
// names is a SQLite database (see log.sql).
using System;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection : IDisposable
	{
		internal readonly SqliteConnection Sqlite;

		public OleDbConnection(string connectionString)
		{
			string file = Regex.Match(connectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
			// As with Jet, a missing file is an error and is not created.
			Sqlite = new SqliteConnection("Data Source=" + file.Replace('\\', '/') + ";FailIfMissing=True");
		}

		public void Open()
		{
			Sqlite.Open();
		}

		public void Close()
		{
			Sqlite.Close();
		}

		public void Dispose()
		{
			Sqlite.Dispose();
		}
	}

	public class OleDbCommand
	{
		internal readonly SqliteCommand Sqlite = new SqliteCommand();
		private OleDbConnection connection;

		public string CommandText
		{
			get { return Sqlite.CommandText; }
			// Jet's date literals #MM/dd/yyyy# become the text in which CheckTime is stored.
			set { Sqlite.CommandText = Regex.Replace(value, @"#(\d\d)/(\d\d)/(\d{4})#", "'$3-$1-$2 00:00:00'"); }
		}

		public OleDbConnection Connection
		{
			get { return connection; }
			set { connection = value; Sqlite.Connection = value.Sqlite; }
		}

		/// <summary>Bound to the ? in CommandText by position, as Jet does.</summary>
		public SqliteParameterCollection Parameters
		{
			get { return Sqlite.Parameters; }
		}

		public OleDbDataReader ExecuteReader()
		{
			return new OleDbDataReader(Sqlite.ExecuteReader());
		}

		public object ExecuteScalar()
		{
			return Sqlite.ExecuteScalar();
		}
	}

	public class OleDbDataReader
	{
		private readonly DbDataReader reader;

		internal OleDbDataReader(DbDataReader reader)
		{
			this.reader = reader;
		}

		public bool Read()
		{
			return reader.Read();
		}

		public bool IsDBNull(int ordinal)
		{
			return reader.IsDBNull(ordinal);
		}

		public string GetString(int ordinal)
		{
			return reader.GetString(ordinal);
		}

		public void Close()
		{
			reader.Close();
		}
	}

	public class OleDbDataAdapter
	{
		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand();
			SelectCommand.CommandText = selectCommandText;
			SelectCommand.Connection = selectConnection;
		}

		public OleDbCommand SelectCommand { get; private set; }

		/// <summary>Opens the connection if it is closed, as a data adapter does.</summary>
		public int Fill(DataSet dataSet, string srcTable)
		{
			using (SqliteDataAdapter adapter = new SqliteDataAdapter(SelectCommand.Sqlite))
				return adapter.Fill(dataSet, srcTable);
		}
	}
}
