/*
 * Exercises the page's background calls on the in-process program that the "app" collection
 * shares. The constructor runs before every test: it empties TAREA_ACTIVIDAD, stores activity E1
 * (board 3, task 2, id 1), signs in as USR1 on board 3 and opens the insert form. Opening the form
 * must come first, because Browser.Open keeps the page's security token and every later Send puts
 * it in a header. Call sends a GET and requires status 200. Event posts fields to a named event
 * and parses the JSON answer.
 */
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using Xunit;

namespace Backend.Tests
{
	[Collection( "app")]
	public class AjaxTests
	{
		/// <summary>
		/// Start and end of a 90-minute slot, passed to the page after the mode and event id.
		/// </summary>
		const string Range = "2026-12-14T09:00:00,2026-12-14T10:30:00";
		readonly App app;
		readonly Browser browser;
		readonly string form;

		public AjaxTests( App app )
		{
			this.app = app;
			// All test classes use one database file, so rows left by an earlier test are removed
			// here; App.cs turns off parallel tests, so nothing runs between this reset and the
			// test.
			app.Exec( "DELETE FROM TAREA_ACTIVIDAD");
			app.AddActivity( 2, 1, "E1", "2026-12-14 09:00:00", "2026-12-14 10:30:00");
			browser = app.SignedIn( );
			// Keeps the returned HTML for tests that post the whole form, and sets browser.Token
			// as a side effect.
			form = browser.Open( "INS,," + Range);
		}

		string Call( string parameters )
		{
			// A null form makes Send use GET.
			var answer = browser.Send( App.Page + "?" + parameters, null);
			Assert.Equal( HttpStatusCode.OK, answer.Status);
			return answer.Body;
		}

		JsonElement Event( string name ,
		                   Dictionary<string, string> fields )
		{
			// Passing fields makes this a POST; the event name follows the comma in the query.
			return JsonDocument.Parse( browser.Send( App.Page + "?gxajaxEvt," + name, fields).Body).RootElement;
		}

		[Fact]
		public void TaskListLookupGivesThePermittedTasks( )
		{
			// In insert mode board 3 gives the placeholder "0" followed by Alfa, Gamma and Zeta in
			// description order; closed Beta, inactive Delta and board 4's Otra are left out.
			// Board 9 has no tasks, so only the placeholder comes back.
			Assert.Equal( "[[{\"c\":\"0\",\"d\":\"[--Seleccionar--]\"},{\"c\":\"2\",\"d\":\"Alfa\"},{\"c\":\"4\",\"d\":\"Gamma\"},{\"c\":\"1\",\"d\":\"Zeta\"}]]", Call( "gxajaxCallCrl_TARE_ID,3,INS"));
			Assert.Equal( "[[{\"c\":\"0\",\"d\":\"[--Seleccionar--]\"}]]", Call( "gxajaxCallCrl_TARE_ID,9,INS"));
		}

		[Fact]
		public void KeyLookupsFollowTheEventIdOutsideInsert( )
		{
			// In update mode the task and activity ids come from the stored row E1 (task 2,
			// activity 1). In insert mode they are "0" even for a known event id.
			Assert.Equal( "[[\"3\"],101]", Call( "gxajaxAggSel3_TABL_ID,E1"));
			Assert.Equal( "[[\"2\"],101]", Call( "gxajaxAggSel4_TARE_ID,UPD,E1"));
			Assert.Equal( "[[\"1\"],101]", Call( "gxajaxAggSel5_TARE_ACT_ID,UPD,E1"));
			Assert.Equal( "[[\"0\"],101]", Call( "gxajaxAggSel4_TARE_ID,INS,E1"));
			Assert.Equal( "[[\"0\"],101]", Call( "gxajaxAggSel5_TARE_ACT_ID,INS,E1"));
		}

		[Fact]
		public void InsertRulesEchoTheValuesOutsideInsertMode( )
		{
			Assert.Equal( "[[\"0\"],101]", Call( "gxajaxAggSel6_TARE_ACT_ID,3,2"));
			Assert.Equal( "[[\"\"],101]", Call( "gxajaxAggSel12_TARE_ACT_EVENTID,3,2,1"));
		}

		[Fact]
		public void ReferenceChecksMark101WhenMissing( )
		{
			// The pair board 3, task 2 exists and gives an empty answer, while task 99 adds 101;
			// the user check works the same way for USR1 and an unknown user.
			Assert.Equal( "[[]]", Call( "gxajaxExecAct_gxLoad_21,3,2"));
			Assert.Equal( "[[],101]", Call( "gxajaxExecAct_gxLoad_21,3,99"));
			Assert.Equal( "[[]]", Call( "gxajaxExecAct_gxLoad_22,USR1"));
			Assert.Equal( "[[],101]", Call( "gxajaxExecAct_gxLoad_22,NADIE"));
		}

		[Fact]
		public void DynamicCallRefreshesTheTaskList( )
		{
			// The argument "3|UPD" is sent URL-encoded as %7C. Update mode also lists Beta, and
			// the JSON shape is the one GXCombobox.ToJavascriptSource writes, with a blank current
			// value.
			Assert.Equal( "{\"s\":\"\",\"v\":[[\"0\",\"[--Seleccionar--]\"],[\"2\",\"Alfa\"],[\"3\",\"Beta\"],[\"4\",\"Gamma\"],[\"1\",\"Zeta\"]]}", Call( "dyncall,3%7CUPD"));
		}

		[Fact]
		public void ACallWithoutThePagesTokenIsRefused( )
		{
			// An empty token and a token that does not match are both answered with 403 and an
			// empty body.
			foreach ( string token in new[] { "", "otro" } )
			{
				browser.Token = token;
				var answer = browser.Send( App.Page + "?gxajaxAggSel3_TABL_ID,E1", null);
				Assert.Equal( HttpStatusCode.Forbidden, answer.Status);
				Assert.Equal( "", answer.Body);
			}
		}

		[Fact]
		public void TaskValidationReportsAnUnknownTaskAndPicksOneOfTheList( )
		{
			// Task 99 is not in board 3's list, so a message is returned and the value falls back
			// to "0", the list's first item.
			JsonElement answer = Event( "VALID_TARE_ID", new Dictionary<string, string> { { "TABL_ID", "3" }, { "TARE_ID", "99" }, { "vMODO", "INS" } });
			Assert.Equal( "No existe 'Panel de Tareas'.", answer.GetProperty( "gxMessages")[0].GetProperty( "text").GetString( ));
			Assert.Equal( "0", answer.GetProperty( "gxValues").GetProperty( "A122TARE_ID").GetString( ));
		}

		[Theory]
		[InlineData( "VALID_TABL_ID")]
		[InlineData( "VALIDV_MODO")]
		[InlineData( "VALID_TARE_ACT_ID")]
		[InlineData( "VALID_TARE_ACT_DESCRIPCION")]
		[InlineData( "VALID_TARE_ACT_HRA_INI")]
		[InlineData( "VALID_TARE_ACT_HRA_FIN")]
		public void ValidationsGiveTheTaskListOfBoardAndMode( string name )
		{
			// Task 3 (Beta) is kept and listed in update mode. In insert mode Beta is not
			// permitted, so the same event resets TARE_ID to "0".
			JsonElement answer = Event( name, new Dictionary<string, string> { { "TABL_ID", "3" }, { "TARE_ID", "3" }, { "vMODO", "UPD" } });
			Assert.Equal( "3", answer.GetProperty( "gxValues").GetProperty( "A122TARE_ID").GetString( ));
			Assert.Contains( "[\"3\",\"Beta\"]", answer.GetProperty( "gxProps").GetProperty( "TARE_ID").GetProperty( "Values").GetString( ));
			answer = Event( name, new Dictionary<string, string> { { "TABL_ID", "3" }, { "TARE_ID", "3" }, { "vMODO", "INS" } });
			Assert.Equal( "0", answer.GetProperty( "gxValues").GetProperty( "A122TARE_ID").GetString( ));
		}

		[Fact]
		public void AnEventInputWithAWrongSignatureIsRefused( )
		{
			// The fields posted unchanged from the opened form are accepted. Adding one more field
			// then changes the input and gets a 403.
			Dictionary<string, string> fields = Browser.Fields( form);
			Assert.Equal( HttpStatusCode.OK, browser.Send( App.Page + "?gxajaxEvt,AFTER%20TRN", fields).Status);
			fields["vMODE"] = "UPD";
			var answer = browser.Send( App.Page + "?gxajaxEvt,AFTER%20TRN", fields);
			Assert.Equal( HttpStatusCode.Forbidden, answer.Status);
			Assert.Equal( "", answer.Body);
		}

		[Fact]
		public void FullAjaxEnterSavesAndAnswersJson( )
		{
			Dictionary<string, string> fields = Browser.Fields( form);
			// With TARE_ID "0" the save is refused with a message, and only the constructor's row
			// remains. With task 4 the row is stored as activity 1, because task 4 had no
			// activities yet.
			fields["_EventName"] = "EENTER.";
			fields["TARE_ID"] = "0";
			JsonElement answer = JsonDocument.Parse( browser.Send( App.Page + "?gxfullajaxEvt", fields).Body).RootElement;
			Assert.Contains( "Selecione una tarea", answer.GetProperty( "gxMessages").GetRawText( ));
			Assert.Equal( 1L, app.Exec( "SELECT COUNT(*) FROM TAREA_ACTIVIDAD"));
			fields["TARE_ID"] = "4";
			fields["TARE_ACT_DESCRIPCION"] = "Desde Ajax";
			answer = JsonDocument.Parse( browser.Send( App.Page + "?gxfullajaxEvt", fields).Body).RootElement;
			Assert.Equal( 1, answer.GetProperty( "gxCommands").GetArrayLength( ));
			Assert.Equal( "Desde Ajax", app.Exec( "SELECT TARE_ACT_DESCRIPCION FROM TAREA_ACTIVIDAD WHERE TARE_ID = 4 AND TARE_ACT_ID = 1"));
		}
	}
}
