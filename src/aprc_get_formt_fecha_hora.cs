using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Gives the script that shows, in the input of the given name, the date-time picture the
	/// page reads (dd/mm/yyyy hh:mm) as its placeholder and tooltip.
	/// </summary>
	public class aprc_get_formt_fecha_hora : GXProcedure
	{
		public aprc_get_formt_fecha_hora( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_GxAtributoName ,
                           out string aP1_GxScript )
		{
			this.GxAtributoName = aP0_GxAtributoName;
			this.GxScript = "" ;
			initialize();
			executePrivate();
			aP1_GxScript=this.GxScript;
		}

		void executePrivate( )
		{
			GxScript = "<script type=\"text/javascript\">(function(e){if(e){e.placeholder=\"dd/mm/yyyy hh:mm\";e.title=e.placeholder;}})(document.getElementById(\""+GXUtil.EncodeJSConstant( GxAtributoName)+"\"));</script>";
			this.cleanup();
		}

		public override void initialize( )
		{
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string GxAtributoName ;
		private string GxScript ;
	}
}
