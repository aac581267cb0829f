// Stand-in of the generator's runtime library: the run of one Ajax event, asked for with the URL
// "?gxajaxEvt,<EVENT>" and the event's inputs posted as form fields named as their "fld". The
// metadata that the page gives with setEventMetadata names the handler, its inputs (those marked
// hsh:true must match their signed gxhash_ field) and its outputs, answered as JSON.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Http
{
	public abstract partial class GXDataArea
	{
		static readonly Regex parmPattern = new Regex( @"\{av:'(?<av>[^']*)'(,fld:'(?<fld>[^']*)')?(,pic:'(?<pic>[^']*)')?(?<hsh>,hsh:true)?\}");
		readonly Dictionary<string, string> eventMetadata = new Dictionary<string, string>( );

		protected void setEventMetadata( string name ,
		                                 string metadata )
		{
			string text;
			eventMetadata[name] = ( eventMetadata.TryGetValue( name, out text) ? text : "") + metadata;
		}

		void webAjaxEvent( )
		{
			const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			string metadata = "";
			InitializeDynEvents( );
			string[] parameters = Context.Parameters;
			MethodInfo handler = null;
			if ( ( parameters.Length > 1 ) && eventMetadata.TryGetValue( parameters[1], out metadata) )
			{
				handler = GetType( ).GetMethod( Regex.Match( metadata, "handler:'([^']*)'").Groups[1].Value, members, Type.EmptyTypes);
			}
			if ( handler == null )
			{
				context.HttpContext.Response.StatusCode = StatusCodes.Status404NotFound;
				return;
			}
			int outputs = metadata.IndexOf( ",oparms:");
			foreach ( Match parm in parmPattern.Matches( metadata.Substring( 0, outputs)) )
			{
				FieldInfo field = GetType( ).GetField( parm.Groups["av"].Value, members);
				GXCombobox combo = field.GetValue( this) as GXCombobox;
				string fld = parm.Groups["fld"].Value;
				if ( combo != null )
				{
					combo.CurrentValue = cgiGet( combo.Name);
				}
				else if ( fld.Length > 0 )
				{
					string text = cgiGet( fld);
					string pic = parm.Groups["pic"].Value;
					string signed = ( field.FieldType == typeof( DateTime) ) ? context.localUtil.Format( context.localUtil.CToT( text), pic) : StringUtil.RTrim( context.localUtil.Format( text, pic));
					if ( parm.Groups["hsh"].Success && ( GetSecureSignedToken( "", signed, context) != cgiGet( "gxhash_" + fld)) )
					{
						context.HttpContext.Response.StatusCode = StatusCodes.Status403Forbidden;
						return;
					}
					field.SetValue( this, ( field.FieldType == typeof( string) ) ? text : ( field.FieldType == typeof( DateTime) ) ? context.localUtil.CToT( text) : Convert.ChangeType( NumberUtil.Val( text, "."), field.FieldType));
				}
			}
			handler.Invoke( this, null);
			foreach ( Match parm in parmPattern.Matches( metadata.Substring( outputs)) )
			{
				object value = GetType( ).GetField( parm.Groups["av"].Value, members).GetValue( this);
				if ( value is GXCombobox )
				{
					AssignProp( "", false, ((GXCombobox)value).Name, "Values", ((GXCombobox)value).ToJavascriptSource( ), true);
				}
				else
				{
					AssignAttri( "", false, parm.Groups["av"].Value, ( value is DateTime ) ? context.localUtil.TToC( (DateTime)value, 10, 8, 0, 3, "/", ":", " ") : Convert.ToString( value, CultureInfo.InvariantCulture));
				}
			}
			enableOutput( );
			AddString( context.getJSONResponse( ));
		}
	}
}
