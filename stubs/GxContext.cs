// Stand-in of the generator's runtime library: the context of one request, over the current
// ASP.NET Core HttpContext (which the host makes reachable with AddHttpContextAccessor), or of a
// run outside any request, which then keeps its session in memory. It holds the data stores, the
// page's output and what the JSON answer of an Ajax request carries.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		HttpContext HttpContext { get; }
		LocalUtil localUtil { get; }
		GxHttpResponse GX_webresponse { get; }
		msglist GX_msglist { get; }
		short wbGlbDoneStart { get; set; }
		short nUserReturn { get; set; }
		short wbHandled { get; set; }
		short wjLocDisableFrm { get; set; }
		short Gx_err { get; set; }
		string wjLoc { get; set; }
		IGxDataStore GetDataStore( string name );
		void CommitDataStores( string name , IDataStoreProvider dataStore );
		void CloseConnections( );
		void SetSubmitInitialConfig( IGxContext caller );
		void SetDefaultTheme( string theme );
		string GetTheme( );
		bool isAjaxRequest( );
		bool isSpaRequest( );
		bool WillRedirect( );
		void Redirect( string url );
		void DispatchAjaxCommands( );
		string getJSONResponse( );
		string GetCookie( string name );
		short SetCookie( string name , string value , string path , DateTime expires , string domain , short secure );
		string GetRequestMethod( );
		bool IsLocalStorageSupported( );
		void PushCurrentUrl( );
		string GetMessage( string id , string language );
		string GetMessage( string id , object[] args );
		void WriteHtmlText( string text );
		void WriteHtmlTextNl( string text );
		void SendWebValue( string text );
		string BuildHTMLColor( int color );
		IGxSession GetSession( );
		void setWebReturnParms( object[] parms );
		void setWebReturnParmsMetadata( object[] metadata );
		void AddJavascriptSource( string source , string query , bool async , bool defer );
		string GetBuildNumber( int build );
	}

	public class GxContext : IGxContext
	{
		static readonly Dictionary<string, string> messages = new Dictionary<string, string> {
			{ "GXM_badnum", "Número no válido" },
			{ "GXM_baddatetime", "Fecha u hora no válida en {0}" },
			{ "GXM_noinsert", "No se encontraron los datos" },
			{ "GXM_confdelete", "Confirme la eliminación de los datos" },
			{ "GXM_mustconfirm", "Confirme los datos" },
			{ "GXM_noupdate", "Ya existe un registro con la misma clave" },
			{ "GXM_waschg", "{0} fue modificado por otro usuario" },
			{ "GXM_recdeleted", "El registro fue eliminado por otro usuario" },
			{ "GXM_getbeforeupd", "Lea el registro antes de modificar su clave" }
		};
		readonly Dictionary<string, IGxDataStore> stores = new Dictionary<string, IGxDataStore>( StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, string> cookies = new Dictionary<string, string>( );
		readonly StringBuilder output = new StringBuilder( );
		internal readonly Dictionary<string, string> hiddens = new Dictionary<string, string>( );
		internal readonly Dictionary<string, string> values = new Dictionary<string, string>( );
		internal readonly Dictionary<string, Dictionary<string, string>> props = new Dictionary<string, Dictionary<string, string>>( );
		internal readonly List<object> commands = new List<object>( );
		internal bool outputEnabled = true;
		internal bool jsOutputEnabled = true;
		internal bool ajaxCallMode;
		internal bool ajaxEventMode;
		internal bool ajaxRefused;
		IGxSession session;
		string theme = "";
		object[] returnParms = new object[0];

		public GxContext( )
		{
			HttpContext = new HttpContextAccessor( ).HttpContext;
			localUtil = new LocalUtil( );
			GX_webresponse = new GxHttpResponse( this);
			GX_msglist = new msglist( );
			wjLoc = "";
		}

		public HttpContext HttpContext { get; private set; }
		public LocalUtil localUtil { get; private set; }
		public GxHttpResponse GX_webresponse { get; private set; }
		public msglist GX_msglist { get; private set; }
		public short wbGlbDoneStart { get; set; }
		public short nUserReturn { get; set; }
		public short wbHandled { get; set; }
		public short wjLocDisableFrm { get; set; }
		public short Gx_err { get; set; }
		public string wjLoc { get; set; }

		/// <summary>
		/// The parameters of the URL: what follows "?", split at the commas, each one decoded.
		/// </summary>
		internal string[] Parameters
		{
			get
			{
				string query = ( HttpContext == null ) ? "" : HttpContext.Request.QueryString.Value ?? "";
				return ( query.Length <= 1 ) ? new string[0] : query.Substring( 1).Split( ',').Select( Uri.UnescapeDataString).ToArray( );
			}
		}

		public IGxDataStore GetDataStore( string name )
		{
			return stores[name];
		}

		internal void AddDataStore( string name ,
		                          IGxDataStore store )
		{
			stores[name] = store;
		}

		public void CommitDataStores( string name ,
		                              IDataStoreProvider dataStore )
		{
			foreach ( GxDataStore store in stores.Values )
			{
				store.Commit( );
			}
		}

		public void CloseConnections( )
		{
			foreach ( GxDataStore store in stores.Values )
			{
				store.Close( );
			}
		}

		/// <summary>
		/// A procedure submitted to run in the background takes the data stores of its caller.
		/// </summary>
		public void SetSubmitInitialConfig( IGxContext caller )
		{
			foreach ( KeyValuePair<string, IGxDataStore> store in ((GxContext)caller).stores )
			{
				AddDataStore( store.Key, new GxDataStore( store.Value.ConnectionString));
			}
		}

		public void SetDefaultTheme( string theme )
		{
			this.theme = theme;
		}

		public string GetTheme( )
		{
			return theme;
		}

		public bool isAjaxRequest( )
		{
			return ajaxCallMode || ajaxEventMode || isFullAjaxMode( );
		}

		internal bool isFullAjaxMode( )
		{
			return Parameters.FirstOrDefault( ) == "gxfullajaxEvt";
		}

		/// <summary>
		/// Single page navigation belongs to the client scripts, which this stand-in does not
		/// serve: no request is such a navigation.
		/// </summary>
		public bool isSpaRequest( )
		{
			return false;
		}

		public bool WillRedirect( )
		{
			return !String.IsNullOrEmpty( wjLoc) || commands.Count > 0 || ( HttpContext != null && HttpContext.Response.StatusCode == StatusCodes.Status302Found );
		}

		/// <summary>
		/// An Ajax answer carries the redirect as a command; any other answer is an HTTP redirect.
		/// </summary>
		public void Redirect( string url )
		{
			if ( isAjaxRequest( ) )
			{
				commands.Add( new Dictionary<string, string> { { "redirect", url } });
			}
			else
			{
				HttpContext.Response.Redirect( url);
			}
		}

		public void DispatchAjaxCommands( )
		{
			WriteHtmlText( getJSONResponse( ));
		}

		public string getJSONResponse( )
		{
			var answer = new Dictionary<string, object> {
				{ "gxValues", values },
				{ "gxProps", props },
				{ "gxHiddens", hiddens },
				{ "gxMessages", GX_msglist.Items },
				{ "gxCommands", ( nUserReturn == 1 ) ? commands.Append( new Dictionary<string, object> { { "return", returnParms } }) : commands }
			};
			return JsonSerializer.Serialize( answer, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
		}

		/// <summary>
		/// A cookie set in this response is read back before the request's own.
		/// </summary>
		public string GetCookie( string name )
		{
			string value;
			if ( cookies.TryGetValue( name, out value) )
			{
				return value;
			}
			return ( HttpContext == null ) ? "" : HttpContext.Request.Cookies[name] ?? "";
		}

		public short SetCookie( string name ,
		                        string value ,
		                        string path ,
		                        DateTime expires ,
		                        string domain ,
		                        short secure )
		{
			cookies[name] = value;
			HttpContext?.Response.Cookies.Append( name, value, new CookieOptions {
				Path = String.IsNullOrEmpty( path) ? "/" : path,
				Expires = ( expires == DateTime.MinValue ) ? null : expires,
				Domain = String.IsNullOrEmpty( domain) ? null : domain,
				Secure = ( secure == 1 ),
				HttpOnly = true });
			return 0;
		}

		public string GetRequestMethod( )
		{
			return ( HttpContext == null ) ? "GET" : HttpContext.Request.Method;
		}

		/// <summary>
		/// The pages are plain forms, whose clients keep no history of their own: the server keeps
		/// the stack of called pages in the session.
		/// </summary>
		public bool IsLocalStorageSupported( )
		{
			return false;
		}

		string CurrentUrl( )
		{
			return HttpContext.Request.Path + "?" + String.Join( ",", Parameters);
		}

		List<string> UrlStack( )
		{
			return GetSession( ).Get( "GX_URLSTACK").Split( '\n', StringSplitOptions.RemoveEmptyEntries).ToList( );
		}

		public void PushCurrentUrl( )
		{
			List<string> urls = UrlStack( );
			if ( ( HttpContext != null ) && ! isAjaxRequest( ) && ( urls.LastOrDefault( ) != CurrentUrl( ) ) )
			{
				GetSession( ).Set( "GX_URLSTACK", String.Join( "\n", urls.Append( CurrentUrl( ))));
			}
		}

		/// <summary>
		/// The page returned: its visits leave the stack, and the page that called it, if any, is
		/// shown.
		/// </summary>
		internal void ReturnToCaller( )
		{
			List<string> urls = UrlStack( );
			while ( ( urls.Count > 0 ) && urls[urls.Count - 1].StartsWith( HttpContext.Request.Path + "?") )
			{
				urls.RemoveAt( urls.Count - 1);
			}
			GetSession( ).Set( "GX_URLSTACK", String.Join( "\n", urls));
			if ( urls.Count > 0 )
			{
				Redirect( urls[urls.Count - 1]);
			}
		}

		public string GetMessage( string id ,
		                          string language )
		{
			return GetMessage( id, new object[0]);
		}

		public string GetMessage( string id ,
		                          object[] args )
		{
			string text;
			return String.Format( messages.TryGetValue( id, out text) ? text : id, args);
		}

		public void WriteHtmlText( string text )
		{
			if ( outputEnabled )
			{
				output.Append( text);
			}
		}

		public void WriteHtmlTextNl( string text )
		{
			WriteHtmlText( text + "\n");
		}

		public void SendWebValue( string text )
		{
			WriteHtmlText( WebUtility.HtmlEncode( text));
		}

		public string BuildHTMLColor( int color )
		{
			return "#" + ( color & 0xFFFFFF).ToString( "X6");
		}

		public IGxSession GetSession( )
		{
			return session = session ?? new GxSession( HttpContext?.Features.Get<ISessionFeature>( )?.Session);
		}

		public void setWebReturnParms( object[] parms )
		{
			returnParms = parms;
		}

		public void setWebReturnParmsMetadata( object[] metadata )
		{
		}

		public void AddJavascriptSource( string source ,
		                                 string query ,
		                                 bool async ,
		                                 bool defer )
		{
			if ( jsOutputEnabled )
			{
				WriteHtmlTextNl( "<script type=\"text/javascript\" src=\"" + WebUtility.HtmlEncode( source + query) + "\"" + ( defer ? " defer" : "") + "></script>");
			}
		}

		public string GetBuildNumber( int build )
		{
			return build.ToString( );
		}

		/// <summary>
		/// Sends what the page wrote. An answer without a type of its own is HTML, or JSON for
		/// an Ajax request.
		/// </summary>
		internal void Flush( )
		{
			if ( ( HttpContext != null ) && ( output.Length > 0 ) )
			{
				HttpContext.Response.ContentType = HttpContext.Response.ContentType ?? ( isAjaxRequest( ) ? "application/json; charset=utf-8" : "text/html; charset=utf-8");
				HttpContext.Response.WriteAsync( output.ToString( )).GetAwaiter( ).GetResult( );
			}
			output.Clear( );
		}
	}
}
