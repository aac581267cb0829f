// Stand-in of the generator's runtime library: the data stores, on SQLite through
// Microsoft.Data.Sqlite. Their connection strings come from the section DataStores of
// appsettings.json beside the program (an environment variable such as DataStores__Default
// overrides one). Each store opens its connection when first used and keeps a transaction that
// Commit ends and Close rolls back. The transaction takes the write lock as it begins (BEGIN
// IMMEDIATE), so a request that reads and then writes waits for another one's save to end.
using System;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using GeneXus.Application;

namespace GeneXus.Data.NTier
{
	public interface IGxDataStore
	{
		string ConnectionString { get; }
	}

	public class GxDataStore : IGxDataStore
	{
		SqliteConnection connection;
		SqliteTransaction transaction;

		public GxDataStore( string connectionString )
		{
			ConnectionString = connectionString;
		}

		public string ConnectionString { get; private set; }

		public SqliteCommand CreateCommand( string statement )
		{
			if ( connection == null )
			{
				connection = new SqliteConnection( ConnectionString);
				connection.Open( );
			}
			transaction = transaction ?? connection.BeginTransaction( false);
			SqliteCommand command = connection.CreateCommand( );
			command.Transaction = transaction;
			command.CommandText = statement;
			return command;
		}

		public void Commit( )
		{
			transaction?.Commit( );
			transaction = null;
		}

		public void Close( )
		{
			transaction?.Dispose( );
			transaction = null;
			connection?.Dispose( );
			connection = null;
		}
	}

	public static class DataStoreUtil
	{
		public static void LoadDataStores( IGxContext context )
		{
			IConfiguration settings = new ConfigurationBuilder( ).SetBasePath( AppContext.BaseDirectory).AddJsonFile( "appsettings.json", true).AddEnvironmentVariables( ).Build( );
			foreach ( IConfigurationSection store in settings.GetSection( "DataStores").GetChildren( ) )
			{
				((GxContext)context).AddDataStore( store.Key, new GxDataStore( store.Value));
			}
		}
	}
}
