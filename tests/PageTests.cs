/*
 * Drives the page as a browser does. Each test opens a form in one mode, posts it through
 * Browser.Enter, and then checks the HTML, the redirect, session values read through the /session
 * endpoint and the stored rows. The constructor empties TAREA_ACTIVIDAD and signs in as USR1 on
 * board 3. Column reads one column of the row for task 2, activity 1, which most tests create
 * either through the form or through App.AddActivity.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Backend.Tests
{
	[Collection( "app")]
	public class PageTests
	{
		const string Range = "2026-12-14T09:00:00,2026-12-14T10:30:00";
		readonly App app;
		readonly Browser browser;

		public PageTests( App app )
		{
			this.app = app;
			app.Exec( "DELETE FROM TAREA_ACTIVIDAD");
			browser = app.SignedIn( );
		}

		object Column( string column )
		{
			return app.Exec( "SELECT " + column + " FROM TAREA_ACTIVIDAD WHERE TARE_ID = 2 AND TARE_ACT_ID = 1");
		}

		[Fact]
		public void NewActivityFormListsThePermittedTasksAndTheRange( )
		{
			string html = browser.Open( "INS,," + Range);
			// The placeholder comes first and is selected. Alfa, Gamma and Zeta follow, and closed
			// or inactive tasks are left out.
			Assert.Matches( "<option value=\"0\" selected>\\[--Seleccionar--\\]</option>\\s*<option value=\"2\">Alfa</option>\\s*<option value=\"4\">Gamma</option>\\s*<option value=\"1\">Zeta</option>\\s*</select>", html);
			// The range's ISO times are shown as dd/MM/yyyy HH:mm.
			Assert.Equal( "14/12/2026 09:00", Browser.Fields( html)["TARE_ACT_HRA_INI"]);
			Assert.Equal( "14/12/2026 10:30", Browser.Fields( html)["TARE_ACT_HRA_FIN"]);
			// TXT_SCRIPT holds one script per date input, first the start and then the end.
			Assert.Matches( "id=\"TXT_SCRIPT\"[^>]*><script.*\"TARE_ACT_HRA_INI\".*</script><script.*\"TARE_ACT_HRA_FIN\".*</script></span>", html);
			// hsh is the hidden field that the tests on changed protected fields depend on.
			Assert.True( Browser.Fields( html).ContainsKey( "hsh"));
			Assert.Contains( "type=\"submit\" name=\"_EventName\" value=\"EENTER.\"", html);
		}

		[Fact]
		public void SavingANewActivityStoresItAndReturnsToTheCaller( )
		{
			// Visiting /caller first makes it the target of the redirect after the save.
			browser.Get( "caller");
			// A form opened earlier in the same session does not set the stored times; the row
			// gets those of the form that is posted.
			browser.Open( "INS,,2026-12-14T08:00:00,2026-12-14T08:30:00");
			var answer = browser.Enter( browser.Open( "INS,," + Range), "TARE_ID", "2", "TARE_ACT_DESCRIPCION", "Revisión");
			Assert.Equal( (HttpStatusCode.Redirect, "/caller?"), (answer.Status, answer.Location));
			Assert.Matches( "^90321\\d{14}$", (string)Column( "TARE_ACT_EVENTID"));
			// 09:00 to 10:30 gives 90 minutes and 1.5 hours; the state is "A" and the user comes
			// from the session.
			Assert.Equal( ("A", "USR1", "2026-12-14 09:00:00", "2026-12-14 10:30:00", 90L, 1.5), ((string)Column( "TARE_ACT_EST_REG"), (string)Column( "TARE_ACT_USUARIO"), (string)Column( "TARE_ACT_HRA_INI"), (string)Column( "TARE_ACT_HRA_FIN"), (long)Column( "TARE_ACT_MINTOT"), (double)Column( "TARE_ACT_HORTOT")));
			Assert.StartsWith( System.DateTime.Now.ToString( "yyyy-MM-dd"), (string)Column( "TARE_ACT_FECHA_REG"));
			// The /session endpoint is reached with the same cookie, so it reads this browser's
			// session.
			Assert.Equal( "S", browser.Get( "session?key=ses_cerrar_popup"));
			Assert.Equal( "Se ha guardado  los datos de la actividad <strong>Revisión</strong> satisfactoriamente [[success]]", browser.Get( "session?key=ses_mensaje_trn"));
			// A second save on task 2 takes the next activity id, 2.
			browser.Enter( browser.Open( "INS,," + Range), "TARE_ID", "2", "TARE_ACT_DESCRIPCION", "Otra");
			Assert.Equal( 1L, app.Exec( "SELECT COUNT(*) FROM TAREA_ACTIVIDAD WHERE TARE_ID = 2 AND TARE_ACT_ID = 2"));
		}

		[Theory]
		[InlineData( "0", "x", "14/12/2026 09:00", "Selecione una tarea")]
		[InlineData( "2", " ", "14/12/2026 09:00", "Ingrese la descripción de la actividad")]
		[InlineData( "2", "x", "14/12/2026 11:00", "La fecha y hora de inicio debe ser menor a la fecha y hora final")]
		[InlineData( "2", "x", "31/02/2026 25:00", "Hora de Inicio")]
		public void AnInvalidNewActivityIsShownWithItsErrorAndNotSaved( string task ,
		                                                                string description ,
		                                                                string start ,
		                                                                string message )
		{
			// Each case makes a single field invalid; "31/02/2026 25:00" is not a valid date and
			// time.
			var answer = browser.Enter( browser.Open( "INS,," + Range), "TARE_ID", task, "TARE_ACT_DESCRIPCION", description, "TARE_ACT_HRA_INI", start);
			Assert.Contains( Browser.Messages( answer.Body), m => m.Contains( message));
			// The form shown again still has 4 options (the placeholder plus three tasks) and
			// keeps the posted task selected.
			Assert.Equal( (4, true), (Regex.Matches( answer.Body, "<option ").Count, answer.Body.Contains( "<option value=\"" + task + "\" selected>")));
			Assert.Equal( 0L, app.Exec( "SELECT COUNT(*) FROM TAREA_ACTIVIDAD"));
		}

		[Fact]
		public void NewActivitiesSavedAtTheSameTimeAreAllStored( )
		{
			// Twelve users, each with its own session and form, are opened before any post.
			var forms = Enumerable.Range( 0, 12).Select( i => { Browser user = app.SignedIn( ); return (User: user, Html: user.Open( "INS,," + Range)); }).ToArray( );
			// Raising the pool's minimum lets all twelve posts start together instead of the pool
			// adding threads slowly.
			ThreadPool.SetMinThreads( 2 * forms.Length, 2 * forms.Length);
			Parallel.ForEach( forms, new ParallelOptions { MaxDegreeOfParallelism = forms.Length }, form => form.User.Enter( form.Html, "TARE_ID", "2", "TARE_ACT_DESCRIPCION", "x"));
			// Twelve distinct activity ids mean that no two concurrent saves took the same id.
			Assert.Equal( (12L, 12L), ((long)app.Exec( "SELECT COUNT(DISTINCT TARE_ACT_ID) FROM TAREA_ACTIVIDAD"), (long)app.Exec( "SELECT COUNT(*) FROM TAREA_ACTIVIDAD WHERE TARE_ACT_MINTOT = 90")));
		}

		[Fact]
		public void EditingShowsTheActivityAndSavesTheChanges( )
		{
			app.AddActivity( 2, 1, "E1", "2026-12-14 09:00:00", "2026-12-14 10:30:00");
			// Update mode loads the stored row E1; the task select is disabled, so Browser.Fields
			// leaves it out of the post.
			string html = browser.Open( "UPD,E1," + Range);
			Assert.Equal( "Previa", Browser.Fields( html)["TARE_ACT_DESCRIPCION"]);
			Assert.Equal( "14/12/2026 10:30", Browser.Fields( html)["TARE_ACT_HRA_FIN"]);
			Assert.Matches( "<select[^>]*disabled>", html);
			// Moving the end to 11:00 makes the total 120 minutes.
			var answer = browser.Enter( html, "TARE_ACT_DESCRIPCION", "Revisión 2", "TARE_ACT_HRA_FIN", "14/12/2026 11:00");
			Assert.Equal( (HttpStatusCode.OK, ""), (answer.Status, answer.Body));
			Assert.Equal( ("Revisión 2", "2026-12-14 11:00:00", 120L), ((string)Column( "TARE_ACT_DESCRIPCION"), (string)Column( "TARE_ACT_HRA_FIN"), (long)Column( "TARE_ACT_MINTOT")));
			Assert.Equal( "Se ha guardado los cambios de la  actividad <strong>Revisión 2 </strong> satisfactoriamente [[success]]", browser.Get( "session?key=ses_mensaje_trn"));
		}

		[Fact]
		public void AnEditOfARowChangedMeanwhileIsRefused( )
		{
			app.AddActivity( 2, 1, "E1", "2026-12-14 09:00:00", "2026-12-14 10:30:00");
			string html = browser.Open( "UPD,E1," + Range);
			// The row changes between opening and saving; the save is refused with a message, and
			// the other writer's value stays.
			app.Exec( "UPDATE TAREA_ACTIVIDAD SET TARE_ACT_DESCRIPCION = 'Cambiada'");
			var answer = browser.Enter( html, "TARE_ACT_DESCRIPCION", "Mía");
			Assert.NotEmpty( Browser.Messages( answer.Body));
			Assert.Equal( "Cambiada", Column( "TARE_ACT_DESCRIPCION"));
		}

		[Fact]
		public void DeletingAsksForConfirmationThenRemovesTheActivity( )
		{
			app.AddActivity( 2, 1, "E1", "2026-12-14 09:00:00", "2026-12-14 10:30:00");
			// Delete mode shows a confirmation message and read-only fields; posting the form
			// unchanged removes the row.
			string html = browser.Open( "DLT,E1," + Range);
			Assert.Contains( "Confirme la eliminación de los datos", Browser.Messages( html));
			Assert.Matches( "name=\"TARE_ACT_DESCRIPCION\"[^>]*readonly", html);
			browser.Enter( html);
			Assert.Equal( 0L, app.Exec( "SELECT COUNT(*) FROM TAREA_ACTIVIDAD"));
		}

		[Fact]
		public void DisplayAndViewerAreReadOnly( )
		{
			app.AddActivity( 2, 1, "E1", "2026-12-14 09:00:00", "2026-12-14 10:30:00");
			string html = browser.Open( "DSP,E1," + Range);
			// Display mode has no Enter button, and a post sent anyway leaves the row as it was.
			Assert.DoesNotContain( "EENTER.", html);
			Assert.Matches( "name=\"TARE_ACT_DESCRIPCION\" [^>]*value=\"Previa\"[^>]*readonly", html);
			browser.Enter( html, "TARE_ACT_DESCRIPCION", "Nueva");
			Assert.Equal( "Previa", Column( "TARE_ACT_DESCRIPCION"));
			// The viewer takes the keys board 3, task 2, activity 1 and shows the same row
			// read-only.
			html = browser.Open( "viewer,3,2,1");
			Assert.Matches( "name=\"TARE_ACT_DESCRIPCION\" [^>]*value=\"Previa\"[^>]*readonly", html);
			Assert.Equal( "14/12/2026 10:30", Browser.Fields( html)["TARE_ACT_HRA_FIN"]);
		}

		[Fact]
		public void AFormWhoseProtectedHiddenFieldsWereChangedIsForbidden( )
		{
			// Changing the hidden user field gets a 403 and stores nothing. Switching Mode from
			// UPD to DLT is refused in the same way, and the row stays.
			var answer = browser.Enter( browser.Open( "INS,," + Range), "TARE_ID", "2", "TARE_ACT_DESCRIPCION", "x", "TARE_ACT_USUARIO", "USR2");
			Assert.Equal( HttpStatusCode.Forbidden, answer.Status);
			Assert.Equal( 0L, app.Exec( "SELECT COUNT(*) FROM TAREA_ACTIVIDAD"));
			app.AddActivity( 2, 1, "E1", "2026-12-14 09:00:00", "2026-12-14 10:30:00");
			answer = browser.Enter( browser.Open( "UPD,E1," + Range), "Mode", "DLT");
			Assert.Equal( HttpStatusCode.Forbidden, answer.Status);
			Assert.Equal( 1L, app.Exec( "SELECT COUNT(*) FROM TAREA_ACTIVIDAD"));
		}

		[Fact]
		public void AnotherObjectShowsTheFormInsideItsOwnRequest( )
		{
			// /caller runs the page inside its own request in insert mode with the range 08:15 to
			// 09:45.
			string html = browser.Get( "caller");
			Assert.Equal( "INS", Browser.Fields( html)["Mode"]);
			Assert.Equal( "14/12/2026 08:15", Browser.Fields( html)["TARE_ACT_HRA_INI"]);
			Assert.Equal( "14/12/2026 09:45", Browser.Fields( html)["TARE_ACT_HRA_FIN"]);
			Assert.Matches( "<option value=\"2\">Alfa</option>", html);
		}
	}
}
