/*
 * Looks up one identifier for an activity and hands it back as a long. When the type asked for is
 * "TABL_ID", the value comes straight from the web session. Otherwise it is the TARE_ID or
 * TARE_ACT_ID column of the first TAREA_ACTIVIDAD row whose event id matches. execute copies the
 * inputs into fields, then initialize wires the session and the one-row buffers into a
 * DataStoreProvider built on the helper class below. executePrivate then queries through cursor 0,
 * whose getResults fills those buffers. The result is 0 when the event id is blank, no row
 * matches, or the type is none of those names.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using System;

namespace GeneXus.Programs {
	public class prc_act_retornar_datos_actividad : GXProcedure {
		/// <summary>
		/// Standalone use builds a fresh context with its own data stores, and IsMain true makes
		/// cleanup close those connections.
		/// </summary>
		public prc_act_retornar_datos_actividad() {
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// When called from another program, this shares the caller's context, and IsMain false
		/// leaves closing its connections to that caller.
		/// </summary>
		public prc_act_retornar_datos_actividad( IGxContext context) {
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release() {
		}

		public void execute( string aP0_TARE_ACT_EVENTID ,
							 string aP1_Tipo ,
							 out long aP2_Id )
		{
			this.AV8TARE_ACT_EVENTID = aP0_TARE_ACT_EVENTID;
			this.AV9Tipo = aP1_Tipo;
			// The result is reset before the run, so every path that never assigns it returns 0.
			this.AV10Id = 0 ;
			initialize();
			executePrivate();
			aP2_Id=this.AV10Id;
		}

		public long executeUdp( string aP0_TARE_ACT_EVENTID ,
								string aP1_Tipo )
		{
			// The out argument lands in a field only to satisfy the call; the result is read back
			// from AV10Id.
			execute(aP0_TARE_ACT_EVENTID, aP1_Tipo, out aP2_Id);
			return AV10Id ;
		}

		public void executeSubmit( string aP0_TARE_ACT_EVENTID ,
								   string aP1_Tipo ,
								   out long aP2_Id )
		{
			// The work runs on a new instance whose context is seeded from this one by
			// SetSubmitInitialConfig. The method returns as soon as the work item is queued,
			// without waiting for it to finish.
			prc_act_retornar_datos_actividad objprc_act_retornar_datos_actividad;
			objprc_act_retornar_datos_actividad = new prc_act_retornar_datos_actividad();
			objprc_act_retornar_datos_actividad.AV8TARE_ACT_EVENTID = aP0_TARE_ACT_EVENTID;
			objprc_act_retornar_datos_actividad.AV9Tipo = aP1_Tipo;
			objprc_act_retornar_datos_actividad.AV10Id = 0 ;
			objprc_act_retornar_datos_actividad.context.SetSubmitInitialConfig(context);
			objprc_act_retornar_datos_actividad.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objprc_act_retornar_datos_actividad);
			aP2_Id=this.AV10Id;
		}

		private void executePrivateCatch( object stateInfo) {
			try {
				((prc_act_retornar_datos_actividad)stateInfo).executePrivate();
			}
			catch (Exception e) {
				// Failures on the worker thread are written to the event log before being
				// rethrown, since executeSubmit does not wait for the work item.
				GeneXus.Utils.GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		private void executePrivate()
		{
			// For "TABL_ID" the value comes from the session, not the database: the stored text is
			// parsed as a number with '.' as decimal point and cast to long, so a session value
			// "42" gives 42.
			if ( StringUtil.StrCmp(AV9Tipo, "TABL_ID") == 0 )
			{
				AV11TABL_ID = (long)(NumberUtil.Val( AV14WEBSESSION.Get("SES_TABL_ID"), "."));
				AV10Id = AV11TABL_ID;
				// cleanup must run here as well, because this return skips the call at the end of
				// the method.
				cleanup();
				return;
			}
			// An event id that is empty or only spaces skips the query and leaves the result 0.
			if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV8TARE_ACT_EVENTID)) )
			{
				/* Using cursor P00142 */
				pr_default.execute(0, new Object[] {AV8TARE_ACT_EVENTID});
				// Every path through the body ends in break, so at most the first matching row is
				// used. When execute reports status 101, the body never runs and the result stays
				// 0.
				while ( (pr_default.getStatus(0) != 101) )
				{
					// These lines copy the row that the provider wrote into the one-element buffer
					// arrays registered in initialize.
					A584TARE_ACT_EVENTID = P00142_A584TARE_ACT_EVENTID[0];
					n584TARE_ACT_EVENTID = P00142_n584TARE_ACT_EVENTID[0];
					A71TABL_ID = P00142_A71TABL_ID[0];
					A122TARE_ID = P00142_A122TARE_ID[0];
					A130TARE_ACT_ID = P00142_A130TARE_ACT_ID[0];
					if ( StringUtil.StrCmp(AV9Tipo, "TABL_ID") == 0 )
					{
						AV10Id = A71TABL_ID;
						break;
					}
					if ( StringUtil.StrCmp(AV9Tipo, "TARE_ID") == 0 )
					{
						AV10Id = A122TARE_ID;
						break;
					}
					if ( StringUtil.StrCmp(AV9Tipo, "TARE_ACT_ID") == 0 )
					{
						AV10Id = A130TARE_ACT_ID;
						break;
					}
					// Any other type name leaves the result 0.
					break;
				}
				// The cursor is closed after the loop because the break leaves it open.
				pr_default.close(0);
			}
			cleanup();
		}

		public override void cleanup()
		{
			CloseOpenCursors();
			// Only an instance that created its own context closes the connections; a shared
			// context belongs to the caller.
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
			// The session is taken here, so the "TABL_ID" branch of executePrivate depends on
			// initialize having run first.
			AV14WEBSESSION = context.GetSession();
			scmdbuf = "";
			P00142_A584TARE_ACT_EVENTID = new string[] {""} ;
			P00142_n584TARE_ACT_EVENTID = new bool[] {false} ;
			P00142_A71TABL_ID = new long[1] ;
			P00142_A122TARE_ID = new long[1] ;
			P00142_A130TARE_ACT_ID = new long[1] ;
			A584TARE_ACT_EVENTID = "";
			// The order of the buffer arrays is the buf index used by getResults: 0 is the event
			// id, 1 its null flag, 2 TABL_ID, 3 TARE_ID and 4 TARE_ACT_ID. Each array has length 1
			// and holds only the current row.
			this.pr_default = new DataStoreProvider(context, new prc_act_retornar_datos_actividad__default(),
				new Object[][] {
					new Object[] {
					P00142_A584TARE_ACT_EVENTID, P00142_n584TARE_ACT_EVENTID, P00142_A71TABL_ID, P00142_A122TARE_ID, P00142_A130TARE_ACT_ID
					}
				}
			);
			context.Gx_err = 0;
		}

		/// <summary>
		/// This holds the value handed back through execute's out parameter.
		/// </summary>
		private long AV10Id ;
		private long AV11TABL_ID ;
		private long A71TABL_ID ;
		private long A122TARE_ID ;
		private long A130TARE_ACT_ID ;
		private string scmdbuf ;
		private bool n584TARE_ACT_EVENTID ;
		private string AV8TARE_ACT_EVENTID ;
		private string AV9Tipo ;
		private string A584TARE_ACT_EVENTID ;
		private GeneXus.Http.IGxSession AV14WEBSESSION ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00142_A584TARE_ACT_EVENTID ;
		private bool[] P00142_n584TARE_ACT_EVENTID ;
		private long[] P00142_A71TABL_ID ;
		private long[] P00142_A122TARE_ID ;
		private long[] P00142_A130TARE_ACT_ID ;
		private long aP2_Id ;
	}

	/// <summary>
	/// This class supplies the cursor definition, column mapping and parameter binding for the
	/// query that executePrivate runs as cursor 0.
	/// </summary>
	public class prc_act_retornar_datos_actividad__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the statement is built on first use and then shared by every
			// instance.
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P00142", "SELECT TARE_ACT_EVENTID, TABL_ID, TARE_ID, TARE_ACT_ID FROM TAREA_ACTIVIDAD WHERE TARE_ACT_EVENTID = ? ORDER BY TARE_ACT_EVENTID")
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Result columns are numbered from 1 in SELECT order, and wasNull(1) records
				// whether the event id came back null.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 40) ;
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((long[]) buf[2])[0] = rslt.getLong(2) ;
					((long[]) buf[3])[0] = rslt.getLong(3) ;
					((long[]) buf[4])[0] = rslt.getLong(4) ;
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
					// The event id is bound to the statement's single ? placeholder.
					stmt.SetParameter(1, (string)parms[0]);
					return;
			}
		}
	}
}
