using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Master page of the activity pages. It runs the data area's start event and, on a POST, its
	/// events; then, unless the request is Ajax or a redirect or return is pending, it writes the
	/// document around the data area and its messages.
	/// </summary>
	public class mpg_seg_nuevo : GXMasterPage
	{
		public mpg_seg_nuevo( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void webExecute( )
		{
			if ( DataAreaObject.ExecuteStartEvent( ) != 0 )
			{
				return  ;
			}
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				DataAreaObject.DispatchEvents( ) ;
			}
			if ( ! context.isAjaxRequest( ) && ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) )
			{
				DataAreaObject.RenderHtmlHeaders( ) ;
				DataAreaObject.RenderHtmlOpenForm( ) ;
				DataAreaObject.RenderHtmlContent( ) ;
				RenderHtmlMessages( ) ;
				DataAreaObject.RenderHtmlCloseForm( ) ;
				context.WriteHtmlTextNl( "</body>") ;
				context.WriteHtmlTextNl( "</html>") ;
			}
		}

		protected void RenderHtmlMessages( )
		{
			context.WriteHtmlText( "<div id=\"gxErrorViewer\" class=\"gx_ev ErrorViewer\">") ;
			for ( int idxMsg = 1 ; idxMsg <= context.GX_msglist.ItemCount ; idxMsg++ )
			{
				context.WriteHtmlText( "<span class=\"gx-error-message\">") ;
				context.SendWebValue( context.GX_msglist.getItemText( idxMsg)) ;
				context.WriteHtmlText( "</span>") ;
			}
			context.WriteHtmlTextNl( "</div>") ;
		}
	}
}
