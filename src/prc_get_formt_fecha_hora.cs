/*
 * Returns a script string for an attribute name by running another program,
 * aprc_get_formt_fecha_hora in namespace GeneXus.Programs, which is named as text and loaded when
 * executePrivate runs. It passes this procedure's context, the attribute name and an empty script
 * slot, then takes the slot's value after the call. execute, executeUdp and executeSubmit all
 * reach that same executePrivate after initialize, which only resets the error code. cleanup
 * closes connections only for a standalone instance.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Metadata;
using System.Threading;
namespace GeneXus.Programs
{
	public class prc_get_formt_fecha_hora : GXProcedure
	{
		public prc_get_formt_fecha_hora( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
		}

		public prc_get_formt_fecha_hora( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		new public void release( )
		{
		}

		public void execute( string aP0_GxAtributoName ,
                           out string aP1_GxScript )
		{
			this.GxAtributoName = aP0_GxAtributoName;
			// The script starts empty, so the output is "" if the callee leaves nothing usable in
			// args.
			this.GxScript = "" ;
			initialize();
			executePrivate();
			aP1_GxScript=this.GxScript;
		}

		public string executeUdp( string aP0_GxAtributoName )
		{
			execute(aP0_GxAtributoName, out aP1_GxScript);
			return GxScript ;
		}

		public void executeSubmit( string aP0_GxAtributoName ,
                                 out string aP1_GxScript )
		{
			prc_get_formt_fecha_hora objprc_get_formt_fecha_hora;
			// The worker runs on a separate instance, and the method returns as soon as it is
			// queued.
			objprc_get_formt_fecha_hora = new prc_get_formt_fecha_hora();
			objprc_get_formt_fecha_hora.GxAtributoName = aP0_GxAtributoName;
			objprc_get_formt_fecha_hora.GxScript = "" ;
			objprc_get_formt_fecha_hora.context.SetSubmitInitialConfig(context);
			objprc_get_formt_fecha_hora.initialize();
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objprc_get_formt_fecha_hora);
			aP1_GxScript=this.GxScript;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((prc_get_formt_fecha_hora)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// args is kept as a field so the second slot can be read back once the callee has run.
			args = new Object[] {(string)GxAtributoName,(string)GxScript} ;
			ClassLoader.Execute("aprc_get_formt_fecha_hora","GeneXus.Programs","aprc_get_formt_fecha_hora", new Object[] {context }, "execute", args);
			// The script is taken only when the array still has both slots; otherwise GxScript
			// keeps its empty starting value.
			if ( ( args != null ) && ( args.Length == 2 ) )
			{
				GxScript = (string)(args[1]) ;
			}
			this.cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only a standalone instance closes its connections; one built on a caller's context
			// leaves that to the caller.
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string GxAtributoName ;
		private string GxScript ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private Object[] args ;
		private string aP1_GxScript ;
	}
}
