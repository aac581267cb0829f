// Stand-in of the generator's runtime library: the base of a web page (its data area), its master
// page and its form. The page is a plain HTML form; a background (Ajax) call names its mode in the
// first URL parameter and carries, in the header AJAX_SECURITY_TOKEN, the token that the page sent
// in the hidden field of that name. Tokens and hashes are keyed by the session key, which the
// cookie GX_SESSION_ID holds encrypted under the server key.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Http;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Http
{
	public abstract partial class GXDataArea
	{
		static readonly string cacheToken = DateTime.Now.Ticks.ToString( );
		protected IGxContext context;
		protected bool IsMain;
		protected bool isStatic;
		protected GXMasterPage MasterPageObj;
		int nextPar;
		bool ajaxEventDone;

		GxContext Context
		{
			get { return (GxContext)context; }
		}

		protected msglist GX_msglist
		{
			get { return context.GX_msglist; }
		}

		public abstract void webExecute( );
		protected abstract void createObjects( );
		public abstract void initialize( );
		public abstract void cleanup( );
		public abstract void initialize_properties( );
		public abstract void RenderHtmlHeaders( );
		public abstract void RenderHtmlOpenForm( );
		public abstract void RenderHtmlContent( );
		public abstract void RenderHtmlCloseForm( );
		public abstract short ExecuteStartEvent( );
		public abstract void DispatchEvents( );
		public abstract bool HasEnterEvent( );
		public abstract GXWebForm GetForm( );
		public abstract string GetSelfLink( );
		public abstract string GetPgmname( );
		public abstract string GetPgmdesc( );
		public abstract bool SupportAjaxEvent( );
		public abstract void InitializeDynEvents( );

		/// <summary>
		/// No request is a single page navigation (see GxContext.isSpaRequest): nothing to check.
		/// </summary>
		protected void ValidateSpaRequest( )
		{
		}

		protected bool isAjaxCallMode( )
		{
			return Context.ajaxCallMode || Context.ajaxEventMode;
		}

		protected void setAjaxCallMode( )
		{
			Context.ajaxCallMode = true;
		}

		protected void setAjaxEventMode( )
		{
			Context.ajaxEventMode = true;
		}

		protected bool isFullAjaxMode( )
		{
			return Context.isFullAjaxMode( );
		}

		protected void enableOutput( )
		{
			Context.outputEnabled = true;
		}

		protected void disableOutput( )
		{
			Context.outputEnabled = false;
		}

		protected bool isOutputEnabled( )
		{
			return Context.outputEnabled;
		}

		protected void enableJsOutput( )
		{
			Context.jsOutputEnabled = true;
		}

		protected void disableJsOutput( )
		{
			Context.jsOutputEnabled = false;
		}

		protected bool isJsOutputEnabled( )
		{
			return Context.jsOutputEnabled;
		}

		protected void AddString( string text )
		{
			context.WriteHtmlText( text);
		}

		protected void AssignAttri( string cmpCtx ,
		                            bool sendAjax ,
		                            string name ,
		                            string value )
		{
			Context.values[name] = value;
		}

		protected void AssignProp( string cmpCtx ,
		                           bool sendAjax ,
		                           string control ,
		                           string property ,
		                           string value ,
		                           bool sendAlways )
		{
			if ( ! Context.props.ContainsKey( control) )
			{
				Context.props[control] = new Dictionary<string, string>( );
			}
			Context.props[control][property] = value;
		}

		/// <summary>
		/// The next URL parameter of this page, or "" when there is none left.
		/// </summary>
		protected string GetNextPar( )
		{
			string[] parameters = Context.Parameters;
			return ( nextPar < parameters.Length ) ? parameters[nextPar++] : "";
		}

		protected string cgiGet( string name )
		{
			HttpRequest request = context.HttpContext?.Request;
			return ( request != null && request.HasFormContentType ) ? request.Form[name].ToString( ) : "";
		}

		string SessionKey( )
		{
			return Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
		}

		string AjaxKey( )
		{
			return Crypto.Sign( "GX_AJAX_KEY", SessionKey( ));
		}

		string AjaxToken( )
		{
			return Crypto.Sign( "AJAX_SECURITY_TOKEN", SessionKey( ));
		}

		/// <summary>
		/// A parameter that the client encrypted with the key of SendAjaxEncryptionKey is
		/// decrypted; any other is kept as it is.
		/// </summary>
		protected string DecryptAjaxCall( string parameter )
		{
			string value = Crypto.Decrypt64( parameter, AjaxKey( ));
			return ( value.Length > 0 ) ? value : parameter;
		}

		/// <summary>
		/// A background call must carry the page's security token; a refused call answers 403.
		/// </summary>
		protected bool IsValidAjaxCall( bool insideAjaxCall )
		{
			string token = ( context.HttpContext == null ) ? "" : context.HttpContext.Request.Headers["AJAX_SECURITY_TOKEN"].ToString( );
			if ( insideAjaxCall && ! CryptographicOperations.FixedTimeEquals( Encoding.UTF8.GetBytes( token), Encoding.UTF8.GetBytes( AjaxToken( ))) )
			{
				Context.ajaxRefused = true;
				context.HttpContext.Response.StatusCode = StatusCodes.Status403Forbidden;
				return false;
			}
			return true;
		}

		protected string GetSecureSignedToken( string cmpCtx ,
		                                       string value ,
		                                       IGxContext context )
		{
			return Crypto.Sign( cmpCtx + value, SessionKey( ));
		}

		protected string GetEncryptedHash( string value ,
		                                   string key )
		{
			return Crypto.Sign( value, key);
		}

		protected string Encrypt64( string value ,
		                            string key )
		{
			return Crypto.Encrypt64( value, key);
		}

		protected string Decrypt64( string value ,
		                            string key )
		{
			return Crypto.Decrypt64( value, key);
		}

		protected void SendAjaxEncryptionKey( )
		{
			GxWebStd.gx_hidden_field( context, "GX_AJAX_KEY", AjaxKey( ));
		}

		protected void SendSecurityToken( string prefix )
		{
			GxWebStd.gx_hidden_field( context, prefix + "AJAX_SECURITY_TOKEN", AjaxToken( ));
		}

		/// <summary>
		/// Web components and client commands are not part of this stand-in's plain forms.
		/// </summary>
		protected void SendComponentObjects( )
		{
		}

		protected void SendServerCommands( )
		{
		}

		/// <summary>
		/// Writes every hidden field that the page gave a value, with its last value.
		/// </summary>
		protected void SendState( )
		{
			foreach ( KeyValuePair<string, string> field in Context.hiddens )
			{
				context.WriteHtmlTextNl( "<input type=\"hidden\" name=\"" + WebUtility.HtmlEncode( field.Key) + "\" id=\"" + WebUtility.HtmlEncode( field.Key) + "\" value=\"" + WebUtility.HtmlEncode( field.Value) + "\"/>");
			}
		}

		protected string formatLink( string link )
		{
			return link;
		}

		protected string UrlEncode( string value )
		{
			return Uri.EscapeDataString( value);
		}

		protected void AddThemeStyleSheetFile( string cmpCtx ,
		                                       string file ,
		                                       string query )
		{
			context.WriteHtmlTextNl( "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + WebUtility.HtmlEncode( file + query) + "\"/>");
		}

		protected string GetCacheInvalidationToken( )
		{
			return cacheToken;
		}

		/// <summary>
		/// Ends the page's answer: runs the pending Ajax event, returns to the calling page when
		/// this one returned, and sends what was written.
		/// </summary>
		protected void flushBuffer( )
		{
			if ( Context.ajaxEventMode && ! Context.ajaxRefused && ! ajaxEventDone )
			{
				ajaxEventDone = true;
				webAjaxEvent( );
			}
			if ( ( context.nUserReturn == 1 ) && ! context.isAjaxRequest( ) )
			{
				Context.ReturnToCaller( );
			}
			Context.Flush( );
		}
	}

	public abstract class GXMasterPage
	{
		protected IGxContext context;
		protected bool IsMain;
		protected GXDataArea DataAreaObject;

		public void setDataArea( GXDataArea dataArea ,
		                         bool showMPWhenPopUp )
		{
			DataAreaObject = dataArea;
		}

		public abstract void webExecute( );
	}

	public class GXWebForm
	{
		public GXWebListControl Meta = new GXWebListControl( );
		public GxStringCollection Jscriptsrc = new GxStringCollection( );
		public string Class = "";
		public string Headerrawhtml = "";
		public string Background = "";
		public string Caption = "";
		public string Internalname = "";
		public int Textcolor;
		public int Backcolor;
	}
}

namespace GeneXus.Utils
{
	/// <summary>
	/// What a page tells of its content; this page tells nothing (GetContentInfo gives null).
	/// </summary>
	public class GxContentInfo
	{
	}
}
