/*
 * Builds a list of task records for a table id and a mode. It calls
 * prc_act_cargar_tareas_permitidos and copies each returned item, field by field, into a new
 * collection that goes back to the caller. Callers can use execute (result through an out
 * parameter), executeUdp (result as the return value) or executeSubmit (work queued on the thread
 * pool). initialize must run before executePrivate, because it allocates the working collections
 * and item objects that executePrivate fills. executePrivate ends by calling cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using System.Threading;
namespace GeneXus.Programs
{
	public class dtp_act_cargar_tareas_permitidas : GXProcedure
	{
		public dtp_act_cargar_tareas_permitidas( )
		{
			// Owns its own context, so IsMain is true and cleanup will close the connections.
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Shares the caller's context, so IsMain is false and cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public dtp_act_cargar_tareas_permitidas( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		new public void release( )
		{
		}

		public void execute( long aP0_TABL_ID ,
                           string aP1_Gx_mode ,
                           out GXBaseCollection<Sdtsdt_act_tarea> aP2_Gxm2rootcol )
		{
			this.AV5TABL_ID = aP0_TABL_ID;
			this.Gx_mode = aP1_Gx_mode;
			// A fresh collection on each call keeps results from earlier calls out of this run.
			this.Gxm2rootcol = new GXBaseCollection<Sdtsdt_act_tarea>( context, "sdt_act_tarea", "Intranetu8") ;
			initialize();
			executePrivate();
			aP2_Gxm2rootcol=this.Gxm2rootcol;
		}

		public GXBaseCollection<Sdtsdt_act_tarea> executeUdp( long aP0_TABL_ID ,
                                                              string aP1_Gx_mode )
		{
			// The out value lands in the aP2_Gxm2rootcol field, and the same result is returned
			// through Gxm2rootcol.
			execute(aP0_TABL_ID, aP1_Gx_mode, out aP2_Gxm2rootcol);
			return Gxm2rootcol ;
		}

		public void executeSubmit( long aP0_TABL_ID ,
                                 string aP1_Gx_mode ,
                                 out GXBaseCollection<Sdtsdt_act_tarea> aP2_Gxm2rootcol )
		{
			dtp_act_cargar_tareas_permitidas objdtp_act_cargar_tareas_permitidas;
			objdtp_act_cargar_tareas_permitidas = new dtp_act_cargar_tareas_permitidas();
			objdtp_act_cargar_tareas_permitidas.AV5TABL_ID = aP0_TABL_ID;
			objdtp_act_cargar_tareas_permitidas.Gx_mode = aP1_Gx_mode;
			objdtp_act_cargar_tareas_permitidas.Gxm2rootcol = new GXBaseCollection<Sdtsdt_act_tarea>( context, "sdt_act_tarea", "Intranetu8") ;
			// The new instance copies the submit settings from this context before it runs on
			// another thread.
			objdtp_act_cargar_tareas_permitidas.context.SetSubmitInitialConfig(context);
			objdtp_act_cargar_tareas_permitidas.initialize();
			// executePrivateCatch runs the work on a pool thread, so any exception is logged there
			// and not raised to this caller.
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objdtp_act_cargar_tareas_permitidas);
			aP2_Gxm2rootcol=this.Gxm2rootcol;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((dtp_act_cargar_tareas_permitidas)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is recorded in the event log under "Design" before it is rethrown.
				GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// The collection index starts at 1, so with 3 items the loop reads indexes 1, 2 and 3,
			// and with an empty result it does not run.
			AV14GXV2 = 1;
			GXt_objcol_Sdtsdt_act_tarea1 = AV13GXV1;
			new prc_act_cargar_tareas_permitidos(context ).execute(  AV5TABL_ID,  Gx_mode, out  GXt_objcol_Sdtsdt_act_tarea1) ;
			AV13GXV1 = GXt_objcol_Sdtsdt_act_tarea1;
			while ( AV14GXV2 <= AV13GXV1.Count )
			{
				AV7sdt_tarea_item = ((Sdtsdt_act_tarea)AV13GXV1.Item(AV14GXV2));
				// Each pass creates a new object, so no two entries in the result share one
				// instance.
				Gxm1sdt_act_tarea = new Sdtsdt_act_tarea(context);
				Gxm2rootcol.Add(Gxm1sdt_act_tarea, 0);
				// Ten fields are copied: table id, task id, description, client, requester,
				// priority, state and three dates.
				Gxm1sdt_act_tarea.gxTpr_Tabl_id = AV7sdt_tarea_item.gxTpr_Tabl_id;
				Gxm1sdt_act_tarea.gxTpr_Tare_id = AV7sdt_tarea_item.gxTpr_Tare_id;
				Gxm1sdt_act_tarea.gxTpr_Tare_descripcion = AV7sdt_tarea_item.gxTpr_Tare_descripcion;
				Gxm1sdt_act_tarea.gxTpr_Tare_cliente = AV7sdt_tarea_item.gxTpr_Tare_cliente;
				Gxm1sdt_act_tarea.gxTpr_Tare_solicitado = AV7sdt_tarea_item.gxTpr_Tare_solicitado;
				Gxm1sdt_act_tarea.gxTpr_Tare_prioridad = AV7sdt_tarea_item.gxTpr_Tare_prioridad;
				Gxm1sdt_act_tarea.gxTpr_Tare_estado = AV7sdt_tarea_item.gxTpr_Tare_estado;
				Gxm1sdt_act_tarea.gxTpr_Tare_fecha_sol = AV7sdt_tarea_item.gxTpr_Tare_fecha_sol;
				Gxm1sdt_act_tarea.gxTpr_Tare_fecha_inicio = AV7sdt_tarea_item.gxTpr_Tare_fecha_inicio;
				Gxm1sdt_act_tarea.gxTpr_Tare_fecha_ven = AV7sdt_tarea_item.gxTpr_Tare_fecha_ven;
				AV14GXV2 = (int)(AV14GXV2+1);
			}
			// cleanup runs once the copy loop finishes.
			this.cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance that created its own context closes the connections.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// These objects are replaced during executePrivate, but they keep the fields non-null
			// before then.
			AV13GXV1 = new GXBaseCollection<Sdtsdt_act_tarea>( context, "sdt_act_tarea", "Intranetu8");
			GXt_objcol_Sdtsdt_act_tarea1 = new GXBaseCollection<Sdtsdt_act_tarea>( context, "sdt_act_tarea", "Intranetu8");
			AV7sdt_tarea_item = new Sdtsdt_act_tarea(context);
			Gxm1sdt_act_tarea = new Sdtsdt_act_tarea(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// Position of the loop in AV13GXV1, counted from 1.
		/// </summary>
		private int AV14GXV2 ;
		private long AV5TABL_ID ;
		private string Gx_mode ;
		private GXBaseCollection<Sdtsdt_act_tarea> aP2_Gxm2rootcol ;
		private GXBaseCollection<Sdtsdt_act_tarea> Gxm2rootcol ;
		private GXBaseCollection<Sdtsdt_act_tarea> AV13GXV1 ;
		private GXBaseCollection<Sdtsdt_act_tarea> GXt_objcol_Sdtsdt_act_tarea1 ;
		private Sdtsdt_act_tarea AV7sdt_tarea_item ;
		private Sdtsdt_act_tarea Gxm1sdt_act_tarea ;
	}
}
