/*
 * Works out the next activity number of one task of a board. execute stores the two ids, and
 * initialize builds the data store provider with one-row buffers for cursor P00152. executePrivate
 * starts the result at 1, opens the cursor and, if a row comes back, takes that row's activity id
 * plus 1. The helper class holds the SQL, binds the two ids and copies each fetched row's three
 * columns into the buffers.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Gives the next activity id of a task of a board: its highest activity id plus 1, or 1 when
	/// the task has no activity yet.
	/// </summary>
	public class prc_act_actividad_id : GXProcedure
	{
		public prc_act_actividad_id( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
		}

		public prc_act_actividad_id( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( long aP0_TABL_ID ,
                           long aP1_TARE_ID ,
                           out long aP2_TARE_ACT_ID )
		{
			this.AV8TABL_ID = aP0_TABL_ID;
			this.AV9TARE_ID = aP1_TARE_ID;
			this.AV10TARE_ACT_ID = 0 ;
			initialize();
			executePrivate();
			aP2_TARE_ACT_ID=this.AV10TARE_ACT_ID;
		}

		void executePrivate( )
		{
			// This is the value for a task with no activities. Status 101 below means the cursor
			// returned no row, so the value stays 1.
			AV10TARE_ACT_ID = 1;
			/* Using cursor P00152 */
			pr_default.execute(0, new Object[] {AV8TABL_ID, AV9TARE_ID});
			// The cursor reads the task's activities from the highest id down, so the first row
			// holds the highest one.
			if ( (pr_default.getStatus(0) != 101) )
			{
				A130TARE_ACT_ID = P00152_A130TARE_ACT_ID[0];
				// Example: activities 1, 2 and 5 give a first row of 5 and a result of 6. Gaps
				// below the highest id are not reused.
				AV10TARE_ACT_ID = (long)(A130TARE_ACT_ID+1);
			}
			pr_default.close(0);
			this.cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance that made its own context through the parameterless constructor
			// closes the connections. An instance given a caller's context leaves them open for
			// that caller.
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
			P00152_A71TABL_ID = new long[1] ;
			P00152_A122TARE_ID = new long[1] ;
			P00152_A130TARE_ACT_ID = new long[1] ;
			// The three buffers must be listed in the same order in which getResults writes
			// buf[0], buf[1] and buf[2]: board id, task id, activity id.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.prc_act_actividad_id__default(),
				new Object[][] {
					new Object[] {
					P00152_A71TABL_ID, P00152_A122TARE_ID, P00152_A130TARE_ACT_ID
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private long AV8TABL_ID ;
		private long AV9TARE_ID ;
		private long AV10TARE_ACT_ID ;
		private long A130TARE_ACT_ID ;
		private IDataStoreProvider pr_default ;
		private long[] P00152_A71TABL_ID ;
		private long[] P00152_A122TARE_ID ;
		private long[] P00152_A130TARE_ACT_ID ;
	}

	public class prc_act_actividad_id__default : DataStoreHelperBase, IDataStoreHelper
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
			// def is static, so the cursor definition is built once and shared by every instance.
			if ( def == null )
			{
				def= new CursorDef[] {
					new CursorDef("P00152", "SELECT TABL_ID, TARE_ID, TARE_ACT_ID FROM TAREA_ACTIVIDAD WHERE TABL_ID = ? and TARE_ID = ? ORDER BY TABL_ID DESC, TARE_ID DESC, TARE_ACT_ID DESC")
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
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
					// The two values bind, in order, to the TABL_ID and TARE_ID placeholders of
					// the statement.
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
			}
		}
	}
}
