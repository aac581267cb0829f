/*
 * Recalculates the total minutes and hours for one activity row, identified by its table, task and
 * activity keys. A caller runs execute, or executeSubmit to run it on the thread pool. Either way
 * the three keys are stored, initialize builds the data-store providers, and executePrivate runs.
 * executePrivate sends the keys to the update cursor through the default helper's setParameters,
 * reads the returned keys into one-element buffers through getResults, commits, and cleans up. The
 * second helper serves the other data store and defines no cursors.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;

namespace GeneXus.Programs {
	public class prc_completardatos_actividad : GXProcedure {
		/// <summary>
		/// This is the standalone entry point: it builds its own context and loads the data stores,
		/// and IsMain makes cleanup close the connections.
		/// </summary>
		public prc_completardatos_actividad() {
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Used when another program calls this one: the caller's context is shared, and its
		/// connections stay open after cleanup.
		/// </summary>
		public prc_completardatos_actividad( IGxContext context) {
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release() {
		}

		public void execute( long aP0_TABL_ID ,
							 long aP1_TARE_ID ,
							 long aP2_TARE_ACT_ID )
		{
			this.AV10TABL_ID = aP0_TABL_ID;
			this.AV11TARE_ID = aP1_TARE_ID;
			this.AV9TARE_ACT_ID = aP2_TARE_ACT_ID;
			initialize();
			executePrivate();
		}

		public void executeSubmit( long aP0_TABL_ID ,
								   long aP1_TARE_ID ,
								   long aP2_TARE_ACT_ID )
		{
			prc_completardatos_actividad objprc_completardatos_actividad;
			// A fresh instance with its own context does the work, so this instance's fields are
			// left untouched, and SetSubmitInitialConfig carries the caller's settings over.
			objprc_completardatos_actividad = new prc_completardatos_actividad();
			objprc_completardatos_actividad.AV10TABL_ID = aP0_TABL_ID;
			objprc_completardatos_actividad.AV11TARE_ID = aP1_TARE_ID;
			objprc_completardatos_actividad.AV9TARE_ACT_ID = aP2_TARE_ACT_ID;
			objprc_completardatos_actividad.context.SetSubmitInitialConfig(context);
			objprc_completardatos_actividad.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objprc_completardatos_actividad);
		}

		private void executePrivateCatch( object stateInfo) {
			try {
				((prc_completardatos_actividad)stateInfo).executePrivate();
			}
			catch (Exception e) {
				// The error is logged and then rethrown, so it leaves the worker thread.
				GeneXus.Utils.GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		private void executePrivate()
		{
			/* Using cursor P00132 */
			pr_default.execute(0, new Object[] {AV10TABL_ID, AV11TARE_ID, AV9TARE_ACT_ID});
			// The keys are overwritten with those from the RETURNING row, and when a row matches
			// they equal the parameters, since the WHERE clause filters on all three.
			AV10TABL_ID = P00132_AV10TABL_ID[0];
			AV11TARE_ID = P00132_AV11TARE_ID[0];
			AV9TARE_ACT_ID = P00132_AV9TARE_ACT_ID[0];
			pr_default.close(0);

			// The update is committed here, before cleanup closes any connections.
			context.CommitDataStores("prc_completardatos_actividad", pr_default);
			cleanup();
		}

		public override void cleanup()
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}


		protected void CloseOpenCursors()
		{
		}

		public override void initialize()
		{
			// Each one-element array receives a field of the single returned row, and their order
			// in the pr_default table must match buf[0] to buf[2] in getResults.
			P00132_AV10TABL_ID = new long[1];
			P00132_AV11TARE_ID = new long[1];
			P00132_AV9TARE_ACT_ID = new long[1];
			this.pr_afprivado = new DataStoreProvider(context, new prc_completardatos_actividad__afprivado(),
				new Object[][] {
				}
			);
			this.pr_default = new DataStoreProvider(context, new prc_completardatos_actividad__default(),
				new Object[][] {
					new Object[] {
					P00132_AV10TABL_ID, P00132_AV11TARE_ID, P00132_AV9TARE_ACT_ID
					}
				}
			);
			context.Gx_err = 0;
		}

		private long AV10TABL_ID ;
		private long AV11TARE_ID ;
		private long AV9TARE_ACT_ID ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P00132_AV10TABL_ID ;
		private long[] P00132_AV11TARE_ID ;
		private long[] P00132_AV9TARE_ACT_ID ;
		private IDataStoreProvider pr_afprivado ;
	}

	public class prc_completardatos_actividad__afprivado : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
			   def = new CursorDef[] {
			 };
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
		}

		public override String getDataStoreName( )
		{
			return "AFPRIVADO";
		}
	}

	public class prc_completardatos_actividad__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// This is static, so the cursor definitions are built once and shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// P00132 sets the whole minutes from start to end and those minutes as hours with two
			// decimals (90 minutes give 1.50), and gives back the key of the activity it changed.
			if ( def == null )
			{
				// Minutes are cut to whole ones before hours are taken, so 3599 seconds give 59
				// minutes and 0.98 hours.
				def = new CursorDef[] {
					new CursorDef("P00132", "UPDATE TAREA_ACTIVIDAD SET TARE_ACT_MINTOT = (strftime('%s', TARE_ACT_HRA_FIN) - strftime('%s', TARE_ACT_HRA_INI)) / 60, TARE_ACT_HORTOT = ROUND(((strftime('%s', TARE_ACT_HRA_FIN) - strftime('%s', TARE_ACT_HRA_INI)) / 60) / 60.0, 2) WHERE TABL_ID = ? and TARE_ID = ? and TARE_ACT_ID = ? RETURNING TABL_ID, TARE_ID, TARE_ACT_ID")
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Columns are read from position 1, in the order of the RETURNING list.
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1) ;
					((long[]) buf[1])[0] = rslt.getLong(2) ;
					((long[]) buf[2])[0] = rslt.getLong(3) ;
					return;
			}
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					// Parameter positions 1 to 3 follow the three placeholders in the WHERE
					// clause.
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
			}
		}
	}
}
