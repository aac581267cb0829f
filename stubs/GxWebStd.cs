// Stand-in of the generator's runtime library: the HTML of a page's controls. A page works as a
// plain HTML form: an invisible attribute is a hidden field, a disabled edit is read-only, and a
// disabled combo box posts its value through a hidden field of the same name.
using System.Net;
using GeneXus.Application;
using GeneXus.WebControls;

namespace GeneXus.Http
{
	public static class GxWebStd
	{
		static string Attribute( string name ,
		                         string value )
		{
			return " " + name + "=\"" + WebUtility.HtmlEncode( value) + "\"";
		}

		/// <summary>
		/// Gives the hidden field its value; SendState writes the hidden fields into the form.
		/// </summary>
		public static void gx_hidden_field( IGxContext context ,
		                                    string name ,
		                                    string value )
		{
			((GxContext)context).hiddens[name] = value ?? "";
		}

		public static bool gx_redirect( IGxContext context )
		{
			return context.WillRedirect( );
		}

		/// <summary>
		/// The headers of a background call's answer, which is never kept in a cache.
		/// </summary>
		public static void set_html_headers( IGxContext context ,
		                                     int status ,
		                                     string contentType ,
		                                     string charset )
		{
			context.GX_webresponse.AppendHeader( "Cache-Control", "no-cache");
		}

		public static void ClassAttribute( IGxContext context ,
		                                   string className )
		{
			context.WriteHtmlText( Attribute( "class", className));
		}

		/// <summary>
		/// The start of the document up to the meta tags of its head.
		/// </summary>
		public static void gx_html_headers( IGxContext context ,
		                                    GXWebListControl meta )
		{
			context.WriteHtmlTextNl( "<!DOCTYPE html>");
			context.WriteHtmlTextNl( "<html>");
			context.WriteHtmlTextNl( "<head>");
			context.WriteHtmlTextNl( "<meta charset=\"utf-8\"/>");
			for ( int i = 1; i <= meta.ItemCount; i++ )
			{
				context.WriteHtmlTextNl( "<meta" + Attribute( "name", meta.getItemValue( i)) + Attribute( "content", meta.getItemText( i)) + "/>");
			}
		}

		public static void gx_div_start( IGxContext context ,
		                                 string id ,
		                                 string className )
		{
			context.WriteHtmlTextNl( "<div" + Attribute( "id", id) + Attribute( "class", className) + ">");
		}

		public static void gx_div_end( IGxContext context )
		{
			context.WriteHtmlTextNl( "</div>");
		}

		/// <summary>
		/// Format 1 writes the caption as HTML, 0 as text.
		/// </summary>
		public static void gx_label_ctrl( IGxContext context ,
		                                  string id ,
		                                  string caption ,
		                                  string className ,
		                                  int visible ,
		                                  int format )
		{
			if ( visible != 0 )
			{
				context.WriteHtmlTextNl( "<span" + Attribute( "id", id) + Attribute( "class", className) + ">" + ( ( format == 1 ) ? caption : WebUtility.HtmlEncode( caption)) + "</span>");
			}
		}

		public static void gx_single_line_edit( IGxContext context ,
		                                        string id ,
		                                        string value ,
		                                        string label ,
		                                        string className ,
		                                        int visible ,
		                                        int enabled )
		{
			if ( visible == 0 )
			{
				context.WriteHtmlTextNl( "<input type=\"hidden\"" + Attribute( "name", id) + Attribute( "id", id) + Attribute( "value", value) + "/>");
				return;
			}
			context.WriteHtmlTextNl( "<label" + Attribute( "for", id) + ">" + WebUtility.HtmlEncode( label) + "</label>");
			context.WriteHtmlTextNl( "<input type=\"text\"" + Attribute( "name", id) + Attribute( "id", id) + Attribute( "value", value) + Attribute( "class", className) + ( ( enabled == 0 ) ? " readonly" : "") + "/>");
		}

		public static void gx_combobox_ctrl1( IGxContext context ,
		                                      GXCombobox combo ,
		                                      string id ,
		                                      string label ,
		                                      string className )
		{
			context.WriteHtmlTextNl( "<label" + Attribute( "for", id) + ">" + WebUtility.HtmlEncode( label) + "</label>");
			context.WriteHtmlTextNl( "<select" + Attribute( "name", id) + Attribute( "id", id) + Attribute( "class", className) + ( ( combo.Enabled == 0 ) ? " disabled" : "") + ">");
			for ( int i = 1; i <= combo.ItemCount; i++ )
			{
				context.WriteHtmlTextNl( "<option" + Attribute( "value", combo.getItemValue( i)) + ( ( combo.getItemValue( i) == combo.CurrentValue ) ? " selected" : "") + ">" + WebUtility.HtmlEncode( combo.getItemText( i)) + "</option>");
			}
			context.WriteHtmlTextNl( "</select>");
			if ( combo.Enabled == 0 )
			{
				context.WriteHtmlTextNl( "<input type=\"hidden\"" + Attribute( "name", id) + Attribute( "value", combo.CurrentValue) + "/>");
			}
		}

		public static void gx_bitmap( IGxContext context ,
		                              string id ,
		                              string url ,
		                              string link ,
		                              int visible )
		{
			if ( visible != 0 )
			{
				string image = "<img" + Attribute( "id", id) + Attribute( "src", url) + " alt=\"...\"/>";
				context.WriteHtmlTextNl( ( link.Length > 0 ) ? "<a" + Attribute( "href", link) + ">" + image + "</a>" : image);
			}
		}

		/// <summary>
		/// A button with an event name posts the form with that name in _EventName; one without
		/// has no server event.
		/// </summary>
		public static void gx_button_ctrl( IGxContext context ,
		                                   string id ,
		                                   string caption ,
		                                   string eventName ,
		                                   string className ,
		                                   int visible ,
		                                   int enabled )
		{
			if ( visible != 0 )
			{
				string kind = ( eventName.Length > 0 ) ? "submit\" name=\"_EventName\"" + Attribute( "value", eventName) : "button\"";
				context.WriteHtmlTextNl( "<button type=\"" + kind + Attribute( "id", id) + Attribute( "class", className) + ( ( enabled == 0 ) ? " disabled" : "") + ">" + WebUtility.HtmlEncode( caption) + "</button>");
			}
		}
	}
}
