// Plain stand-in for the ElevateDB engine's ADO.NET provider: it keeps no data and records the SQL it is handed.
using System.Data;
using System.Data.Common;

namespace Elevate.ElevateDB.Data
{
	/// <summary>Records each statement it executes in EDBLog and reports 0 rows; readers are empty.</summary>
	public class EDBCommand : DbCommand
	{
		private EDBConnection m_connection;
		private readonly EDBParameterCollection m_parameters = new EDBParameterCollection();

		public EDBCommand()
		{
			CommandText = "";
			CommandType = CommandType.Text;
			UpdatedRowSource = UpdateRowSource.None;
			ParamCheck = true;
		}

		public EDBCommand( string sql, EDBConnection connection )
			: this()
		{
			CommandText = sql ?? "";
			m_connection = connection;
		}

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }

		public new EDBConnection Connection { get { return m_connection; } set { m_connection = value; } }
		protected override DbConnection DbConnection { get { return m_connection; } set { m_connection = (EDBConnection)value; } }
		protected override DbParameterCollection DbParameterCollection { get { return m_parameters; } }
		protected override DbTransaction DbTransaction { get; set; }

		/// <summary>Rows the last statement affected: always 0, the stand-in keeps no data.</summary>
		public int RowsAffected { get; private set; }
		/// <summary>False: ':' in the text is not a parameter marker. Kept only; the stand-in parses nothing.</summary>
		public bool ParamCheck { get; set; }
		public bool RequestSensitive { get; set; }

		public override int ExecuteNonQuery()
		{
			Record();
			RowsAffected = 0;
			return 0;
		}

		public override object ExecuteScalar()
		{
			Record();
			RowsAffected = 0;
			return null;
		}

		protected override DbDataReader ExecuteDbDataReader( CommandBehavior behavior )
		{
			Record();
			RowsAffected = 0;
			return new DataTable().CreateDataReader();
		}

		public override void Cancel()
		{
		}

		public override void Prepare()
		{
		}

		protected override DbParameter CreateDbParameter()
		{
			return new EDBParameter();
		}

		private void Record()
		{
			EDBLog.Add( CommandText );
		}
	}
}
