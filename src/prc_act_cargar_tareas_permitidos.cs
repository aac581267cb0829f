/*
 * Builds the list of tasks of one board that the signed-in user may choose, taking the user code
 * from the session key SES_CODIGO_USUARIO. executePrivate settles the mode first. S111 then adds
 * the active tasks the user registered, and S121 adds the active tasks where the user is a
 * responsible but someone else registered. Both read through dynamic cursors whose SQL the helper
 * class builds on each run. In insert mode, which a blank mode defaults to, tasks whose state type
 * is 3 are left out. Each item carries only the board id, task id and description.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using System;

namespace GeneXus.Programs {
	public class prc_act_cargar_tareas_permitidos : GXProcedure {
		/// <summary>
		/// With its own context, the data stores are loaded here, and IsMain makes cleanup close
		/// the connections when the run ends.
		/// </summary>
		public prc_act_cargar_tareas_permitidos() {
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// This constructor shares the caller's context, so initialize reads the caller's session
		/// and the connections stay open after cleanup.
		/// </summary>
		public prc_act_cargar_tareas_permitidos( IGxContext context) {
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release() {
		}

		public void execute( long aP0_TABL_ID ,
							 string aP1_modo ,
							 out GXBaseCollection<Sdtsdt_act_tarea> aP2_sdt_tarea )
		{
			this.AV8TABL_ID = aP0_TABL_ID;
			this.AV9modo = aP1_modo;
			// A new empty collection is made on every call, so rows from an earlier run on the
			// same instance are not kept.
			this.AV10sdt_tarea = new GXBaseCollection<Sdtsdt_act_tarea>( context, "sdt_act_tarea", "Intranetu8") ;
			initialize();
			executePrivate();
			aP2_sdt_tarea=this.AV10sdt_tarea;
		}

		public GXBaseCollection<Sdtsdt_act_tarea> executeUdp( long aP0_TABL_ID ,
															  string aP1_modo )
		{
			// execute writes its out value to a field; the list itself is returned from
			// AV10sdt_tarea.
			execute(aP0_TABL_ID, aP1_modo, out aP2_sdt_tarea);
			return AV10sdt_tarea ;
		}

		public void executeSubmit( long aP0_TABL_ID ,
								   string aP1_modo ,
								   out GXBaseCollection<Sdtsdt_act_tarea> aP2_sdt_tarea )
		{
			prc_act_cargar_tareas_permitidos objprc_act_cargar_tareas_permitidos;
			// A new instance with its own context is filled and queued on the thread pool. This
			// call does not wait for that run to finish.
			objprc_act_cargar_tareas_permitidos = new prc_act_cargar_tareas_permitidos();
			objprc_act_cargar_tareas_permitidos.AV8TABL_ID = aP0_TABL_ID;
			objprc_act_cargar_tareas_permitidos.AV9modo = aP1_modo;
			objprc_act_cargar_tareas_permitidos.AV10sdt_tarea = new GXBaseCollection<Sdtsdt_act_tarea>( context, "sdt_act_tarea", "Intranetu8") ;
			objprc_act_cargar_tareas_permitidos.context.SetSubmitInitialConfig(context);
			objprc_act_cargar_tareas_permitidos.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objprc_act_cargar_tareas_permitidos);
			aP2_sdt_tarea=this.AV10sdt_tarea;
		}

		private void executePrivateCatch( object stateInfo) {
			try {
				((prc_act_cargar_tareas_permitidos)stateInfo).executePrivate();
			}
			catch (Exception e) {
				// A failure on the worker thread is written to the event log and then thrown
				// again.
				GeneXus.Utils.GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		private void executePrivate()
		{
			// A mode that is null, empty or only blanks counts as "INS". That is the only value
			// the SQL builders treat differently, so any other mode, such as an update mode, also
			// lists tasks of state type 3.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9modo)) )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = AV9modo;
			}
			// The user code is the one the sign-in stored in the session. The board id is the one
			// the caller passed.
			AV12USUARIO_REG = AV13WEBSESSION.Get("SES_CODIGO_USUARIO");
			// S111 runs first and S121 second, and both add their rows to the same collection.
			S111 ();
			if ( returnInSub )
			{
				cleanup();
				return;
			}
			S121 ();
			cleanup();
		}

		/// <summary>
		/// The values given to dynParam must stay in the order and types that getDynamicStatement
		/// casts them to for cursor 0. Only the board id and user code given to execute are bound
		/// into the SQL.
		/// </summary>
		protected void S111( )
		{
			/* Using cursor P002Y2 */
			pr_default.dynParam(0, new Object[]{ new Object[]{
													Gx_mode ,
													A601TARE_EST_TIPO ,
													A124TARE_USUARIO_REG ,
													AV12USUARIO_REG ,
													AV8TABL_ID ,
													A71TABL_ID ,
													A127TARE_EST_REG } ,
													new int[] {
													7, 2, 10, 7, 10, 7, 4, 4, 7, 10
													}
			});
			pr_default.execute(0, new Object[] {AV8TABL_ID, AV12USUARIO_REG});
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Each pass copies the one-row buffers that the provider filled for the current
				// row. The n flags hold what wasNull reported for the matching column.
				A123TARE_ESTADO = P002Y2_A123TARE_ESTADO[0];
				n123TARE_ESTADO = P002Y2_n123TARE_ESTADO[0];
				A127TARE_EST_REG = P002Y2_A127TARE_EST_REG[0];
				n127TARE_EST_REG = P002Y2_n127TARE_EST_REG[0];
				A601TARE_EST_TIPO = P002Y2_A601TARE_EST_TIPO[0];
				n601TARE_EST_TIPO = P002Y2_n601TARE_EST_TIPO[0];
				A124TARE_USUARIO_REG = P002Y2_A124TARE_USUARIO_REG[0];
				n124TARE_USUARIO_REG = P002Y2_n124TARE_USUARIO_REG[0];
				A71TABL_ID = P002Y2_A71TABL_ID[0];
				A122TARE_ID = P002Y2_A122TARE_ID[0];
				A598TARE_DESCRIPCION = P002Y2_A598TARE_DESCRIPCION[0];
				n598TARE_DESCRIPCION = P002Y2_n598TARE_DESCRIPCION[0];
				A601TARE_EST_TIPO = P002Y2_A601TARE_EST_TIPO[0];
				n601TARE_EST_TIPO = P002Y2_n601TARE_EST_TIPO[0];
				// A new item is made for each row, with only three of its fields set. The others
				// keep the defaults from Sdtsdt_act_tarea.initialize.
				AV11sdt_tarea_item = new Sdtsdt_act_tarea(context);
				AV11sdt_tarea_item.gxTpr_Tabl_id = A71TABL_ID;
				AV11sdt_tarea_item.gxTpr_Tare_id = A122TARE_ID;
				AV11sdt_tarea_item.gxTpr_Tare_descripcion = A598TARE_DESCRIPCION;
				AV10sdt_tarea.Add(AV11sdt_tarea_item, 0);
				// readNext fetches the next row into the same buffers. The loop ends when the
				// status becomes 101, after the last row.
				pr_default.readNext(0);
			}
			// The first cursor is closed once its rows are read, before S121 opens the second one.
			pr_default.close(0);
		}

		protected void S121( )
		{
			/* Using cursor P002Y3 */
			pr_default.dynParam(1, new Object[]{ new Object[]{
													Gx_mode ,
													A601TARE_EST_TIPO ,
													A124TARE_USUARIO_REG ,
													AV12USUARIO_REG ,
													A127TARE_EST_REG ,
													AV8TABL_ID ,
													A71TABL_ID ,
													A129TARE_RESP_USUARIO } ,
													new int[] {
													7, 2, 10, 7, 10, 7, 7, 10, 4, 4, 7
													}
			});
			// The user code is passed twice because the statement has two placeholders for it. One
			// matches the responsible user; the other excludes tasks this user registered, which
			// S111 has already added.
			pr_default.execute(1, new Object[] {AV8TABL_ID, AV12USUARIO_REG, AV12USUARIO_REG});
			while ( (pr_default.getStatus(1) != 101) )
			{
				A123TARE_ESTADO = P002Y3_A123TARE_ESTADO[0];
				n123TARE_ESTADO = P002Y3_n123TARE_ESTADO[0];
				A129TARE_RESP_USUARIO = P002Y3_A129TARE_RESP_USUARIO[0];
				A601TARE_EST_TIPO = P002Y3_A601TARE_EST_TIPO[0];
				n601TARE_EST_TIPO = P002Y3_n601TARE_EST_TIPO[0];
				A127TARE_EST_REG = P002Y3_A127TARE_EST_REG[0];
				n127TARE_EST_REG = P002Y3_n127TARE_EST_REG[0];
				A124TARE_USUARIO_REG = P002Y3_A124TARE_USUARIO_REG[0];
				n124TARE_USUARIO_REG = P002Y3_n124TARE_USUARIO_REG[0];
				A71TABL_ID = P002Y3_A71TABL_ID[0];
				A122TARE_ID = P002Y3_A122TARE_ID[0];
				A598TARE_DESCRIPCION = P002Y3_A598TARE_DESCRIPCION[0];
				n598TARE_DESCRIPCION = P002Y3_n598TARE_DESCRIPCION[0];
				A123TARE_ESTADO = P002Y3_A123TARE_ESTADO[0];
				n123TARE_ESTADO = P002Y3_n123TARE_ESTADO[0];
				A127TARE_EST_REG = P002Y3_A127TARE_EST_REG[0];
				n127TARE_EST_REG = P002Y3_n127TARE_EST_REG[0];
				A124TARE_USUARIO_REG = P002Y3_A124TARE_USUARIO_REG[0];
				n124TARE_USUARIO_REG = P002Y3_n124TARE_USUARIO_REG[0];
				A598TARE_DESCRIPCION = P002Y3_A598TARE_DESCRIPCION[0];
				n598TARE_DESCRIPCION = P002Y3_n598TARE_DESCRIPCION[0];
				A601TARE_EST_TIPO = P002Y3_A601TARE_EST_TIPO[0];
				n601TARE_EST_TIPO = P002Y3_n601TARE_EST_TIPO[0];
				// As in S111, each row gets a new item with only the board id, task id and
				// description set.
				AV11sdt_tarea_item = new Sdtsdt_act_tarea(context);
				AV11sdt_tarea_item.gxTpr_Tabl_id = A71TABL_ID;
				AV11sdt_tarea_item.gxTpr_Tare_id = A122TARE_ID;
				AV11sdt_tarea_item.gxTpr_Tare_descripcion = A598TARE_DESCRIPCION;
				AV10sdt_tarea.Add(AV11sdt_tarea_item, 0);
				pr_default.readNext(1);
			}
			pr_default.close(1);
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
			// Resets the state and creates the one-row buffers that the provider fills, one value
			// array and, for nullable columns, one flag array per column.
			Gx_mode = "";
			AV12USUARIO_REG = "";
			// The session is taken from whatever context this instance was given, so the user code
			// read in executePrivate depends on that context.
			AV13WEBSESSION = context.GetSession();
			scmdbuf = "";
			A124TARE_USUARIO_REG = "";
			A127TARE_EST_REG = "";
			P002Y2_A123TARE_ESTADO = new long[1] ;
			P002Y2_n123TARE_ESTADO = new bool[] {false} ;
			P002Y2_A127TARE_EST_REG = new string[] {""} ;
			P002Y2_n127TARE_EST_REG = new bool[] {false} ;
			P002Y2_A601TARE_EST_TIPO = new short[1] ;
			P002Y2_n601TARE_EST_TIPO = new bool[] {false} ;
			P002Y2_A124TARE_USUARIO_REG = new string[] {""} ;
			P002Y2_n124TARE_USUARIO_REG = new bool[] {false} ;
			P002Y2_A71TABL_ID = new long[1] ;
			P002Y2_A122TARE_ID = new long[1] ;
			P002Y2_A598TARE_DESCRIPCION = new string[] {""} ;
			P002Y2_n598TARE_DESCRIPCION = new bool[] {false} ;
			A598TARE_DESCRIPCION = "";
			AV11sdt_tarea_item = new Sdtsdt_act_tarea(context);
			A129TARE_RESP_USUARIO = "";
			P002Y3_A123TARE_ESTADO = new long[1] ;
			P002Y3_n123TARE_ESTADO = new bool[] {false} ;
			P002Y3_A129TARE_RESP_USUARIO = new string[] {""} ;
			P002Y3_A601TARE_EST_TIPO = new short[1] ;
			P002Y3_n601TARE_EST_TIPO = new bool[] {false} ;
			P002Y3_A127TARE_EST_REG = new string[] {""} ;
			P002Y3_n127TARE_EST_REG = new bool[] {false} ;
			P002Y3_A124TARE_USUARIO_REG = new string[] {""} ;
			P002Y3_n124TARE_USUARIO_REG = new bool[] {false} ;
			P002Y3_A71TABL_ID = new long[1] ;
			P002Y3_A122TARE_ID = new long[1] ;
			P002Y3_A598TARE_DESCRIPCION = new string[] {""} ;
			P002Y3_n598TARE_DESCRIPCION = new bool[] {false} ;
			// Each inner array lists one cursor's buffers. Their order must match that cursor's
			// buf indexes in getResults; for example, index 10 of cursor 0 is the description and
			// index 11 is its null flag.
			this.pr_default = new DataStoreProvider(context, new prc_act_cargar_tareas_permitidos__default(),
				new Object[][] {
					new Object[] {
					P002Y2_A123TARE_ESTADO, P002Y2_n123TARE_ESTADO, P002Y2_A127TARE_EST_REG, P002Y2_n127TARE_EST_REG, P002Y2_A601TARE_EST_TIPO, P002Y2_n601TARE_EST_TIPO, P002Y2_A124TARE_USUARIO_REG, P002Y2_n124TARE_USUARIO_REG, P002Y2_A71TABL_ID, P002Y2_A122TARE_ID,
					P002Y2_A598TARE_DESCRIPCION, P002Y2_n598TARE_DESCRIPCION
					}
					,
					new Object[] {
					P002Y3_A123TARE_ESTADO, P002Y3_n123TARE_ESTADO, P002Y3_A129TARE_RESP_USUARIO, P002Y3_A601TARE_EST_TIPO, P002Y3_n601TARE_EST_TIPO, P002Y3_A127TARE_EST_REG, P002Y3_n127TARE_EST_REG, P002Y3_A124TARE_USUARIO_REG, P002Y3_n124TARE_USUARIO_REG, P002Y3_A71TABL_ID, P002Y3_A122TARE_ID,
					P002Y3_A598TARE_DESCRIPCION, P002Y3_n598TARE_DESCRIPCION
					}
				}
			);
			context.Gx_err = 0;
		}

		private short A601TARE_EST_TIPO ;
		private long AV8TABL_ID ;
		private long A71TABL_ID ;
		private long A123TARE_ESTADO ;
		private long A122TARE_ID ;
		private string Gx_mode ;
		private string scmdbuf ;
		private bool returnInSub ;
		private bool n123TARE_ESTADO ;
		private bool n127TARE_EST_REG ;
		private bool n601TARE_EST_TIPO ;
		private bool n124TARE_USUARIO_REG ;
		private bool n598TARE_DESCRIPCION ;
		private string AV9modo ;
		private string AV12USUARIO_REG ;
		private string A124TARE_USUARIO_REG ;
		private string A127TARE_EST_REG ;
		private string A598TARE_DESCRIPCION ;
		private string A129TARE_RESP_USUARIO ;
		private GeneXus.Http.IGxSession AV13WEBSESSION ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P002Y2_A123TARE_ESTADO ;
		private bool[] P002Y2_n123TARE_ESTADO ;
		private string[] P002Y2_A127TARE_EST_REG ;
		private bool[] P002Y2_n127TARE_EST_REG ;
		private short[] P002Y2_A601TARE_EST_TIPO ;
		private bool[] P002Y2_n601TARE_EST_TIPO ;
		private string[] P002Y2_A124TARE_USUARIO_REG ;
		private bool[] P002Y2_n124TARE_USUARIO_REG ;
		private long[] P002Y2_A71TABL_ID ;
		private long[] P002Y2_A122TARE_ID ;
		private string[] P002Y2_A598TARE_DESCRIPCION ;
		private bool[] P002Y2_n598TARE_DESCRIPCION ;
		private long[] P002Y3_A123TARE_ESTADO ;
		private bool[] P002Y3_n123TARE_ESTADO ;
		private string[] P002Y3_A129TARE_RESP_USUARIO ;
		private short[] P002Y3_A601TARE_EST_TIPO ;
		private bool[] P002Y3_n601TARE_EST_TIPO ;
		private string[] P002Y3_A127TARE_EST_REG ;
		private bool[] P002Y3_n127TARE_EST_REG ;
		private string[] P002Y3_A124TARE_USUARIO_REG ;
		private bool[] P002Y3_n124TARE_USUARIO_REG ;
		private long[] P002Y3_A71TABL_ID ;
		private long[] P002Y3_A122TARE_ID ;
		private string[] P002Y3_A598TARE_DESCRIPCION ;
		private bool[] P002Y3_n598TARE_DESCRIPCION ;
		private GXBaseCollection<Sdtsdt_act_tarea> aP2_sdt_tarea ;
		private GXBaseCollection<Sdtsdt_act_tarea> AV10sdt_tarea ;
		private Sdtsdt_act_tarea AV11sdt_tarea_item ;
	}

	/// <summary>
	/// Supplies the two cursors of the procedure: it builds their SQL per run, binds their
	/// parameters and copies each fetched row into the buffers.
	/// </summary>
	public class prc_act_cargar_tareas_permitidos__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Tasks of the board, active, registered by the user; in insert mode not closed (state
		/// type 3).
		/// </summary>
		protected Object[] conditional_P002Y2( IGxContext context ,
											   string Gx_mode ,
											   short A601TARE_EST_TIPO ,
											   string A124TARE_USUARIO_REG ,
											   string AV12USUARIO_REG ,
											   long AV8TABL_ID ,
											   long A71TABL_ID ,
											   string A127TARE_EST_REG )
		{
			string scmdbuf;
			// The flag array is never written, so it stays all zero and setParameters binds both
			// parameters. A non-zero flag would make it skip its parameter.
			short[] GXv_int1 = new short[2];
			Object[] GXv_Object2 = new Object[2];
			// The LEFT JOIN keeps a task whose state has no row in TAREA_ESTADO; for such a task
			// the state type comes back NULL.
			scmdbuf = "SELECT T1.TARE_ESTADO, T1.TARE_EST_REG, T2.TARE_EST_TIPO, T1.TARE_USUARIO_REG, T1.TABL_ID, T1.TARE_ID, T1.TARE_DESCRIPCION FROM (TAREA T1 LEFT JOIN TAREA_ESTADO T2 ON T2.TARE_ESTADO = T1.TARE_ESTADO) WHERE (T1.TABL_ID = ?) and (T1.TARE_EST_REG = 'A') and (T1.TARE_USUARIO_REG = ?)";
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				// COALESCE turns a missing state type into 0, so in insert mode a task with no
				// matching state row is still listed. Only type 3 is dropped.
				scmdbuf += " and (COALESCE(T2.TARE_EST_TIPO, 0) <> 3)";
			}
			scmdbuf += " ORDER BY T1.TABL_ID";
			// Element 0 carries the SQL text and element 1 carries the parameter flags that
			// setParameters reads.
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		/// <summary>
		/// Tasks of the board, active, of which the user is a responsible and that someone else
		/// registered; in insert mode not closed.
		/// </summary>
		protected Object[] conditional_P002Y3( IGxContext context ,
											   string Gx_mode ,
											   short A601TARE_EST_TIPO ,
											   string A124TARE_USUARIO_REG ,
											   string AV12USUARIO_REG ,
											   string A127TARE_EST_REG ,
											   long AV8TABL_ID ,
											   long A71TABL_ID ,
											   string A129TARE_RESP_USUARIO )
		{
			string scmdbuf;
			// There are three zero flags, so the board id, the responsible user and the
			// registering user are all bound.
			short[] GXv_int3 = new short[3];
			Object[] GXv_Object4 = new Object[2];
			// Because of TARE_USUARIO_REG <> ?, none of S111's rows come back here. A task whose
			// registering user is NULL matches neither query, since both the = and the <> test are
			// not true for NULL.
			scmdbuf = "SELECT T2.TARE_ESTADO, T1.TARE_RESP_USUARIO, T3.TARE_EST_TIPO, T2.TARE_EST_REG, T2.TARE_USUARIO_REG, T1.TABL_ID, T1.TARE_ID, T2.TARE_DESCRIPCION FROM ((TAREA_RESPONSABLE T1 INNER JOIN TAREA T2 ON T2.TABL_ID = T1.TABL_ID AND T2.TARE_ID = T1.TARE_ID) LEFT JOIN TAREA_ESTADO T3 ON T3.TARE_ESTADO = T2.TARE_ESTADO) WHERE (T1.TABL_ID = ?) and (T1.TARE_RESP_USUARIO = ?) and (T2.TARE_USUARIO_REG <> ?) and (T2.TARE_EST_REG = 'A')";
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				scmdbuf += " and (COALESCE(T3.TARE_EST_TIPO, 0) <> 3)";
			}
			scmdbuf += " ORDER BY T1.TABL_ID";
			GXv_Object4[0] = scmdbuf;
			GXv_Object4[1] = GXv_int3;
			return GXv_Object4 ;
		}

		public override Object[] getDynamicStatement( int cursor ,
													  IGxContext context ,
													  Object[] dynConstraints )
		{
			switch ( cursor )
			{
				case 0 :
					// The casts follow the order of the values S111 and S121 give dynParam.
					// Changing one side without the other makes a cast fail at run time.
					return conditional_P002Y2(context, (string)dynConstraints[0] , (short)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (long)dynConstraints[4] , (long)dynConstraints[5] , (string)dynConstraints[6] );
				case 1 :
					return conditional_P002Y3(context, (string)dynConstraints[0] , (short)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (long)dynConstraints[5] , (long)dynConstraints[6] , (string)dynConstraints[7] );
			}
			// Any other cursor number is handed to the base class.
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// The index of each cursor here is the number that S111 and S121 pass to dynParam,
			// execute, readNext and close.
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// The text "scmdbuf" is not the SQL that runs. These cursors take their statement
				// from getDynamicStatement on each run.
				def = new CursorDef[] {
					new CursorDef("P002Y2", "scmdbuf")
					,new CursorDef("P002Y3", "scmdbuf")
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Cursor 0 fills twelve buffers. Each nullable column's value is followed by its
				// wasNull flag, which must be read right after that column. TABL_ID and TARE_ID,
				// columns 5 and 6, have no flag. The widths 1, 10 and 200 are the lengths read for
				// the registration mark, the user code and the description.
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1) ;
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 1) ;
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((short[]) buf[4])[0] = rslt.getShort(3) ;
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getString(4, 10) ;
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((long[]) buf[8])[0] = rslt.getLong(5) ;
					((long[]) buf[9])[0] = rslt.getLong(6) ;
					((string[]) buf[10])[0] = rslt.getString(7, 200) ;
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					return;
				// Cursor 1 fills thirteen buffers. The responsible user, column 2, has no null
				// flag, because the WHERE clause matches it to the user code and so it cannot be
				// NULL.
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1) ;
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 10) ;
					((short[]) buf[3])[0] = rslt.getShort(3) ;
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getString(4, 1) ;
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					((string[]) buf[7])[0] = rslt.getString(5, 10) ;
					((bool[]) buf[8])[0] = rslt.wasNull(5);
					((long[]) buf[9])[0] = rslt.getLong(6) ;
					((long[]) buf[10])[0] = rslt.getLong(7) ;
					((string[]) buf[11])[0] = rslt.getString(8, 200) ;
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					return;
			}
		}

		/// <summary>
		/// The first values are the dynamic statement's flags, one per parameter that it may leave
		/// out (0: the parameter is used); the cursor's own parameters follow them.
		/// </summary>
		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			short sIdx ;
			switch ( cursor )
			{
				case 0 :
					// sIdx counts only the parameters that are kept, so the placeholders stay
					// numbered from 1 without gaps. With both flags at 0, the board id binds as 1
					// and the user code as 2.
					sIdx = 0;
					if ( (short)parms[0] == 0 )
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter(sIdx, (long)parms[2]);
					}
					if ( (short)parms[1] == 0 )
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter(sIdx, (string)parms[3]);
					}
					return;
				case 1 :
					// With three zero flags, the board id binds as 1 and the user code binds as
					// both 2 and 3.
					sIdx = 0;
					if ( (short)parms[0] == 0 )
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter(sIdx, (long)parms[3]);
					}
					if ( (short)parms[1] == 0 )
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter(sIdx, (string)parms[4]);
					}
					if ( (short)parms[2] == 0 )
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter(sIdx, (string)parms[5]);
					}
					return;
			}
		}
	}

}
