/*
 * Calls the procedures directly on contexts from App.Context, which run outside any request with
 * USR1 on board 3 in their session. Each helper closes the context's connections after its call.
 * Collections are read with 1-based Item indexes.
 */
using System;
using System.Linq;
using System.Threading;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace Backend.Tests
{
	[Collection( "app")]
	public class ProcedureTests
	{
		readonly App app;

		public ProcedureTests( App app )
		{
			this.app = app;
			app.Exec( "DELETE FROM TAREA_ACTIVIDAD");
		}

		string[] Permitted( IGxContext context ,
		                    long board ,
		                    string mode )
		{
			// The collection holds the permitted tasks of the board for the session's user and the
			// given mode.
			new prc_act_cargar_tareas_permitidos( context).execute( board, mode, out GXBaseCollection<Sdtsdt_act_tarea> tasks);
			context.CloseConnections( );
			return Enumerable.Range( 1, tasks.Count).Select( i => tasks.Item( i).gxTpr_Tare_descripcion).ToArray( );
		}

		[Fact]
		public void PermittedTasksAreTheUsersOwnThenThoseItIsResponsibleFor( )
		{
			string[] tasks = Permitted( app.Context( ), 3, "INS");
			// The user's own tasks come first, in an order the test does not fix, so they are
			// sorted. Gamma follows; USR2 owns it and USR1 is responsible for it.
			Assert.Equal( new[] { "Alfa", "Zeta" }, tasks.Take( 2).OrderBy( t => t));
			Assert.Equal( new[] { "Gamma" }, tasks.Skip( 2));
		}

		[Fact]
		public void OnlyInsertLeavesClosedTasksOutAndABlankModeIsInsert( )
		{
			IGxContext context = app.Context( );
			// A blank mode gives the same list as insert. Update also lists closed Beta but never
			// inactive Delta. Board 4 gives only Otra.
			Assert.Equal( Permitted( context, 3, "INS"), Permitted( context, 3, ""));
			Assert.Equal( new[] { "Alfa", "Beta", "Gamma", "Zeta" }, Permitted( context, 3, "UPD").OrderBy( t => t));
			Assert.Equal( new[] { "Otra" }, Permitted( context, 4, "UPD"));
		}

		[Fact]
		public void TheSecondPassSkipsTasksTheUserRegistered( )
		{
			// USR1 becomes responsible for its own Alfa, and USR2 for Zeta.
			app.Exec( "INSERT INTO TAREA_RESPONSABLE VALUES (3, 2, 'USR1'), (3, 1, 'USR2')");
			try
			{
				// Alfa appears exactly once, because the second pass skips a task already taken
				// from the user's own tasks.
				Assert.Single( Permitted( app.Context( ), 3, "INS"), "Alfa");
				IGxContext other = app.Context( );
				other.GetSession( ).Set( "SES_CODIGO_USUARIO", "USR2");
				// USR2's own Gamma comes first, then Zeta from the new responsibility.
				Assert.Equal( new[] { "Gamma", "Zeta" }, Permitted( other, 3, "INS"));
			}
			finally
			{
				// Removes the added rows but keeps the one for task 4 that App inserts.
				app.Exec( "DELETE FROM TAREA_RESPONSABLE WHERE TARE_ID <> 4");
			}
		}

		[Fact]
		public void DataProviderCopiesThePermittedTasks( )
		{
			IGxContext context = app.Context( );
			new prc_act_cargar_tareas_permitidos( context).execute( 3, "INS", out GXBaseCollection<Sdtsdt_act_tarea> tasks);
			new dtp_act_cargar_tareas_permitidas( context).execute( 3, "INS", out GXBaseCollection<Sdtsdt_act_tarea> copy);
			GXBaseCollection<Sdtsdt_act_tarea> udp = new dtp_act_cargar_tareas_permitidas( context).executeUdp( 3, "INS");
			context.CloseConnections( );
			Assert.Equal( tasks.Count, copy.Count);
			Assert.Equal( tasks.Count, udp.Count);
			for ( int i = 1; i <= tasks.Count; i++ )
			{
				// The data provider returns new objects with the same fields and the same count,
				// and so does executeUdp.
				Assert.NotSame( tasks.Item( i), copy.Item( i));
				Assert.Equal( (tasks.Item( i).gxTpr_Tabl_id, tasks.Item( i).gxTpr_Tare_id, tasks.Item( i).gxTpr_Tare_descripcion), (copy.Item( i).gxTpr_Tabl_id, copy.Item( i).gxTpr_Tare_id, copy.Item( i).gxTpr_Tare_descripcion));
			}
		}

		long DataOf( IGxContext context ,
		             string eventId ,
		             string kind )
		{
			new prc_act_retornar_datos_actividad( context).execute( eventId, kind, out long id);
			context.CloseConnections( );
			return id;
		}

		[Fact]
		public void EventIdGivesTheActivitysKeysAndTheBoardComesFromTheSession( )
		{
			app.AddActivity( 2, 1, "E1", "2026-12-14 09:00:00", "2026-12-14 10:30:00");
			IGxContext context = app.Context( );
			// E1 gives task 2 and activity 1. The board comes from the session (3) whatever the
			// event id is.
			Assert.Equal( 2, DataOf( context, "E1", "TARE_ID"));
			Assert.Equal( 1, DataOf( context, "E1", "TARE_ACT_ID"));
			Assert.Equal( 3, DataOf( context, "cualquiera", "TABL_ID"));
		}

		[Fact]
		public void BlankOrUnknownEventIdOrKindGivesZero( )
		{
			app.AddActivity( 2, 1, "E1", "2026-12-14 09:00:00", "2026-12-14 10:30:00");
			IGxContext context = app.Context( );
			// A blank event id, an unknown event id and an unknown kind each give 0.
			Assert.Equal( 0, DataOf( context, "", "TARE_ID"));
			Assert.Equal( 0, DataOf( context, "NOEXISTE", "TARE_ID"));
			Assert.Equal( 0, DataOf( context, "E1", "OTRO"));
		}

		[Fact]
		public void TimestampTextHasTheChosenParts( )
		{
			DateTime moment = new DateTime( 2023, 4, 7, 9, 5, 3);
			// "T" gives yyyyMMddHHmmss with zero padding (09:05:03 becomes 090503), "F" gives only
			// the date, and any other letter gives an empty text.
			Assert.Equal( "20230407090503", new prc_act_cadena_fechahora( app.Context( )).executeUdp( moment, "T"));
			Assert.Equal( "20230407", new prc_act_cadena_fechahora( app.Context( )).executeUdp( moment, "F"));
			Assert.Equal( "", new prc_act_cadena_fechahora( app.Context( )).executeUdp( moment, "X"));
		}

		[Fact]
		public void DateTimeScriptIsFoundByNameForTheInput( )
		{
			// The script is built for the named input id and uses the dd/mm/yyyy hh:mm mask.
			new prc_get_formt_fecha_hora( app.Context( )).execute( "TARE_ACT_HRA_INI", out string script);
			Assert.StartsWith( "<script", script);
			Assert.Contains( "getElementById(\"TARE_ACT_HRA_INI\")", script);
			Assert.Contains( "dd/mm/yyyy hh:mm", script);
		}

		[Fact]
		public void CompletingAnActivitySetsItsTotalsAndCommits( )
		{
			app.AddActivity( 2, 1, "E1", "2026-12-14 09:00:00", "2026-12-14 10:30:00");
			// The totals are cleared so the procedure must compute them again: 09:00 to 10:30
			// gives 90 minutes and 1.5 hours. Reading them on a separate connection shows that the
			// values were committed.
			app.Exec( "UPDATE TAREA_ACTIVIDAD SET TARE_ACT_MINTOT = NULL, TARE_ACT_HORTOT = NULL");
			IGxContext context = app.Context( );
			new prc_completardatos_actividad( context).execute( 3, 2, 1);
			context.CloseConnections( );
			Assert.Equal( 90L, app.Exec( "SELECT TARE_ACT_MINTOT FROM TAREA_ACTIVIDAD"));
			Assert.Equal( 1.5, app.Exec( "SELECT TARE_ACT_HORTOT FROM TAREA_ACTIVIDAD"));
		}

		[Fact]
		public void SubmittedCompletionRunsInTheBackground( )
		{
			app.AddActivity( 2, 1, "E1", "2026-12-14 09:00:00", "2026-12-14 11:00:00");
			// executeSubmit returns before the work is done. The loop polls up to 100 times at 50
			// ms (about 5 seconds) for 120 minutes, which is 09:00 to 11:00, or 2 hours.
			new prc_completardatos_actividad( app.Context( )).executeSubmit( 3, 2, 1);
			for ( int i = 0; i < 100 && ! Equals( app.Exec( "SELECT TARE_ACT_MINTOT FROM TAREA_ACTIVIDAD"), 120L); i++ )
			{
				Thread.Sleep( 50);
			}
			Assert.Equal( 120L, app.Exec( "SELECT TARE_ACT_MINTOT FROM TAREA_ACTIVIDAD"));
			Assert.Equal( 2L, app.Exec( "SELECT TARE_ACT_HORTOT FROM TAREA_ACTIVIDAD"));
		}
	}
}
