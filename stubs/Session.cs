// Stand-in of the generator's runtime library: the web session (ASP.NET Core's, or one kept in
// memory for a run outside any request), the response headers and the message list.
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;
using GeneXus.Application;

namespace GeneXus.Http
{
	public interface IGxSession
	{
		string Get( string key );
		void Set( string key , string value );
	}

	public class GxSession : IGxSession
	{
		readonly ISession session;
		readonly Dictionary<string, string> values = new Dictionary<string, string>( );

		public GxSession( ISession session )
		{
			this.session = session;
		}

		public string Get( string key )
		{
			string value;
			return ( session != null ) ? session.GetString( key) ?? "" : ( values.TryGetValue( key, out value) ? value : "");
		}

		public void Set( string key ,
		                 string value )
		{
			if ( session != null )
			{
				session.SetString( key, value);
			}
			else
			{
				values[key] = value;
			}
		}
	}

	public class GxHttpResponse
	{
		readonly IGxContext context;

		public GxHttpResponse( IGxContext context )
		{
			this.context = context;
		}

		public void AppendHeader( string name ,
		                          string value )
		{
			context.HttpContext?.Response.Headers.Append( name, value);
		}
	}
}

namespace GeneXus.Utils
{
	/// <summary>
	/// The messages of a request: text, type (0 information, 1 error), identifier and the
	/// attribute it is about.
	/// </summary>
	public class msglist
	{
		public readonly List<Dictionary<string, object>> Items = new List<Dictionary<string, object>>( );

		public void addItem( string text ,
		                     int type ,
		                     string att )
		{
			addItem( text, "", type, att);
		}

		public void addItem( string text ,
		                     int type ,
		                     string att ,
		                     bool fromServer )
		{
			addItem( text, "", type, att);
		}

		public void addItem( string text ,
		                     string id ,
		                     int type ,
		                     string att )
		{
			Items.Add( new Dictionary<string, object> { { "text", text }, { "id", id }, { "type", type }, { "att", att } });
		}

		public int ItemCount
		{
			get { return Items.Count; }
		}

		public string getItemText( int index )
		{
			return (string)Items[index - 1]["text"];
		}
	}
}
