using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true)]

namespace Backend.Tests
{
	[CollectionDefinition( "app")]
	public class AppCollection : ICollectionFixture<App>
	{
	}

	/// <summary>
	/// The real program, in process, on a database of its own with the data of the issues:
	/// user USR1 on board 3, tasks Zeta, Alfa, Beta (closed), Gamma (of USR2, USR1 responsible),
	/// Delta (inactive) and Otra (board 4).
	/// </summary>
	public class App : IDisposable
	{
		public const string Page = "trn_act_actividad_cal.aspx";
		public readonly WebApplication Host;
		readonly string database = Path.Combine( Path.GetTempPath( ), "backend-tests-" + Guid.NewGuid( ).ToString( "N") + ".db");

		public App( )
		{
			Environment.SetEnvironmentVariable( "DataStores__Default", "Data Source=" + database);
			Environment.SetEnvironmentVariable( "DataStores__AFPrivado", "Data Source=" + database);
			Host = Program.Build( new string[0], builder => builder.WebHost.UseTestServer( ));
			Host.MapGet( "/session", ( HttpContext http ) => http.Session.GetString( http.Request.Query["key"]) ?? "");
			// Another object of the program that shows the page inside its own request (P8).
			Host.MapGet( "/caller", ( ) => {
				IGxContext context = new GxContext( );
				DataStoreUtil.LoadDataStores( context);
				new trn_act_actividad_cal( context).execute( "INS", "", new DateTime( 2026, 12, 14, 8, 15, 0), new DateTime( 2026, 12, 14, 9, 45, 0));
				context.CloseConnections( );
			});
			Host.StartAsync( ).Wait( );
			Exec( "INSERT INTO TAREA_ESTADO VALUES ($1, $2), ($3, $4)", 1, 1, 2, 3);
			Exec( "INSERT INTO USUARIO VALUES ($1), ($2)", "USR1", "USR2");
			foreach ( object[] task in new[] { new object[] { 3, 1, "Zeta", 1, "USR1", "A" }, new object[] { 3, 2, "Alfa", 1, "USR1", "A" }, new object[] { 3, 3, "Beta", 2, "USR1", "A" }, new object[] { 3, 4, "Gamma", 1, "USR2", "A" }, new object[] { 3, 5, "Delta", 1, "USR1", "I" }, new object[] { 4, 1, "Otra", 1, "USR1", "A" } } )
			{
				Exec( "INSERT INTO TAREA VALUES ($1, $2, $3, $4, $5, $6)", task);
			}
			Exec( "INSERT INTO TAREA_RESPONSABLE VALUES ($1, $2, $3)", 3, 4, "USR1");
		}

		public void Dispose( )
		{
			Host.StopAsync( ).Wait( );
			SqliteConnection.ClearAllPools( );
			File.Delete( database);
		}

		/// <summary>
		/// Runs a statement on a connection of its own, with $1, $2... bound to the values.
		/// </summary>
		public object Exec( string sql ,
		                    params object[] values )
		{
			using ( SqliteConnection connection = new SqliteConnection( "Data Source=" + database) )
			{
				connection.Open( );
				SqliteCommand command = new SqliteCommand( sql, connection);
				for ( int i = 0; i < values.Length; i++ )
				{
					command.Parameters.AddWithValue( "$" + ( i + 1), values[i]);
				}
				return command.ExecuteScalar( );
			}
		}

		/// <summary>
		/// An activity (3, task, id) of USR1 stored directly, as an earlier save leaves it.
		/// </summary>
		public void AddActivity( long task ,
		                         long id ,
		                         string eventId ,
		                         string start ,
		                         string end )
		{
			Exec( "INSERT INTO TAREA_ACTIVIDAD (TABL_ID, TARE_ID, TARE_ACT_ID, TARE_ACT_FECHA_REG, TARE_ACT_EST_REG, TARE_ACT_EVENTID, TARE_ACT_DESCRIPCION, TARE_ACT_HRA_INI, TARE_ACT_HRA_FIN, TARE_ACT_MINTOT, TARE_ACT_HORTOT, TARE_ACT_USUARIO) VALUES (3, $1, $2, '2026-12-13 08:00:00', 'A', $3, 'Previa', $4, $5, 90, 1.5, 'USR1')", task, id, eventId, start, end);
		}

		/// <summary>
		/// A context of the program outside any request, with USR1 on board 3 in its session.
		/// </summary>
		public IGxContext Context( )
		{
			IGxContext context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			context.GetSession( ).Set( "SES_CODIGO_USUARIO", "USR1");
			context.GetSession( ).Set( "SES_TABL_ID", "3");
			return context;
		}

		public Browser SignedIn( )
		{
			Browser browser = new Browser( Host.GetTestServer( ));
			browser.Get( "signin?usuario=USR1&tablero=3");
			return browser;
		}
	}

	/// <summary>
	/// A client that keeps its cookies, posts forms as a browser does (a disabled field is not
	/// posted) and sends the page's security token on background calls.
	/// </summary>
	public class Browser
	{
		readonly HttpClient http;
		public string Token = "";

		public Browser( TestServer server )
		{
			http = new HttpClient( new CookieJar { InnerHandler = server.CreateHandler( ) }) { BaseAddress = new Uri( "http://localhost/") };
		}

		public (HttpStatusCode Status, string Body, string Location) Send( string url ,
		                                                                Dictionary<string, string> form )
		{
			HttpRequestMessage request = new HttpRequestMessage( ( form == null ) ? HttpMethod.Get : HttpMethod.Post, url);
			if ( form != null )
			{
				request.Content = new FormUrlEncodedContent( form);
			}
			request.Headers.TryAddWithoutValidation( "AJAX_SECURITY_TOKEN", Token);
			HttpResponseMessage response = http.Send( request);
			return (response.StatusCode, response.Content.ReadAsStringAsync( ).Result, response.Headers.Location?.ToString( ));
		}

		public string Get( string url )
		{
			return Send( url, null).Body;
		}

		/// <summary>
		/// Opens the page and keeps the security token it sends.
		/// </summary>
		public string Open( string parameters )
		{
			string html = Get( App.Page + "?" + parameters);
			Token = Fields( html).GetValueOrDefault( "AJAX_SECURITY_TOKEN", "");
			return html;
		}

		/// <summary>
		/// Posts the form of the page with the given changes and the Enter event.
		/// </summary>
		public (HttpStatusCode Status, string Body, string Location) Enter( string html ,
		                                                                 params string[] changes )
		{
			Dictionary<string, string> form = Fields( html);
			for ( int i = 0; i < changes.Length; i += 2 )
			{
				form[changes[i]] = changes[i + 1];
			}
			form["_EventName"] = "EENTER.";
			return Send( WebUtility.HtmlDecode( Regex.Match( html, "action=\"([^\"]*)\"").Groups[1].Value), form);
		}

		public static Dictionary<string, string> Fields( string html )
		{
			Dictionary<string, string> form = new Dictionary<string, string>( );
			foreach ( Match input in Regex.Matches( html, "<input ([^>]*)>") )
			{
				Match name = Regex.Match( input.Groups[1].Value, "name=\"([^\"]*)\"");
				if ( name.Success && ! input.Value.Contains( " disabled") )
				{
					form[name.Groups[1].Value] = WebUtility.HtmlDecode( Regex.Match( input.Groups[1].Value, "value=\"([^\"]*)\"").Groups[1].Value);
				}
			}
			foreach ( Match select in Regex.Matches( html, "<select ([^>]*)>(.*?)</select>", RegexOptions.Singleline) )
			{
				if ( ! select.Groups[1].Value.Contains( " disabled") )
				{
					form[Regex.Match( select.Groups[1].Value, "name=\"([^\"]*)\"").Groups[1].Value] = Regex.Match( select.Groups[2].Value, "value=\"([^\"]*)\" selected").Groups[1].Value;
				}
			}
			return form;
		}

		public static string[] Messages( string html )
		{
			return Regex.Matches( html, "gx-error-message\">([^<]*)<").Select( m => WebUtility.HtmlDecode( m.Groups[1].Value)).ToArray( );
		}

		class CookieJar : DelegatingHandler
		{
			readonly CookieContainer cookies = new CookieContainer( );

			protected override HttpResponseMessage Send( HttpRequestMessage request ,
			                                             CancellationToken cancel )
			{
				return SendAsync( request, cancel).Result;
			}

			protected override async Task<HttpResponseMessage> SendAsync( HttpRequestMessage request ,
			                                                              CancellationToken cancel )
			{
				request.Headers.TryAddWithoutValidation( "Cookie", cookies.GetCookieHeader( request.RequestUri));
				HttpResponseMessage response = await base.SendAsync( request, cancel);
				foreach ( string cookie in response.Headers.TryGetValues( "Set-Cookie", out IEnumerable<string> values) ? values : new string[0] )
				{
					cookies.SetCookies( request.RequestUri, cookie);
				}
				return response;
			}
		}
	}
}
