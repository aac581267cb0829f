// Stand-in of the generator's runtime library: runs the cursors of a data store helper on the store
// that the helper names. Status 0 is a row (or a done statement), 101 no more rows, 1 a duplicate
// key. Values are always bound as parameters: each "?" of a statement is the next parameter.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using GeneXus.Application;

namespace GeneXus.Data.NTier
{
	public interface IDataStoreProvider
	{
		void execute( int cursor , Object[] parms );
		void readNext( int cursor );
		int getStatus( int cursor );
		void close( int cursor );
		void dynParam( int cursor , Object[] parms );
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor , IFieldGetter rslt , Object[] buf );
		void setParameters( int cursor , IFieldSetter stmt , Object[] parms );
		string getDataStoreName( );
	}

	public abstract class DataStoreHelperBase
	{
		public virtual string getDataStoreName( )
		{
			return "DEFAULT";
		}

		/// <summary>
		/// For a dynamic cursor: its statement and, for each optional parameter, 0 when it is used.
		/// </summary>
		public virtual Object[] getDynamicStatement( int cursor ,
		                                             IGxContext context ,
		                                             Object[] dynConstraints )
		{
			return null;
		}
	}

	public interface ICursor
	{
	}

	public abstract class Cursor : ICursor
	{
		public readonly GeneXus.Data.NTier.ADO.CursorDef def;

		protected Cursor( GeneXus.Data.NTier.ADO.CursorDef def )
		{
			this.def = def;
		}
	}

	/// <summary>
	/// A statement that gives rows.
	/// </summary>
	public class ForEachCursor : Cursor
	{
		public ForEachCursor( GeneXus.Data.NTier.ADO.CursorDef def ) : base( def)
		{
		}
	}

	/// <summary>
	/// A statement that changes rows.
	/// </summary>
	public class UpdateCursor : Cursor
	{
		public UpdateCursor( GeneXus.Data.NTier.ADO.CursorDef def ) : base( def)
		{
		}
	}

	public interface IFieldGetter
	{
		long getLong( int index );
		short getShort( int index );
		decimal getDecimal( int index );
		string getString( int index , int length );
		DateTime getGXDateTime( int index );
		bool wasNull( int index );
	}

	public interface IFieldSetter
	{
		void SetParameter( int index , Object value );
		void setNull( int index );
	}

	public class DataStoreProvider : IDataStoreProvider
	{
		readonly IGxContext context;
		readonly IDataStoreHelper helper;
		readonly Object[][] buffers;
		readonly ICursor[] cursors;
		readonly SqliteDataReader[] readers;
		readonly int[] status;
		readonly Object[][] constraints;

		public DataStoreProvider( IGxContext context ,
		                          IDataStoreHelper helper ,
		                          Object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors( );
			readers = new SqliteDataReader[cursors.Length];
			status = new int[cursors.Length];
			constraints = new Object[cursors.Length][];
		}

		public void dynParam( int cursor ,
		                      Object[] parms )
		{
			constraints[cursor] = (Object[])parms[0];
		}

		public void execute( int cursor ,
		                     Object[] parms )
		{
			close( cursor);
			Cursor current = (Cursor)cursors[cursor];
			string statement = current.def.stmt;
			if ( constraints[cursor] != null )
			{
				Object[] dynamic = ((DataStoreHelperBase)helper).getDynamicStatement( cursor, context, constraints[cursor]);
				statement = (string)dynamic[0];
				parms = ((short[])dynamic[1]).Cast<Object>( ).Concat( parms).ToArray( );
			}
			int count = 0;
			statement = Regex.Replace( statement, @"\?", m => "@p" + ( ++count));
			SqliteCommand command = ((GxDataStore)context.GetDataStore( helper.getDataStoreName( ))).CreateCommand( statement);
			helper.setParameters( cursor, new FieldSetter( command), parms);
			if ( current is ForEachCursor )
			{
				readers[cursor] = command.ExecuteReader( );
				readNext( cursor);
				return;
			}
			try
			{
				command.ExecuteNonQuery( );
				status[cursor] = 0;
			}
			catch ( SqliteException e ) when ( e.SqliteErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT )
			{
				status[cursor] = 1;
			}
		}

		public void readNext( int cursor )
		{
			status[cursor] = ( readers[cursor] != null ) && readers[cursor].Read( ) ? 0 : 101;
			if ( status[cursor] == 0 )
			{
				helper.getResults( cursor, new FieldGetter( readers[cursor]), buffers[cursor]);
			}
		}

		public int getStatus( int cursor )
		{
			return status[cursor];
		}

		public void close( int cursor )
		{
			readers[cursor]?.Dispose( );
			readers[cursor] = null;
		}

		class FieldGetter : IFieldGetter
		{
			readonly SqliteDataReader reader;

			public FieldGetter( SqliteDataReader reader )
			{
				this.reader = reader;
			}

			public long getLong( int index ) { return wasNull( index) ? 0 : reader.GetInt64( index - 1); }
			public short getShort( int index ) { return wasNull( index) ? (short)0 : reader.GetInt16( index - 1); }
			public decimal getDecimal( int index ) { return wasNull( index) ? 0 : reader.GetDecimal( index - 1); }
			public string getString( int index , int length ) { return wasNull( index) ? "" : reader.GetString( index - 1); }
			public DateTime getGXDateTime( int index ) { return wasNull( index) ? DateTime.MinValue : reader.GetDateTime( index - 1); }
			public bool wasNull( int index ) { return reader.IsDBNull( index - 1); }
		}

		class FieldSetter : IFieldSetter
		{
			readonly SqliteCommand command;

			public FieldSetter( SqliteCommand command )
			{
				this.command = command;
			}

			/// <summary>
			/// Date-times are stored as 'yyyy-MM-dd HH:mm:ss'.
			/// </summary>
			public void SetParameter( int index ,
			                          Object value )
			{
				command.Parameters.AddWithValue( "@p" + index, ( value is DateTime ) ? ((DateTime)value).ToString( "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : value);
			}

			public void setNull( int index )
			{
				command.Parameters.AddWithValue( "@p" + index, DBNull.Value);
			}
		}
	}
}

namespace GeneXus.Data.NTier.ADO
{
	public class CursorDef
	{
		public readonly string name;
		public readonly string stmt;

		public CursorDef( string name ,
		                  string stmt )
		{
			this.name = name;
			this.stmt = stmt;
		}
	}
}
