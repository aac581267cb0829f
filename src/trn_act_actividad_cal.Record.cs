/*
 * Reads, steps through, checks and writes one activity row, whose key is a board id, a task id and
 * an activity id. btn_enter picks the action from the mode and the result of GetKey0O26.
 * Insert0O26 and Update0O26 run BeforeValidate0O26 and then CheckExtendedTable0O26 (which itself
 * re-runs standaloneModal with Gx_BScreen set to 1), write through pr_default and commit in
 * EndLevel0O26; Update0O26 and delete first compare the row with its Z snapshot. The A fields hold
 * current values, the Z fields the values as read and the n fields the null flags, all as shared
 * class state that ZM0O26 and the loaders keep in step. AnyError, once set to 1, stops the later
 * steps, and E120O2 builds the result message and closes the page.
 */
using System;
using GeneXus.Utils;
using GeneXus.Http;

namespace GeneXus.Programs {
	public partial class trn_act_actividad_cal : GXDataArea
	{
		/// <summary>
		/// Sets a save message only for INS or UPD, so in any other mode AV10Mensaje keeps the
		/// value it had. It then calls prc_completardatos_actividad with the three keys, tags the
		/// message, stores it and a close flag in the web session, and ends the page with empty
		/// return parameters.
		/// </summary>
		protected void E120O2( )
		{
			/* After Trn Routine */
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				// The message embeds the activity description as entered, between strong tags, so
				// the text shown to the user names the saved activity.
				AV10Mensaje = "Se ha guardado  los datos de la actividad <strong>"+A582TARE_ACT_DESCRIPCION+"</strong> satisfactoriamente";
				AssignAttri("", false, "AV10Mensaje", AV10Mensaje);
				// Every time AV10Mensaje changes, its signed hash field is written again, so the
				// value sent to the client keeps matching its token; the later assignments in this
				// routine repeat it for the same reason.
				GxWebStd.gx_hidden_field( context, "gxhash_vMENSAJE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV10Mensaje, "")), context));
			}
			else if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
			{
				AV10Mensaje = "Se ha guardado los cambios de la  actividad <strong>"+A582TARE_ACT_DESCRIPCION+" </strong> satisfactoriamente";
				AssignAttri("", false, "AV10Mensaje", AV10Mensaje);
				GxWebStd.gx_hidden_field( context, "gxhash_vMENSAJE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV10Mensaje, "")), context));
			}
			new prc_completardatos_actividad(context ).execute( A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID) ;
			// The keys go back to the page as whole numbers of up to 10 digits with no decimals
			// and no leading spaces.
			AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
			AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
			AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
			// The suffix is added after the mode branches, so a mode other than INS or UPD gives
			// just " [[success]]" appended to whatever AV10Mensaje already held.
			AV10Mensaje += " [[success]]";
			AssignAttri("", false, "AV10Mensaje", AV10Mensaje);
			GxWebStd.gx_hidden_field( context, "gxhash_vMENSAJE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV10Mensaje, "")), context));
			// Two session keys carry the outcome out of this page: the flag "S" and the final
			// message text, suffix included.
			AV11WEBSESSION.Set("ses_cerrar_popup", "S");
			AV11WEBSESSION.Set("ses_mensaje_trn", AV10Mensaje);
			AssignAttri("", false, "AV10Mensaje", AV10Mensaje);
			GxWebStd.gx_hidden_field( context, "gxhash_vMENSAJE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV10Mensaje, "")), context));
			this.context.setWebReturnParms(new Object[] {});
			this.context.setWebReturnParmsMetadata(new Object[] {});
			this.context.wjLocDisableFrm = 1;
			context.nUserReturn = (short)(1);
			returnInSub = true;
		}

		/// <summary>
		/// Fills the Z snapshot that CheckOptimisticConcurrency0O26 later compares with the stored
		/// row. For GX_JID 20 or 0, outside insert mode it copies index 0 of the T000O3 buffers, as
		/// getByPrimaryKey calls it right after reading, and in insert mode it copies the current A
		/// fields. For -20 it copies every A field, the keys included, as Load0O26 does. Any other
		/// value copies nothing.
		/// </summary>
		protected void ZM0O26( short GX_JID )
		{
			if ( ( GX_JID == 20 ) || ( GX_JID == 0 ) )
			{
				if ( ! IsIns( ) )
				{
					// Index 0 of the buffers is the row cursor 1 just fetched, so this branch
					// needs that read to have happened first.
					Z586TARE_ACT_FECHA_REG = T000O3_A586TARE_ACT_FECHA_REG[0];
					Z133TARE_ACT_EST_REG = T000O3_A133TARE_ACT_EST_REG[0];
					Z584TARE_ACT_EVENTID = T000O3_A584TARE_ACT_EVENTID[0];
					Z582TARE_ACT_DESCRIPCION = T000O3_A582TARE_ACT_DESCRIPCION[0];
					Z132TARE_ACT_HRA_INI = T000O3_A132TARE_ACT_HRA_INI[0];
					Z134TARE_ACT_HRA_FIN = T000O3_A134TARE_ACT_HRA_FIN[0];
					Z583TARE_ACT_ESTADO_PLAY = T000O3_A583TARE_ACT_ESTADO_PLAY[0];
					Z581TARE_ACT_ADJUNTO = T000O3_A581TARE_ACT_ADJUNTO[0];
					Z588TARE_ACT_MINTOT = T000O3_A588TARE_ACT_MINTOT[0];
					Z587TARE_ACT_HORTOT = T000O3_A587TARE_ACT_HORTOT[0];
					Z131TARE_ACT_USUARIO = T000O3_A131TARE_ACT_USUARIO[0];
				}
				else
				{
					Z586TARE_ACT_FECHA_REG = A586TARE_ACT_FECHA_REG;
					Z133TARE_ACT_EST_REG = A133TARE_ACT_EST_REG;
					Z584TARE_ACT_EVENTID = A584TARE_ACT_EVENTID;
					Z582TARE_ACT_DESCRIPCION = A582TARE_ACT_DESCRIPCION;
					Z132TARE_ACT_HRA_INI = A132TARE_ACT_HRA_INI;
					Z134TARE_ACT_HRA_FIN = A134TARE_ACT_HRA_FIN;
					Z583TARE_ACT_ESTADO_PLAY = A583TARE_ACT_ESTADO_PLAY;
					Z581TARE_ACT_ADJUNTO = A581TARE_ACT_ADJUNTO;
					Z588TARE_ACT_MINTOT = A588TARE_ACT_MINTOT;
					Z587TARE_ACT_HORTOT = A587TARE_ACT_HORTOT;
					Z131TARE_ACT_USUARIO = A131TARE_ACT_USUARIO;
				}
			}
			// Unlike the branch above, this one also snapshots the three key fields.
			if ( GX_JID == -20 )
			{
				Z130TARE_ACT_ID = A130TARE_ACT_ID;
				Z586TARE_ACT_FECHA_REG = A586TARE_ACT_FECHA_REG;
				Z133TARE_ACT_EST_REG = A133TARE_ACT_EST_REG;
				Z584TARE_ACT_EVENTID = A584TARE_ACT_EVENTID;
				Z582TARE_ACT_DESCRIPCION = A582TARE_ACT_DESCRIPCION;
				Z132TARE_ACT_HRA_INI = A132TARE_ACT_HRA_INI;
				Z134TARE_ACT_HRA_FIN = A134TARE_ACT_HRA_FIN;
				Z583TARE_ACT_ESTADO_PLAY = A583TARE_ACT_ESTADO_PLAY;
				Z581TARE_ACT_ADJUNTO = A581TARE_ACT_ADJUNTO;
				Z588TARE_ACT_MINTOT = A588TARE_ACT_MINTOT;
				Z587TARE_ACT_HORTOT = A587TARE_ACT_HORTOT;
				Z71TABL_ID = A71TABL_ID;
				Z122TARE_ID = A122TARE_ID;
				Z131TARE_ACT_USUARIO = A131TARE_ACT_USUARIO;
			}
		}

		/// <summary>
		/// Records the mode in AV17Modo for later task-list builds, resets Gx_BScreen, sets the
		/// prompt link and takes the board id from prc_act_retornar_datos_actividad for the event
		/// id in AV16TARE_ACT_EVENTID.
		/// </summary>
		protected void standaloneNotModal( )
		{
			AV17Modo = Gx_mode;
			AssignAttri("", false, "AV17Modo", AV17Modo);
			// With Gx_BScreen at 0, standaloneModal may apply the default times and rebuild the
			// task list; CheckExtendedTable0O26 sets it to 1 so its own call to standaloneModal
			// skips both.
			Gx_BScreen = 0;
			AssignAttri("", false, "Gx_BScreen", StringUtil.Str( (decimal)(Gx_BScreen), 1, 0));
			// In display mode the link is empty, so the board and task prompt can't be opened;
			// otherwise it opens gx00z0.aspx and writes its results to TABL_ID and TARE_ID.
			imgprompt_71_122_Link = ((StringUtil.StrCmp(Gx_mode, "DSP")==0) ? "" : "javascript:gx.popup.openPrompt('gx00z0.aspx',[{Ctrl:gx.dom.el('TABL_ID'), id:'TABL_ID',IOType:'out'},{Ctrl:gx.dom.el('TARE_ID'), id:'TARE_ID',IOType:'out'}],null,'', false,true);");
			// GXt_int1 is a scratch out-variable: it is seeded with the current id, filled by the
			// procedure, then copied back, so A71TABL_ID ends up with whatever the procedure
			// returns for "TABL_ID".
			GXt_int1 = A71TABL_ID;
			new prc_act_retornar_datos_actividad(context ).execute( AV16TARE_ACT_EVENTID, "TABL_ID", out  GXt_int1) ;
			AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
			GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
			A71TABL_ID = GXt_int1;
			AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
		}

		/// <summary>
		/// Applies the mode-dependent defaults and control states. In insert mode it stamps the
		/// registration time, sets the state to "A", takes the user from the session and fills
		/// unset start and end times. Outside insert mode it locks the task selector and reloads
		/// the task and activity ids from the event id. It also runs inside CheckExtendedTable0O26
		/// and in getByPrimaryKey's not-found branch.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( ! ( IsIns() ) )
			{
				// Once a record exists the task can't be changed, since the task id is one of the
				// three keys used to read and write the row.
				dynTARE_ID.Enabled = 0;
				AssignProp("", false, dynTARE_ID_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(dynTARE_ID.Enabled), 5, 0), true);
			}
			else
			{
				dynTARE_ID.Enabled = 1;
				AssignProp("", false, dynTARE_ID_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(dynTARE_ID.Enabled), 5, 0), true);
			}
			if ( IsIns() )
			{
				// The registration time comes from the server clock through pr_default. Because
				// CheckExtendedTable0O26 calls this method too, the stamp is taken again when an
				// insert is validated.
				A586TARE_ACT_FECHA_REG = DateTimeUtil.ServerNow( context, pr_default);
				n586TARE_ACT_FECHA_REG = false;
				AssignAttri("", false, "A586TARE_ACT_FECHA_REG", context.localUtil.TToC( A586TARE_ACT_FECHA_REG, 10, 8, 0, 3, "/", ":", " "));
			}
			if ( IsIns() )
			{
				// New records start with state "A"; setting the n flag to false makes the value go
				// to the insert cursor as non-null.
				A133TARE_ACT_EST_REG = "A";
				n133TARE_ACT_EST_REG = false;
				AssignAttri("", false, "A133TARE_ACT_EST_REG", A133TARE_ACT_EST_REG);
			}
			if ( ! ( IsIns() ) )
			{
				dynTARE_ID.Enabled = 0;
				AssignProp("", false, dynTARE_ID_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(dynTARE_ID.Enabled), 5, 0), true);
			}
			if ( IsIns() )
			{
				// The session value SES_CODIGO_USUARIO becomes the activity's user, which
				// CheckExtendedTable0O26 then looks up with cursor 3 unless it is blank.
				A131TARE_ACT_USUARIO = AV11WEBSESSION.Get("SES_CODIGO_USUARIO");
				n131TARE_ACT_USUARIO = false;
				AssignAttri("", false, "A131TARE_ACT_USUARIO", A131TARE_ACT_USUARIO);
			}
			// Outside insert mode the task and activity ids are replaced by what
			// prc_act_retornar_datos_actividad returns for the event id, whatever ids the page
			// held before.
			if ( ! ( IsIns() ) )
			{
				GXt_int1 = A122TARE_ID;
				new prc_act_retornar_datos_actividad(context ).execute( AV16TARE_ACT_EVENTID, "TARE_ID", out  GXt_int1) ;
				AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
				GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
				A122TARE_ID = GXt_int1;
				AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
			}
			if ( ! ( IsIns() ) )
			{
				GXt_int1 = A130TARE_ACT_ID;
				new prc_act_retornar_datos_actividad(context ).execute( AV16TARE_ACT_EVENTID, "TARE_ACT_ID", out  GXt_int1) ;
				AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
				GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
				A130TARE_ACT_ID = GXt_int1;
				AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
			}
			// Display mode disables the confirm button; every other mode enables it.
			if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 )
			{
				bttBtn_enter_Enabled = 0;
				AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Enabled), 5, 0), true);
			}
			else
			{
				bttBtn_enter_Enabled = 1;
				AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Enabled), 5, 0), true);
			}
			// A default applies only to a new record whose time is still DateTime.MinValue and
			// only on the first pass (Gx_BScreen 0). A start time the user typed is kept, and the
			// validation pass never resets it.
			if ( IsIns() && ( DateTime.MinValue == A132TARE_ACT_HRA_INI ) && ( Gx_BScreen == 0 ) )
			{
				A132TARE_ACT_HRA_INI = AV14FchDesde;
				n132TARE_ACT_HRA_INI = false;
				AssignAttri("", false, "A132TARE_ACT_HRA_INI", context.localUtil.TToC( A132TARE_ACT_HRA_INI, 10, 5, 0, 3, "/", ":", " "));
			}
			if ( IsIns() && ( DateTime.MinValue == A134TARE_ACT_HRA_FIN ) && ( Gx_BScreen == 0 ) )
			{
				A134TARE_ACT_HRA_FIN = AV13FchHasta;
				n134TARE_ACT_HRA_FIN = false;
				AssignAttri("", false, "A134TARE_ACT_HRA_FIN", context.localUtil.TToC( A134TARE_ACT_HRA_FIN, 10, 5, 0, 3, "/", ":", " "));
			}
			// The task list for the board is rebuilt here only on the first insert pass;
			// OnLoadActions0O26 and CheckExtendedTable0O26 rebuild it in the other cases.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( Gx_BScreen == 0 ) )
			{
				GXATARE_ID_html0O26( A71TABL_ID, AV17Modo) ;
			}
		}

		/// <summary>
		/// Reads the whole row by its three keys with cursor 4 into the A and n fields, sends the
		/// description and times to the page, then snapshots them with ZM0O26(-20). When no row
		/// comes back the fields and RcdFound26 are left as they were. OnLoadActions0O26 runs in
		/// both cases.
		/// </summary>
		protected void Load0O26( )
		{
			/* Using cursor T000O6 */
			pr_default.execute(4, new Object[] {A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID});
			if ( (pr_default.getStatus(4) != 101) )
			{
				RcdFound26 = 1;
				A586TARE_ACT_FECHA_REG = T000O6_A586TARE_ACT_FECHA_REG[0];
				n586TARE_ACT_FECHA_REG = T000O6_n586TARE_ACT_FECHA_REG[0];
				A133TARE_ACT_EST_REG = T000O6_A133TARE_ACT_EST_REG[0];
				n133TARE_ACT_EST_REG = T000O6_n133TARE_ACT_EST_REG[0];
				A584TARE_ACT_EVENTID = T000O6_A584TARE_ACT_EVENTID[0];
				n584TARE_ACT_EVENTID = T000O6_n584TARE_ACT_EVENTID[0];
				A582TARE_ACT_DESCRIPCION = T000O6_A582TARE_ACT_DESCRIPCION[0];
				AssignAttri("", false, "A582TARE_ACT_DESCRIPCION", A582TARE_ACT_DESCRIPCION);
				n582TARE_ACT_DESCRIPCION = T000O6_n582TARE_ACT_DESCRIPCION[0];
				A132TARE_ACT_HRA_INI = T000O6_A132TARE_ACT_HRA_INI[0];
				AssignAttri("", false, "A132TARE_ACT_HRA_INI", context.localUtil.TToC( A132TARE_ACT_HRA_INI, 10, 5, 0, 3, "/", ":", " "));
				n132TARE_ACT_HRA_INI = T000O6_n132TARE_ACT_HRA_INI[0];
				A134TARE_ACT_HRA_FIN = T000O6_A134TARE_ACT_HRA_FIN[0];
				AssignAttri("", false, "A134TARE_ACT_HRA_FIN", context.localUtil.TToC( A134TARE_ACT_HRA_FIN, 10, 5, 0, 3, "/", ":", " "));
				n134TARE_ACT_HRA_FIN = T000O6_n134TARE_ACT_HRA_FIN[0];
				A583TARE_ACT_ESTADO_PLAY = T000O6_A583TARE_ACT_ESTADO_PLAY[0];
				n583TARE_ACT_ESTADO_PLAY = T000O6_n583TARE_ACT_ESTADO_PLAY[0];
				A581TARE_ACT_ADJUNTO = T000O6_A581TARE_ACT_ADJUNTO[0];
				n581TARE_ACT_ADJUNTO = T000O6_n581TARE_ACT_ADJUNTO[0];
				A588TARE_ACT_MINTOT = T000O6_A588TARE_ACT_MINTOT[0];
				n588TARE_ACT_MINTOT = T000O6_n588TARE_ACT_MINTOT[0];
				A587TARE_ACT_HORTOT = T000O6_A587TARE_ACT_HORTOT[0];
				n587TARE_ACT_HORTOT = T000O6_n587TARE_ACT_HORTOT[0];
				A131TARE_ACT_USUARIO = T000O6_A131TARE_ACT_USUARIO[0];
				n131TARE_ACT_USUARIO = T000O6_n131TARE_ACT_USUARIO[0];
				ZM0O26( -20) ;
			}
			pr_default.close(4);
			OnLoadActions0O26( ) ;
		}

		/// <summary>
		/// Rebuilds the task selector for the board in A71TABL_ID, using the mode saved in AV17Modo
		/// rather than Gx_mode.
		/// </summary>
		protected void OnLoadActions0O26( )
		{
			GXATARE_ID_html0O26( A71TABL_ID, AV17Modo) ;
		}

		/// <summary>
		/// Each failing check adds a message tied to a field, sets AnyError to 1 and moves the
		/// focus to that field, but the checks go on. Several messages can therefore appear at
		/// once, and the last failing field keeps the focus: an empty task and an empty description
		/// give two messages, with the focus on the description.
		/// </summary>
		protected void CheckExtendedTable0O26( )
		{
			nIsDirty_26 = 0;
			Gx_BScreen = 1;
			AssignAttri("", false, "Gx_BScreen", StringUtil.Str( (decimal)(Gx_BScreen), 1, 0));
			standaloneModal( ) ;
			/* Using cursor T000O4 */
			pr_default.execute(2, new Object[] {A71TABL_ID, A122TARE_ID});
			// A board and task pair that cursor 2 can't find (status 101, the not-found status
			// used throughout) is reported against TABL_ID.
			if ( (pr_default.getStatus(2) == 101) )
			{
				GX_msglist.addItem("No existe 'Panel de Tareas'.", "ForeignKeyNotFound", 1, "TABL_ID");
				AnyError = 1;
				GX_FocusControl = edtTABL_ID_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			pr_default.close(2);
			// A task id of 0 counts as no task chosen.
			if ( (0==A122TARE_ID) )
			{
				GX_msglist.addItem("Selecione una tarea", 1, "TARE_ID");
				AnyError = 1;
				GX_FocusControl = dynTARE_ID_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			// The description is right-trimmed before the test, so one made only of spaces counts
			// as empty.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A582TARE_ACT_DESCRIPCION)) )
			{
				GX_msglist.addItem("Ingrese la descripción de la actividad", 1, "TARE_ACT_DESCRIPCION");
				AnyError = 1;
				GX_FocusControl = edtTARE_ACT_DESCRIPCION_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			// A time passes when it is unset (DateTime.MinValue) or not earlier than the lower
			// bound built by YMDHMSToT; only a set time below that bound fails.
			if ( ! ( (DateTime.MinValue==A132TARE_ACT_HRA_INI) || ( A132TARE_ACT_HRA_INI >= context.localUtil.YMDHMSToT( (short)(1753), (short)(1), (short)(1), 0, 0, 0) ) ) )
			{
				GX_msglist.addItem("Campo Hora de Inicio fuera de rango", "OutOfRange", 1, "TARE_ACT_HRA_INI");
				AnyError = 1;
				GX_FocusControl = edtTARE_ACT_HRA_INI_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			// A start after the end is rejected, and equal times pass. A start that is set while
			// the end is still DateTime.MinValue is later than the end, so that case fails here
			// too.
			if ( A132TARE_ACT_HRA_INI > A134TARE_ACT_HRA_FIN )
			{
				GX_msglist.addItem("La fecha y hora de inicio debe ser menor a la fecha y hora final", 1, "TARE_ACT_HRA_INI");
				AnyError = 1;
				GX_FocusControl = edtTARE_ACT_HRA_INI_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			if ( ! ( (DateTime.MinValue==A134TARE_ACT_HRA_FIN) || ( A134TARE_ACT_HRA_FIN >= context.localUtil.YMDHMSToT( (short)(1753), (short)(1), (short)(1), 0, 0, 0) ) ) )
			{
				GX_msglist.addItem("Campo Hora Fin fuera de rango", "OutOfRange", 1, "TARE_ACT_HRA_FIN");
				AnyError = 1;
				GX_FocusControl = edtTARE_ACT_HRA_FIN_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			/* Using cursor T000O5 */
			pr_default.execute(3, new Object[] {n131TARE_ACT_USUARIO, A131TARE_ACT_USUARIO});
			// A blank user skips the error, so the check fails only when a non-blank user has no
			// match.
			if ( (pr_default.getStatus(3) == 101) && ! ( String.IsNullOrEmpty(StringUtil.RTrim( A131TARE_ACT_USUARIO)) ) )
			{
				GX_msglist.addItem("No existe 'Usuario Actividad'.", "ForeignKeyNotFound", 1, "");
				AnyError = 1;
			}
			pr_default.close(3);
			// The task list is rebuilt at the end, so the page shows the tasks of the board now
			// held.
			GXATARE_ID_html0O26( A71TABL_ID, AV17Modo) ;
		}

		/// <summary>
		/// Insert0O26 and Update0O26 call this whether or not CheckExtendedTable0O26 ran.
		/// </summary>
		protected void CloseExtendedTableCursors0O26( )
		{
			pr_default.close(2);
			pr_default.close(3);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Writes a small response for a board and task check: "[[" + "]" + "]" gives "[[]]" when
		/// the pair exists, and "[[]" + "," + "101" + "]" gives "[[],101]" when it doesn't, with an
		/// error message added as well.
		/// </summary>
		protected void gxLoad_21( long A71TABL_ID ,
		long A122TARE_ID )
		{
			/* Using cursor T000O7 */
			pr_default.execute(5, new Object[] {A71TABL_ID, A122TARE_ID});
			if ( (pr_default.getStatus(5) == 101) )
			{
				GX_msglist.addItem("No existe 'Panel de Tareas'.", "ForeignKeyNotFound", 1, "TABL_ID");
				AnyError = 1;
				GX_FocusControl = edtTABL_ID_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[")  ;
			AddString( "]")  ;
			if ( (pr_default.getStatus(5) == 101) )
			{
				AddString( ",")  ;
				AddString( "101")  ;
			}
			AddString( "]")  ;
			pr_default.close(5);
		}

		/// <summary>
		/// The response has the same shape as in gxLoad_21. The null flag comes from the field
		/// n131TARE_ACT_USUARIO while the value comes from the parameter, and a blank user gets no
		/// message but still gets the 101 marker when nothing matches.
		/// </summary>
		protected void gxLoad_22( String A131TARE_ACT_USUARIO )
		{
			/* Using cursor T000O8 */
			pr_default.execute(6, new Object[] {n131TARE_ACT_USUARIO, A131TARE_ACT_USUARIO});
			if ( (pr_default.getStatus(6) == 101) && ! ( String.IsNullOrEmpty(StringUtil.RTrim( A131TARE_ACT_USUARIO)) ) )
			{
				GX_msglist.addItem("No existe 'Usuario Actividad'.", "ForeignKeyNotFound", 1, "");
				AnyError = 1;
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[")  ;
			AddString( "]")  ;
			if ( (pr_default.getStatus(6) == 101) )
			{
				AddString( ",")  ;
				AddString( "101")  ;
			}
			AddString( "]")  ;
			pr_default.close(6);
		}

		/// <summary>
		/// Tests only whether the row exists: RcdFound26 becomes 1 when cursor 7 finds the three
		/// keys and 0 otherwise, and no fields are loaded.
		/// </summary>
		protected void GetKey0O26( )
		{
			/* Using cursor T000O9 */
			pr_default.execute(7, new Object[] {A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID});
			if ( (pr_default.getStatus(7) != 101) )
			{
				RcdFound26 = 1;
			}
			else
			{
				RcdFound26 = 0;
			}
			pr_default.close(7);
		}

		/// <summary>
		/// On a hit it snapshots with ZM0O26(20), copies the buffers into the A fields, records the
		/// keys in Z for btn_enter's key-change test and re-runs Load0O26 in display mode. On a
		/// miss it clears the non-key fields and runs standaloneModal as if displaying. Both
		/// branches keep the caller's mode in sMode26 and restore it.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor T000O3 */
			pr_default.execute(1, new Object[] {A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID});
			if ( (pr_default.getStatus(1) != 101) )
			{
				// Outside insert mode this snapshot reads the cursor buffers; in insert mode it
				// copies the A fields as they were before this load.
				ZM0O26( 20) ;
				RcdFound26 = 1;
				A130TARE_ACT_ID = T000O3_A130TARE_ACT_ID[0];
				AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
				A586TARE_ACT_FECHA_REG = T000O3_A586TARE_ACT_FECHA_REG[0];
				n586TARE_ACT_FECHA_REG = T000O3_n586TARE_ACT_FECHA_REG[0];
				A133TARE_ACT_EST_REG = T000O3_A133TARE_ACT_EST_REG[0];
				n133TARE_ACT_EST_REG = T000O3_n133TARE_ACT_EST_REG[0];
				A584TARE_ACT_EVENTID = T000O3_A584TARE_ACT_EVENTID[0];
				n584TARE_ACT_EVENTID = T000O3_n584TARE_ACT_EVENTID[0];
				A582TARE_ACT_DESCRIPCION = T000O3_A582TARE_ACT_DESCRIPCION[0];
				AssignAttri("", false, "A582TARE_ACT_DESCRIPCION", A582TARE_ACT_DESCRIPCION);
				n582TARE_ACT_DESCRIPCION = T000O3_n582TARE_ACT_DESCRIPCION[0];
				A132TARE_ACT_HRA_INI = T000O3_A132TARE_ACT_HRA_INI[0];
				AssignAttri("", false, "A132TARE_ACT_HRA_INI", context.localUtil.TToC( A132TARE_ACT_HRA_INI, 10, 5, 0, 3, "/", ":", " "));
				n132TARE_ACT_HRA_INI = T000O3_n132TARE_ACT_HRA_INI[0];
				A134TARE_ACT_HRA_FIN = T000O3_A134TARE_ACT_HRA_FIN[0];
				AssignAttri("", false, "A134TARE_ACT_HRA_FIN", context.localUtil.TToC( A134TARE_ACT_HRA_FIN, 10, 5, 0, 3, "/", ":", " "));
				n134TARE_ACT_HRA_FIN = T000O3_n134TARE_ACT_HRA_FIN[0];
				A583TARE_ACT_ESTADO_PLAY = T000O3_A583TARE_ACT_ESTADO_PLAY[0];
				n583TARE_ACT_ESTADO_PLAY = T000O3_n583TARE_ACT_ESTADO_PLAY[0];
				A581TARE_ACT_ADJUNTO = T000O3_A581TARE_ACT_ADJUNTO[0];
				n581TARE_ACT_ADJUNTO = T000O3_n581TARE_ACT_ADJUNTO[0];
				A588TARE_ACT_MINTOT = T000O3_A588TARE_ACT_MINTOT[0];
				n588TARE_ACT_MINTOT = T000O3_n588TARE_ACT_MINTOT[0];
				A587TARE_ACT_HORTOT = T000O3_A587TARE_ACT_HORTOT[0];
				n587TARE_ACT_HORTOT = T000O3_n587TARE_ACT_HORTOT[0];
				A71TABL_ID = T000O3_A71TABL_ID[0];
				AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
				A122TARE_ID = T000O3_A122TARE_ID[0];
				AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
				A131TARE_ACT_USUARIO = T000O3_A131TARE_ACT_USUARIO[0];
				n131TARE_ACT_USUARIO = T000O3_n131TARE_ACT_USUARIO[0];
				Z71TABL_ID = A71TABL_ID;
				Z122TARE_ID = A122TARE_ID;
				Z130TARE_ACT_ID = A130TARE_ACT_ID;
				sMode26 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				Load0O26( ) ;
				// An error during the load throws the row away: RcdFound26 goes back to 0 and the
				// non-key fields are cleared.
				if ( AnyError == 1 )
				{
					RcdFound26 = 0;
					InitializeNonKey0O26( ) ;
				}
				Gx_mode = sMode26;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				RcdFound26 = 0;
				InitializeNonKey0O26( ) ;
				sMode26 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				// With mode DSP, standaloneModal locks the task selector, reloads the task and
				// activity ids from the event id and disables the confirm button.
				standaloneModal( ) ;
				Gx_mode = sMode26;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			pr_default.close(1);
		}

		protected void getEqualNoModal( )
		{
			// GetKey0O26 sets RcdFound26, but getByPrimaryKey then sets it again from its own
			// read.
			GetKey0O26( ) ;
			getByPrimaryKey( ) ;
		}

		/// <summary>
		/// The Enter event: inserts, updates or deletes the activity by the mode. A record to change
		/// must still exist under the keys it was shown with.
		/// </summary>
		protected void btn_enter( )
		{
			nKeyPressed = 1;
			// The RcdFound26 from this lookup decides the branches for existing records below.
			GetKey0O26( ) ;
			if ( IsIns( ) )
			{
				/* Insert record */
				GX_FocusControl = dynTARE_ID_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				Insert0O26( ) ;
			}
			else if ( RcdFound26 == 0 )
			{
				// The record was read earlier but no longer exists under its keys.
				GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "TABL_ID");
				AnyError = 1;
				GX_FocusControl = edtTABL_ID_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			else if ( ( A71TABL_ID != Z71TABL_ID ) || ( A122TARE_ID != Z122TARE_ID ) || ( A130TARE_ACT_ID != Z130TARE_ACT_ID ) )
			{
				// Keys edited after the read no longer match the Z keys set by getByPrimaryKey, so
				// nothing is written: reading activity 3 and then changing the id to 4 stops here.
				GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "TABL_ID");
				AnyError = 1;
				GX_FocusControl = edtTABL_ID_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			else if ( IsDlt( ) )
			{
				// IsDlt is tested only after the existence and key checks, so a delete also needs
				// the record to exist with unchanged keys.
				delete( ) ;
			}
			else
			{
				/* Update record */
				Update0O26( ) ;
			}
			// AfterTrn runs on every branch, including those that set an error.
			AfterTrn( ) ;
		}

		/// <summary>
		/// Each step runs only while AnyError is 0. BeforeInsert0O26 sets the activity id and event
		/// id before cursor 10 writes the row, so an id shown on the page isn't the one stored.
		/// </summary>
		protected void Insert0O26( )
		{
			BeforeValidate0O26( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0O26( ) ;
			}
			if ( AnyError == 0 )
			{
				BeforeInsert0O26( ) ;
				/* Using cursor T000O12 */
				pr_default.execute(10, new Object[] {A130TARE_ACT_ID, n586TARE_ACT_FECHA_REG, A586TARE_ACT_FECHA_REG, n133TARE_ACT_EST_REG, A133TARE_ACT_EST_REG, n584TARE_ACT_EVENTID, A584TARE_ACT_EVENTID, n582TARE_ACT_DESCRIPCION, A582TARE_ACT_DESCRIPCION, n132TARE_ACT_HRA_INI, A132TARE_ACT_HRA_INI, n134TARE_ACT_HRA_FIN, A134TARE_ACT_HRA_FIN, n583TARE_ACT_ESTADO_PLAY, A583TARE_ACT_ESTADO_PLAY, n581TARE_ACT_ADJUNTO, A581TARE_ACT_ADJUNTO, n588TARE_ACT_MINTOT, A588TARE_ACT_MINTOT, n587TARE_ACT_HORTOT, A587TARE_ACT_HORTOT, A71TABL_ID, A122TARE_ID, n131TARE_ACT_USUARIO, A131TARE_ACT_USUARIO});
				pr_default.close(10);
				// Status 1 after the insert is reported as a duplicate primary key, and
				// EndLevel0O26 then skips the commit because AnyError is 1.
				if ( (pr_default.getStatus(10) == 1) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				EndLevel0O26( ) ;
			}
			CloseExtendedTableCursors0O26( ) ;
		}

		/// <summary>
		/// Validation runs before the concurrency check. Cursor 11 writes all eleven non-key
		/// fields, not just the changed ones, and takes the three keys last to select the row.
		/// </summary>
		protected void Update0O26( )
		{
			BeforeValidate0O26( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0O26( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0O26( ) ;
			}
			if ( AnyError == 0 )
			{
				/* Using cursor T000O13 */
				pr_default.execute(11, new Object[] {n586TARE_ACT_FECHA_REG, A586TARE_ACT_FECHA_REG, n133TARE_ACT_EST_REG, A133TARE_ACT_EST_REG, n584TARE_ACT_EVENTID, A584TARE_ACT_EVENTID, n582TARE_ACT_DESCRIPCION, A582TARE_ACT_DESCRIPCION, n132TARE_ACT_HRA_INI, A132TARE_ACT_HRA_INI, n134TARE_ACT_HRA_FIN, A134TARE_ACT_HRA_FIN, n583TARE_ACT_ESTADO_PLAY, A583TARE_ACT_ESTADO_PLAY, n581TARE_ACT_ADJUNTO, A581TARE_ACT_ADJUNTO, n588TARE_ACT_MINTOT, A588TARE_ACT_MINTOT, n587TARE_ACT_HORTOT, A587TARE_ACT_HORTOT, n131TARE_ACT_USUARIO, A131TARE_ACT_USUARIO, A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID});
				pr_default.close(11);
				EndLevel0O26( ) ;
			}
			CloseExtendedTableCursors0O26( ) ;
		}

		/// <summary>
		/// A delete skips CheckExtendedTable0O26, so the field rules can't block removing a row;
		/// only OnDeleteControls0O26 and the concurrency check run.
		/// </summary>
		protected void delete( )
		{
			BeforeValidate0O26( ) ;
			if ( AnyError == 0 )
			{
				OnDeleteControls0O26( ) ;
				CheckOptimisticConcurrency0O26( ) ;
			}
			if ( AnyError == 0 )
			{
				/* Using cursor T000O14 */
				pr_default.execute(12, new Object[] {A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID});
				// Cursor 12 deletes by the three keys, and EndLevel0O26 commits only if AnyError
				// is still 0.
				pr_default.close(12);
				EndLevel0O26( ) ;
			}
		}

		/// <summary>
		/// The row is read again and compared with the Z values it had when the page was shown; a
		/// row that changed or went away meanwhile is not written.
		/// </summary>
		protected void CheckOptimisticConcurrency0O26( )
		{
			/* Using cursor T000O2 */
			pr_default.execute(0, new Object[] {A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID});
			// The || chain stops at status 101, so the buffers are compared only when the row was
			// read. One differing field is enough: a description another user changed between the
			// read and the save fails here even if this user changed nothing.
			Gx_longc = (bool)( (pr_default.getStatus(0) == 101) || ( Z586TARE_ACT_FECHA_REG != T000O2_A586TARE_ACT_FECHA_REG[0] ) || ( StringUtil.StrCmp(Z133TARE_ACT_EST_REG, T000O2_A133TARE_ACT_EST_REG[0]) != 0 ) || ( StringUtil.StrCmp(Z584TARE_ACT_EVENTID, T000O2_A584TARE_ACT_EVENTID[0]) != 0 ) || ( StringUtil.StrCmp(Z582TARE_ACT_DESCRIPCION, T000O2_A582TARE_ACT_DESCRIPCION[0]) != 0 ) || ( Z132TARE_ACT_HRA_INI != T000O2_A132TARE_ACT_HRA_INI[0] ) || ( Z134TARE_ACT_HRA_FIN != T000O2_A134TARE_ACT_HRA_FIN[0] ) || ( StringUtil.StrCmp(Z583TARE_ACT_ESTADO_PLAY, T000O2_A583TARE_ACT_ESTADO_PLAY[0]) != 0 ) || ( StringUtil.StrCmp(Z581TARE_ACT_ADJUNTO, T000O2_A581TARE_ACT_ADJUNTO[0]) != 0 ) || ( Z588TARE_ACT_MINTOT != T000O2_A588TARE_ACT_MINTOT[0] ) || ( Z587TARE_ACT_HORTOT != T000O2_A587TARE_ACT_HORTOT[0] ) || ( StringUtil.StrCmp(Z131TARE_ACT_USUARIO, T000O2_A131TARE_ACT_USUARIO[0]) != 0 ) );
			pr_default.close(0);
			if ( Gx_longc )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"Actividad"}), "RecordWasChanged", 1, "");
				AnyError = 1;
			}
		}

		/// <summary>
		/// A new activity takes the next id of its task and its event id ("90", board, task,
		/// activity and the server's date-time), the rules that GX6ASATARE_ACT_ID0O26 and
		/// GX12ASATARE_ACT_EVENTID0O26 compute for the client.
		/// </summary>
		protected void BeforeInsert0O26( )
		{
			/* Before Insert Rules */
			GXt_int1 = A130TARE_ACT_ID;
			// The id comes from prc_act_actividad_id for the board and task, replacing any id that
			// was on the page.
			new prc_act_actividad_id(context ).execute(  A71TABL_ID,  A122TARE_ID, out  GXt_int1) ;
			A130TARE_ACT_ID = GXt_int1;
			AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
			GXt_char2 = A584TARE_ACT_EVENTID;
			new prc_act_cadena_fechahora(context ).execute(  DateTimeUtil.ServerNow( context, pr_default),  "T", out  GXt_char2) ;
			// Each key is written as a trimmed whole number with no separator, so board 1, task 23
			// and activity 4 give "90" + "1" + "23" + "4" = "901234", followed by the date-time
			// text from prc_act_cadena_fechahora.
			A584TARE_ACT_EVENTID = "90"+StringUtil.Trim( StringUtil.Str( (decimal)(A71TABL_ID), 10, 0))+StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0))+StringUtil.Trim( StringUtil.Str( (decimal)(A130TARE_ACT_ID), 10, 0))+GXt_char2;
			n584TARE_ACT_EVENTID = false;
			AssignAttri("", false, "A584TARE_ACT_EVENTID", A584TARE_ACT_EVENTID);
		}

		/// <summary>
		/// Without errors the transaction is committed and has ended, so AfterTrn runs its event.
		/// </summary>
		protected void EndLevel0O26( )
		{
			if ( AnyError == 0 )
			{
				context.CommitDataStores("trn_act_actividad_cal",pr_default);
				trnEnded = 1;
			}
		}

		/// <summary>
		/// Moves to the next key in board, task, activity order. Only the keys are loaded; when no
		/// row qualifies, the keys stay as they were and RcdFound26 stays 0.
		/// </summary>
		protected void move_next( )
		{
			RcdFound26 = 0;
			/* Using cursor T000O10 */
			pr_default.execute(8, new Object[] {A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID});
			if ( (pr_default.getStatus(8) != 101) )
			{
				// Because && binds tighter than ||, this is an ordered compare: a lower board, or
				// the same board and a lower task, or the same board and task and a lower
				// activity. From (2,5,7) a row (2,5,3) is skipped and a row (2,6,1) ends the loop.
				while ( (pr_default.getStatus(8) != 101) && ( ( T000O10_A71TABL_ID[0] < A71TABL_ID ) || ( T000O10_A71TABL_ID[0] == A71TABL_ID ) && ( T000O10_A122TARE_ID[0] < A122TARE_ID ) || ( T000O10_A122TARE_ID[0] == A122TARE_ID ) && ( T000O10_A71TABL_ID[0] == A71TABL_ID ) && ( T000O10_A130TARE_ACT_ID[0] < A130TARE_ACT_ID ) ) )
				{
					pr_default.readNext(8);
				}
				// The row that ended the loop is taken only if strictly greater: (2,6,1) beats
				// (2,5,7) on the task, while a row equal to the current key is not taken.
				if ( (pr_default.getStatus(8) != 101) && ( ( T000O10_A71TABL_ID[0] > A71TABL_ID ) || ( T000O10_A71TABL_ID[0] == A71TABL_ID ) && ( T000O10_A122TARE_ID[0] > A122TARE_ID ) || ( T000O10_A122TARE_ID[0] == A122TARE_ID ) && ( T000O10_A71TABL_ID[0] == A71TABL_ID ) && ( T000O10_A130TARE_ACT_ID[0] > A130TARE_ACT_ID ) ) )
				{
					A71TABL_ID = T000O10_A71TABL_ID[0];
					AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
					A122TARE_ID = T000O10_A122TARE_ID[0];
					AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
					A130TARE_ACT_ID = T000O10_A130TARE_ACT_ID[0];
					AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
					RcdFound26 = 1;
				}
			}
			pr_default.close(8);
		}

		/// <summary>
		/// Mirrors move_next with cursor 9: it skips rows greater than the current key and takes
		/// the first strictly lower one, so from (2,5,7) a row (2,5,3) becomes current.
		/// </summary>
		protected void move_previous( )
		{
			RcdFound26 = 0;
			/* Using cursor T000O11 */
			pr_default.execute(9, new Object[] {A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID});
			if ( (pr_default.getStatus(9) != 101) )
			{
				while ( (pr_default.getStatus(9) != 101) && ( ( T000O11_A71TABL_ID[0] > A71TABL_ID ) || ( T000O11_A71TABL_ID[0] == A71TABL_ID ) && ( T000O11_A122TARE_ID[0] > A122TARE_ID ) || ( T000O11_A122TARE_ID[0] == A122TARE_ID ) && ( T000O11_A71TABL_ID[0] == A71TABL_ID ) && ( T000O11_A130TARE_ACT_ID[0] > A130TARE_ACT_ID ) ) )
				{
					pr_default.readNext(9);
				}
				if ( (pr_default.getStatus(9) != 101) && ( ( T000O11_A71TABL_ID[0] < A71TABL_ID ) || ( T000O11_A71TABL_ID[0] == A71TABL_ID ) && ( T000O11_A122TARE_ID[0] < A122TARE_ID ) || ( T000O11_A122TARE_ID[0] == A122TARE_ID ) && ( T000O11_A71TABL_ID[0] == A71TABL_ID ) && ( T000O11_A130TARE_ACT_ID[0] < A130TARE_ACT_ID ) ) )
				{
					A71TABL_ID = T000O11_A71TABL_ID[0];
					AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
					A122TARE_ID = T000O11_A122TARE_ID[0];
					AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
					A130TARE_ACT_ID = T000O11_A130TARE_ACT_ID[0];
					AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
					RcdFound26 = 1;
				}
			}
			pr_default.close(9);
		}

	}
}
