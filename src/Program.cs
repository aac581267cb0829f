// The host of the back end: it serves /{object}.aspx with the page of that name in
// GeneXus.Programs. /signin?usuario=...&tablero=... is a stand-in of the larger system's sign-in:
// it puts the user and the board of its query in the session, as that system's pages do.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;

public class Program
{
	public static void Main( string[] args )
	{
		Build( args, null).Run( );
	}

	public static WebApplication Build( string[] args ,
	                                    Action<WebApplicationBuilder> configure )
	{
		WebApplicationBuilder builder = WebApplication.CreateBuilder( new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
		builder.Services.AddHttpContextAccessor( ).AddDistributedMemoryCache( ).AddSession( );
		configure?.Invoke( builder);
		WebApplication app = builder.Build( );
		IGxContext context = new GxContext( );
		DataStoreUtil.LoadDataStores( context);
		using ( SqliteConnection connection = new SqliteConnection( context.GetDataStore( "Default").ConnectionString) )
		{
			connection.Open( );
			new SqliteCommand( File.ReadAllText( Path.Combine( AppContext.BaseDirectory, "schema.sql")), connection).ExecuteNonQuery( );
		}
		app.UseSession( );
		app.MapGet( "/signin", ( HttpContext http ) => {
			http.Session.SetString( "SES_CODIGO_USUARIO", http.Request.Query["usuario"].ToString( ));
			http.Session.SetString( "SES_TABL_ID", http.Request.Query["tablero"].ToString( ));
			return "OK";
		});
		app.Map( "/{name}.aspx", async ( HttpContext http , string name ) => {
			Type page = typeof( Program).Assembly.GetType( "GeneXus.Programs." + name);
			if ( page == null || ! typeof( GXDataArea).IsAssignableFrom( page) )
			{
				return Results.NotFound( );
			}
			await http.Session.LoadAsync( );
			((GXDataArea)Activator.CreateInstance( page)).webExecute( );
			return Results.Empty;
		});
		return app;
	}
}
