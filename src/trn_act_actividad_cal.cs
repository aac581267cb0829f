/*
 * Serves the web form for one activity record, identified by board, task and activity keys, and
 * answers the background lookup requests that the form's page makes. A page request enters through
 * `execute`, which stores the mode, event id and date range, or straight through `webExecute`.
 * `webExecute` builds the controls once, then `INITTRN` reads the first URL parameter. A lookup or
 * load name runs its handler and returns early. Otherwise `INITTRN` reads the mode and parameters
 * and sets up the session key, and the master page takes over. `Draw` renders the form from the
 * shared record fields through `DrawControls`, then reconciles the task combo.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.WebControls;
using System;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Encryption;
namespace GeneXus.Programs
{
	public partial class trn_act_actividad_cal : GXDataArea
	{
		protected void INITENV( )
		{
			if ( GxWebError != 0 )
			{
				return  ;
			}
		}

		/// <summary>
		/// Top-level constructor: it owns a new context, so it must load the data stores into it
		/// before the two lookups by name below can find them. It also marks the page as the main
		/// request handler and sets the theme.
		/// </summary>
		public trn_act_actividad_cal( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Constructor for use inside another page: it reuses the caller's context and does not
		/// load data stores or set the theme. The caller's context must already hold the
		/// `AFPrivado` and `Default` stores.
		/// </summary>
		public trn_act_actividad_cal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Entry for a direct call: stores the four arguments in the fields that would otherwise
		/// come from the URL, then runs the request. For example, `execute("UPD", id, d1, d2)`
		/// leaves `Gx_mode` as "UPD" rather than the first URL parameter.
		/// </summary>
		public void execute( string aP0_Gx_mode ,
							 string aP1_TARE_ACT_EVENTID ,
							 DateTime aP2_FchDesde ,
							 DateTime aP3_FchHasta )
		{
			this.Gx_mode = aP0_Gx_mode;
			this.AV16TARE_ACT_EVENTID = aP1_TARE_ACT_EVENTID;
			this.AV14FchDesde = aP2_FchDesde;
			this.AV13FchHasta = aP3_FchHasta;
			// With this flag set, `INITTRN` skips reading mode, event id and dates from the URL,
			// so the values stored above are not overwritten.
			this.entryPointCalled = true;
			executePrivate();
		}

		void executePrivate( )
		{
			isStatic = false;
			webExecute();
		}

		/// <summary>
		/// The combo has to exist before `initialize` and before `DrawControls` and
		/// `fix_multi_value_controls`, which all use `dynTARE_ID`.
		/// </summary>
		protected override void createObjects( )
		{
			dynTARE_ID = new GXCombobox();
		}

		/// <summary>
		/// Runs once per request, on the page object made for it: initialized is still 0, so
		/// createObjects and initialize run first. The master page is built only for normal
		/// page and event requests. Background lookup calls return early from INITTRN and skip it
		/// entirely.
		/// </summary>
		public override void webExecute( )
		{
			if ( initialized == 0 )
			{
				createObjects();
				initialize();
			}
			INITENV();
			INITTRN();
			// `GxWebError` is set to 1 whenever `INITTRN` rejects a call by `IsValidAjaxCall`.
			// Ajax call mode is set by every lookup branch before it returns.
			if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
			{
				MasterPageObj = (GeneXus.Http.GXMasterPage) ClassLoader.GetInstance("mpg_seg_nuevo","GeneXus.Programs.mpg_seg_nuevo", new Object[] {context});
				MasterPageObj.setDataArea(this,false);
				ValidateSpaRequest();
				MasterPageObj.webExecute();
				// For Ajax requests the reply is written here, as a JSON response or as a
				// redirect. A normal page request gets its output from the master page instead.
				if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
				{
					enableOutput();
					if ( ! context.isAjaxRequest( ) )
					{
						context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
					}
					if ( ! context.WillRedirect( ) )
					{
						AddString( context.getJSONResponse( )) ;
					}
					else
					{
						// In call mode, output is switched off before the headers and redirect are
						// sent, so no page markup is mixed into the reply.
						if ( isAjaxCallMode( ) )
						{
							disableOutput();
						}
						RenderHtmlHeaders( ) ;
						context.Redirect( context.wjLoc );
						context.DispatchAjaxCommands( );
					}
				}
			}
			// Reached on every path, including rejected calls and lookup requests that returned
			// early from `INITTRN`.
			cleanup();
		}

		/// <summary>
		/// Keeps the task value consistent with the combo. When the combo has items, the id is
		/// written as text (10 digits, no decimals), passed through `getValidValue` and parsed back
		/// with '.' as the separator. For example, 42 becomes "42", and whatever `getValidValue`
		/// returns is turned back into a long. With an empty combo the id is left as it is.
		/// </summary>
		protected void fix_multi_value_controls( )
		{
			if ( dynTARE_ID.ItemCount > 0 )
			{
				A122TARE_ID = (long)(NumberUtil.Val( dynTARE_ID.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0))), "."));
				AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
			}
			// Ajax replies carry the combo's current value and its whole value list back to the
			// client, so the browser's list matches the server's.
			if ( context.isAjaxRequest( ) )
			{
				dynTARE_ID.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0));
				AssignProp("", false, dynTARE_ID_Internalname, "Values", dynTARE_ID.ToJavascriptSource(), true);
			}
		}

		protected void Draw( )
		{
			// Ajax requests switch output off first, so the drawing below writes nothing into
			// their JSON reply.
			if ( context.isAjaxRequest( ) )
			{
				disableOutput();
			}
			// When a redirect is pending, nothing is drawn. Otherwise the button, enable and
			// caption steps run before `DrawControls`, so any flags they set are in place when the
			// controls read them.
			if ( ! GxWebStd.gx_redirect( context) )
			{
				disable_std_buttons( ) ;
				enableDisable( ) ;
				set_caption( ) ;
				/* Form Start  */
				DrawControls( ) ;
				// Runs after drawing so the combo value that `DrawControls` set from `A122TARE_ID`
				// is reconciled before the reply ends.
				fix_multi_value_controls( ) ;
			}
		}

		/// <summary>
		/// Draws the controls of the form: the hidden mode and key fields, the task list with its
		/// prompt, the description, the two times, the buttons and the date-time script. Each one
		/// follows its visible and enabled fields.
		/// </summary>
		protected void DrawControls( )
		{
			GxWebStd.gx_div_start( context, divTablemain_Internalname, "TableMain") ;
			GxWebStd.gx_div_start( context, divTable1_Internalname, "Table") ;
			// `ClassString` is one shared field, reassigned before each group of controls, so its
			// value depends on the order of the calls below.
			ClassString = "Attribute";
			GxWebStd.gx_single_line_edit( context, edtavModo_Internalname, StringUtil.RTrim( AV17Modo), "Modo", ClassString, edtavModo_Visible, edtavModo_Enabled) ;
			// The ids are shown as whole numbers with no padding: `NToC` with 10 digits and 0
			// decimals, then `LTrim`, so 5 is shown as "5".
			GxWebStd.gx_single_line_edit( context, edtTABL_ID_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A71TABL_ID), 10, 0, ".", "")), "Tablero", ClassString, edtTABL_ID_Visible, edtTABL_ID_Enabled) ;
			GxWebStd.gx_single_line_edit( context, edtTARE_ACT_ID_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A130TARE_ACT_ID), 10, 0, ".", "")), "Actividad", ClassString, edtTARE_ACT_ID_Visible, edtTARE_ACT_ID_Enabled) ;
			// The combo's selection is taken from `A122TARE_ID` each time the form is drawn.
			dynTARE_ID.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0));
			GxWebStd.gx_combobox_ctrl1( context, dynTARE_ID, dynTARE_ID_Internalname, "Tarea", ClassString) ;
			sImgUrl = "prompt.gif";
			GxWebStd.gx_bitmap( context, imgprompt_71_122_Internalname, sImgUrl, imgprompt_71_122_Link, imgprompt_71_122_Visible) ;
			// The description is always visible (literal 1); only its enabled state varies.
			GxWebStd.gx_single_line_edit( context, edtTARE_ACT_DESCRIPCION_Internalname, A582TARE_ACT_DESCRIPCION, "Descripción", ClassString, 1, edtTARE_ACT_DESCRIPCION_Enabled) ;
			GxWebStd.gx_single_line_edit( context, edtTARE_ACT_HRA_INI_Internalname, context.localUtil.TToC( A132TARE_ACT_HRA_INI, 10, 5, 0, 3, "/", ":", " "), "Hora de Inicio", ClassString, 1, edtTARE_ACT_HRA_INI_Enabled) ;
			GxWebStd.gx_single_line_edit( context, edtTARE_ACT_HRA_FIN_Internalname, context.localUtil.TToC( A134TARE_ACT_HRA_FIN, 10, 5, 0, 3, "/", ":", " "), "Hora Fin", ClassString, 1, edtTARE_ACT_HRA_FIN_Enabled) ;
			// Closes `divTable1`, so the two buttons and the script label sit directly inside
			// `TableMain`.
			GxWebStd.gx_div_end( context) ;
			ClassString = "BtnDefault";
			// The cancel button has no event string, while the confirm button posts the "EENTER."
			// event.
			GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "Cancelar", "", ClassString, bttBtn_cancel_Visible, 1) ;
			ClassString = "BtnEnter";
			GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, "Confirmar", "EENTER.", ClassString, bttBtn_enter_Visible, bttBtn_enter_Enabled) ;
			// The caption of the script label is HTML: the scripts of the two time inputs.
			GxWebStd.gx_label_ctrl( context, lblTxt_script_Internalname, lblTxt_script_Caption, "TextBlock", 1, 1) ;
			// Closes `TableMain`, matching the `div` opened first in this method.
			GxWebStd.gx_div_end( context) ;
		}

		/// <summary>
		/// Parses the request. The first parameter either names a background call, which is handled
		/// here and ends the method, or marks an Ajax event. Failing both, it is the form mode of a
		/// normal page request. Every branch calls `IsValidAjaxCall` and sets `GxWebError` to 1 and
		/// returns when it fails.
		/// </summary>
		protected void INITTRN( )
		{
			// Properties are reset before any parameter is read, so the values assigned below are
			// not replaced by defaults.
			initialize_properties( ) ;
			gxfirstwebparm = GetNextPar( );
			// The raw first parameter is kept because it may be replaced by its decrypted form. A
			// normal request restores the raw value in the final `else` branch.
			gxfirstwebparm_bkp = gxfirstwebparm;
			gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
			// In a single-page request, JavaScript output stays off while parameters are parsed;
			// it is switched back on once parsing ends.
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
			{
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				dyncall( GetNextPar( ));
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxCallCrl_TARE_ID") == 0 )
			{
				// Numbers are parsed with '.' as the decimal separator and cast to long, so "12"
				// becomes 12 and any fraction is dropped.
				A71TABL_ID = (long)(NumberUtil.Val( GetNextPar( ), "."));
				AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
				AV17Modo = GetNextPar( );
				AssignAttri("", false, "AV17Modo", AV17Modo);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				GXDSATARE_ID0O26( A71TABL_ID, AV17Modo) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxAggSel3_TABL_ID") == 0 )
			{
				AV16TARE_ACT_EVENTID = GetNextPar( );
				AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
				// Along with the event id, the page gets a hidden field holding a signed token of
				// its trimmed value.
				GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				GX3ASATABL_ID0O26( AV16TARE_ACT_EVENTID) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxAggSel4_TARE_ID") == 0 )
			{
				// For this call and the next, the mode comes before the event id in the URL.
				Gx_mode = GetNextPar( );
				AssignAttri("", false, "Gx_mode", Gx_mode);
				AV16TARE_ACT_EVENTID = GetNextPar( );
				AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
				GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				GX4ASATARE_ID0O26( Gx_mode, AV16TARE_ACT_EVENTID) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxAggSel5_TARE_ACT_ID") == 0 )
			{
				Gx_mode = GetNextPar( );
				AssignAttri("", false, "Gx_mode", Gx_mode);
				AV16TARE_ACT_EVENTID = GetNextPar( );
				AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
				GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				GX5ASATARE_ACT_ID0O26( Gx_mode, AV16TARE_ACT_EVENTID) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxAggSel6_TARE_ACT_ID") == 0 )
			{
				A71TABL_ID = (long)(NumberUtil.Val( GetNextPar( ), "."));
				AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
				A122TARE_ID = (long)(NumberUtil.Val( GetNextPar( ), "."));
				AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				GX6ASATARE_ACT_ID0O26( A71TABL_ID, A122TARE_ID) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxAggSel12_TARE_ACT_EVENTID") == 0 )
			{
				// The three key parts arrive in key order: board, then task, then activity.
				A71TABL_ID = (long)(NumberUtil.Val( GetNextPar( ), "."));
				AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
				A122TARE_ID = (long)(NumberUtil.Val( GetNextPar( ), "."));
				AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
				A130TARE_ACT_ID = (long)(NumberUtil.Val( GetNextPar( ), "."));
				AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				GX12ASATARE_ACT_EVENTID0O26( A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_21") == 0 )
			{
				A71TABL_ID = (long)(NumberUtil.Val( GetNextPar( ), "."));
				AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
				A122TARE_ID = (long)(NumberUtil.Val( GetNextPar( ), "."));
				AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_21 ( A71TABL_ID, A122TARE_ID) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_22") == 0 )
			{
				A131TARE_ACT_USUARIO = GetNextPar( );
				// Marks the user value as not null, since it was just supplied.
				n131TARE_ACT_USUARIO = false;
				AssignAttri("", false, "A131TARE_ACT_USUARIO", A131TARE_ACT_USUARIO);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_22 ( A131TARE_ACT_USUARIO) ;
				return  ;
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
			{
				setAjaxEventMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = GetNextPar( );
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
			{
				// Full Ajax events are validated like other Ajax calls but do not switch to event
				// mode.
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = GetNextPar( );
			}
			else
			{
				// A plain request is validated with `false`. Its first parameter goes back to the
				// raw value so it can be read as the mode below.
				if ( ! IsValidAjaxCall( false) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = gxfirstwebparm_bkp;
			}
			// Only a request that came in neither through `execute` nor as an Ajax call reads its
			// parameters from the URL. The expected order is mode, event id, from date, to date.
			if ( ! entryPointCalled && ! ( isAjaxCallMode( ) || isFullAjaxMode( ) ) )
			{
				Gx_mode = gxfirstwebparm;
				AssignAttri("", false, "Gx_mode", Gx_mode);
				// With the mode "viewer", nothing after the mode is read, and the event id and
				// dates keep whatever values they already hold.
				if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") != 0 )
				{
					AV16TARE_ACT_EVENTID = GetNextPar( );
					AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
					GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
					// Both dates are parsed as date-time parameters. Their signed tokens use the
					// fixed format "99/99/9999 99:99:99", so the value that is signed does not
					// depend on how it is displayed.
					AV14FchDesde = context.localUtil.ParseDTimeParm( GetNextPar( ));
					AssignAttri("", false, "AV14FchDesde", context.localUtil.TToC( AV14FchDesde, 10, 8, 0, 3, "/", ":", " "));
					GxWebStd.gx_hidden_field( context, "gxhash_vFCHDESDE", GetSecureSignedToken( "", context.localUtil.Format( AV14FchDesde, "99/99/9999 99:99:99"), context));
					AV13FchHasta = context.localUtil.ParseDTimeParm( GetNextPar( ));
					AssignAttri("", false, "AV13FchHasta", context.localUtil.TToC( AV13FchHasta, 10, 8, 0, 3, "/", ":", " "));
					GxWebStd.gx_hidden_field( context, "gxhash_vFCHHASTA", GetSecureSignedToken( "", context.localUtil.Format( AV13FchHasta, "99/99/9999 99:99:99"), context));
				}
			}
			if ( context.isSpaRequest( ) )
			{
				enableJsOutput();
			}
			// When the browser has no session cookie, one is created holding the encryption key,
			// encrypted with the server key.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
			{
				gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (short)(0));
			}
			// `GXKey` is decrypted from the session cookie on every request that gets this far.
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			// The current JavaScript output state is saved, so `init_web_controls` runs with
			// output off in single-page requests, and output is turned back on only if it was on
			// before.
			toggleJsOutput = isJsOutputEnabled( );
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			init_web_controls( ) ;
			if ( toggleJsOutput && context.isSpaRequest( ) )
			{
				enableJsOutput();
			}
			/* Form Initialize */
			if ( ! context.isSpaRequest( ) )
			{
				((GeneXus.WebControls.GXWebListControl)(Form.Meta)).addItem("generator", "GeneXus .NET Core 16_0_8-139369", 0) ;
				((GeneXus.WebControls.GXWebListControl)(Form.Meta)).addItem("description", "Actividad", 0) ;
			}
			// The redirect target and the handled flags are reset so that no value from earlier
			// processing carries into this request.
			context.wjLoc = "";
			context.nUserReturn = 0;
			context.wbHandled = 0;
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
			}
			// The focus is set on the board field; the value is also sent to the client through
			// `AssignAttri`.
			GX_FocusControl = edtTABL_ID_Internalname;
			AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			wbErr = false ;
			context.SetDefaultTheme("TemaAdminLTE");
			// The current URL is pushed only when the client reports no local storage support.
			if ( ! context.IsLocalStorageSupported( ) )
			{
				context.PushCurrentUrl();
			}
		}

		/// <summary>
		/// Set to 1 when a call fails validation. A non-zero value stops `webExecute` from running
		/// the master page and writing a response.
		/// </summary>
		private short GxWebError ;
		private short gxcookieaux ;
		private short IsConfirmed ;
		private short IsModified ;
		private short AnyError ;
		private short nKeyPressed ;
		/// <summary>
		/// `webExecute` builds the controls and runs `initialize` while this is 0.
		/// </summary>
		private short initialized ;
		private short Gx_BScreen ;
		private short RcdFound26 ;
		private short GX_JID ;
		private short nIsDirty_26 ;
		private short gxajaxcallmode ;
		private int trnEnded ;
		private int edtavModo_Visible ;
		private int edtavModo_Enabled ;
		private int edtTABL_ID_Visible ;
		private int edtTABL_ID_Enabled ;
		private int edtTARE_ACT_ID_Visible ;
		private int edtTARE_ACT_ID_Enabled ;
		private int imgprompt_71_122_Visible ;
		private int edtTARE_ACT_DESCRIPCION_Enabled ;
		private int edtTARE_ACT_HRA_INI_Enabled ;
		private int edtTARE_ACT_HRA_FIN_Enabled ;
		private int bttBtn_cancel_Visible ;
		private int bttBtn_enter_Visible ;
		private int bttBtn_enter_Enabled ;
		private int idxLst ;
		private int gxdynajaxindex ;
		private long Z71TABL_ID ;
		private long Z122TARE_ID ;
		private long Z130TARE_ACT_ID ;
		private long Z588TARE_ACT_MINTOT ;
		/// <summary>
		/// The current record's key parts: board, task and activity. They are filled from URL
		/// parameters in the lookup branches and shown by `DrawControls`.
		/// </summary>
		private long A71TABL_ID ;
		private long A122TARE_ID ;
		private long A130TARE_ACT_ID ;
		private long A588TARE_ACT_MINTOT ;
		private long GXt_int1 ;
		private decimal Z587TARE_ACT_HORTOT ;
		private decimal A587TARE_ACT_HORTOT ;
		private string sPrefix ;
		private string wcpOGx_mode ;
		private string scmdbuf ;
		private string gxfirstwebparm ;
		private string gxfirstwebparm_bkp ;
		/// <summary>
		/// Mode value passed to the task list lookup together with the board id, and shown in the
		/// hidden mode field.
		/// </summary>
		private string AV17Modo ;
		/// <summary>
		/// Form mode, taken from `execute`, a lookup parameter or the first URL parameter.
		/// </summary>
		private string Gx_mode ;
		/// <summary>
		/// Key decrypted from the session cookie in `INITTRN`.
		/// </summary>
		private string GXKey ;
		private string PreviousTooltip ;
		private string PreviousCaption ;
		private string GX_FocusControl ;
		private string edtTABL_ID_Internalname ;
		private string dynTARE_ID_Internalname ;
		private string divTablemain_Internalname ;
		private string divTable1_Internalname ;
		private string edtavModo_Internalname ;
		private string edtavModo_Jsonclick ;
		private string TempTags ;
		private string edtTABL_ID_Jsonclick ;
		private string edtTARE_ACT_ID_Internalname ;
		private string edtTARE_ACT_ID_Jsonclick ;
		private string dynTARE_ID_Jsonclick ;
		private string ClassString ;
		private string StyleString ;
		private string sImgUrl ;
		private string imgprompt_71_122_Internalname ;
		private string imgprompt_71_122_Link ;
		private string edtTARE_ACT_DESCRIPCION_Internalname ;
		private string edtTARE_ACT_HRA_INI_Internalname ;
		private string edtTARE_ACT_HRA_INI_Jsonclick ;
		private string edtTARE_ACT_HRA_FIN_Internalname ;
		private string edtTARE_ACT_HRA_FIN_Jsonclick ;
		private string bttBtn_cancel_Internalname ;
		private string bttBtn_cancel_Jsonclick ;
		private string bttBtn_enter_Internalname ;
		private string bttBtn_enter_Jsonclick ;
		private string lblTxt_script_Internalname ;
		private string lblTxt_script_Caption ;
		private string lblTxt_script_Jsonclick ;
		private string hsh ;
		private string sMode26 ;
		private string sEvt ;
		private string EvtGridId ;
		private string EvtRowId ;
		private string sEvtType ;
		private string sDynURL ;
		private string FormProcess ;
		private string bodyStyle ;
		private string gxwrpcisep ;
		private string GXt_char2 ;
		private DateTime wcpOAV14FchDesde ;
		private DateTime wcpOAV13FchHasta ;
		private DateTime Z586TARE_ACT_FECHA_REG ;
		private DateTime Z132TARE_ACT_HRA_INI ;
		private DateTime Z134TARE_ACT_HRA_FIN ;
		/// <summary>
		/// Date range from `execute` or, for a direct page request, from the third and fourth URL
		/// parameters.
		/// </summary>
		private DateTime AV14FchDesde ;
		private DateTime AV13FchHasta ;
		private DateTime A132TARE_ACT_HRA_INI ;
		private DateTime A134TARE_ACT_HRA_FIN ;
		private DateTime A586TARE_ACT_FECHA_REG ;
		private DateTime i586TARE_ACT_FECHA_REG ;
		private DateTime i132TARE_ACT_HRA_INI ;
		private DateTime i134TARE_ACT_HRA_FIN ;
		/// <summary>
		/// True only when the request entered through `execute`; it stops `INITTRN` from reading
		/// mode and parameters from the URL.
		/// </summary>
		private bool entryPointCalled ;
		/// <summary>
		/// Null flag for the user value; `INITTRN` clears it when the user arrives as a load
		/// parameter.
		/// </summary>
		private bool n131TARE_ACT_USUARIO ;
		/// <summary>
		/// Remembers whether JavaScript output was on before `init_web_controls`, so it can be
		/// restored afterwards.
		/// </summary>
		private bool toggleJsOutput ;
		private bool wbErr ;
		private bool n586TARE_ACT_FECHA_REG ;
		private bool n133TARE_ACT_EST_REG ;
		private bool n584TARE_ACT_EVENTID ;
		private bool n582TARE_ACT_DESCRIPCION ;
		private bool n132TARE_ACT_HRA_INI ;
		private bool n134TARE_ACT_HRA_FIN ;
		private bool n583TARE_ACT_ESTADO_PLAY ;
		private bool n581TARE_ACT_ADJUNTO ;
		private bool n588TARE_ACT_MINTOT ;
		private bool n587TARE_ACT_HORTOT ;
		private bool returnInSub ;
		private bool Gx_longc ;
		private bool gxdyncontrolsrefreshing ;
		private string wcpOAV16TARE_ACT_EVENTID ;
		private string Z133TARE_ACT_EST_REG ;
		private string Z584TARE_ACT_EVENTID ;
		private string Z582TARE_ACT_DESCRIPCION ;
		private string Z583TARE_ACT_ESTADO_PLAY ;
		private string Z581TARE_ACT_ADJUNTO ;
		private string Z131TARE_ACT_USUARIO ;
		/// <summary>
		/// Event id from `execute` or the URL. Each time it is read from the URL, a signed token of
		/// it is written as a hidden field.
		/// </summary>
		private string AV16TARE_ACT_EVENTID ;
		private string A131TARE_ACT_USUARIO ;
		private string A582TARE_ACT_DESCRIPCION ;
		private string A133TARE_ACT_EST_REG ;
		private string A584TARE_ACT_EVENTID ;
		private string A583TARE_ACT_ESTADO_PLAY ;
		private string A581TARE_ACT_ADJUNTO ;
		private string AV10Mensaje ;
		private string i133TARE_ACT_EST_REG ;
		private string i131TARE_ACT_USUARIO ;
		private GxStringCollection gxdynajaxctrlcodr ;
		private GxStringCollection gxdynajaxctrldescr ;
		private GXProperties forbiddenHiddens ;
		/// <summary>
		/// Data stores looked up by name in both constructors from the page's context.
		/// </summary>
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Task combo, created in `createObjects` and used by both the drawing and the reconciling
		/// step.
		/// </summary>
		private GXCombobox dynTARE_ID ;
		private IDataStoreProvider pr_default ;
		private long[] T000O6_A130TARE_ACT_ID ;
		private DateTime[] T000O6_A586TARE_ACT_FECHA_REG ;
		private bool[] T000O6_n586TARE_ACT_FECHA_REG ;
		private string[] T000O6_A133TARE_ACT_EST_REG ;
		private bool[] T000O6_n133TARE_ACT_EST_REG ;
		private string[] T000O6_A584TARE_ACT_EVENTID ;
		private bool[] T000O6_n584TARE_ACT_EVENTID ;
		private string[] T000O6_A582TARE_ACT_DESCRIPCION ;
		private bool[] T000O6_n582TARE_ACT_DESCRIPCION ;
		private DateTime[] T000O6_A132TARE_ACT_HRA_INI ;
		private bool[] T000O6_n132TARE_ACT_HRA_INI ;
		private DateTime[] T000O6_A134TARE_ACT_HRA_FIN ;
		private bool[] T000O6_n134TARE_ACT_HRA_FIN ;
		private string[] T000O6_A583TARE_ACT_ESTADO_PLAY ;
		private bool[] T000O6_n583TARE_ACT_ESTADO_PLAY ;
		private string[] T000O6_A581TARE_ACT_ADJUNTO ;
		private bool[] T000O6_n581TARE_ACT_ADJUNTO ;
		private long[] T000O6_A588TARE_ACT_MINTOT ;
		private bool[] T000O6_n588TARE_ACT_MINTOT ;
		private decimal[] T000O6_A587TARE_ACT_HORTOT ;
		private bool[] T000O6_n587TARE_ACT_HORTOT ;
		private long[] T000O6_A71TABL_ID ;
		private long[] T000O6_A122TARE_ID ;
		private string[] T000O6_A131TARE_ACT_USUARIO ;
		private bool[] T000O6_n131TARE_ACT_USUARIO ;
		private long[] T000O4_A71TABL_ID ;
		private string[] T000O5_A131TARE_ACT_USUARIO ;
		private bool[] T000O5_n131TARE_ACT_USUARIO ;
		private long[] T000O7_A71TABL_ID ;
		private string[] T000O8_A131TARE_ACT_USUARIO ;
		private bool[] T000O8_n131TARE_ACT_USUARIO ;
		private long[] T000O9_A71TABL_ID ;
		private long[] T000O9_A122TARE_ID ;
		private long[] T000O9_A130TARE_ACT_ID ;
		private long[] T000O3_A130TARE_ACT_ID ;
		private DateTime[] T000O3_A586TARE_ACT_FECHA_REG ;
		private bool[] T000O3_n586TARE_ACT_FECHA_REG ;
		private string[] T000O3_A133TARE_ACT_EST_REG ;
		private bool[] T000O3_n133TARE_ACT_EST_REG ;
		private string[] T000O3_A584TARE_ACT_EVENTID ;
		private bool[] T000O3_n584TARE_ACT_EVENTID ;
		private string[] T000O3_A582TARE_ACT_DESCRIPCION ;
		private bool[] T000O3_n582TARE_ACT_DESCRIPCION ;
		private DateTime[] T000O3_A132TARE_ACT_HRA_INI ;
		private bool[] T000O3_n132TARE_ACT_HRA_INI ;
		private DateTime[] T000O3_A134TARE_ACT_HRA_FIN ;
		private bool[] T000O3_n134TARE_ACT_HRA_FIN ;
		private string[] T000O3_A583TARE_ACT_ESTADO_PLAY ;
		private bool[] T000O3_n583TARE_ACT_ESTADO_PLAY ;
		private string[] T000O3_A581TARE_ACT_ADJUNTO ;
		private bool[] T000O3_n581TARE_ACT_ADJUNTO ;
		private long[] T000O3_A588TARE_ACT_MINTOT ;
		private bool[] T000O3_n588TARE_ACT_MINTOT ;
		private decimal[] T000O3_A587TARE_ACT_HORTOT ;
		private bool[] T000O3_n587TARE_ACT_HORTOT ;
		private long[] T000O3_A71TABL_ID ;
		private long[] T000O3_A122TARE_ID ;
		private string[] T000O3_A131TARE_ACT_USUARIO ;
		private bool[] T000O3_n131TARE_ACT_USUARIO ;
		private long[] T000O10_A71TABL_ID ;
		private long[] T000O10_A122TARE_ID ;
		private long[] T000O10_A130TARE_ACT_ID ;
		private long[] T000O11_A71TABL_ID ;
		private long[] T000O11_A122TARE_ID ;
		private long[] T000O11_A130TARE_ACT_ID ;
		private long[] T000O2_A130TARE_ACT_ID ;
		private DateTime[] T000O2_A586TARE_ACT_FECHA_REG ;
		private bool[] T000O2_n586TARE_ACT_FECHA_REG ;
		private string[] T000O2_A133TARE_ACT_EST_REG ;
		private bool[] T000O2_n133TARE_ACT_EST_REG ;
		private string[] T000O2_A584TARE_ACT_EVENTID ;
		private bool[] T000O2_n584TARE_ACT_EVENTID ;
		private string[] T000O2_A582TARE_ACT_DESCRIPCION ;
		private bool[] T000O2_n582TARE_ACT_DESCRIPCION ;
		private DateTime[] T000O2_A132TARE_ACT_HRA_INI ;
		private bool[] T000O2_n132TARE_ACT_HRA_INI ;
		private DateTime[] T000O2_A134TARE_ACT_HRA_FIN ;
		private bool[] T000O2_n134TARE_ACT_HRA_FIN ;
		private string[] T000O2_A583TARE_ACT_ESTADO_PLAY ;
		private bool[] T000O2_n583TARE_ACT_ESTADO_PLAY ;
		private string[] T000O2_A581TARE_ACT_ADJUNTO ;
		private bool[] T000O2_n581TARE_ACT_ADJUNTO ;
		private long[] T000O2_A588TARE_ACT_MINTOT ;
		private bool[] T000O2_n588TARE_ACT_MINTOT ;
		private decimal[] T000O2_A587TARE_ACT_HORTOT ;
		private bool[] T000O2_n587TARE_ACT_HORTOT ;
		private long[] T000O2_A71TABL_ID ;
		private long[] T000O2_A122TARE_ID ;
		private string[] T000O2_A131TARE_ACT_USUARIO ;
		private bool[] T000O2_n131TARE_ACT_USUARIO ;
		private long[] T000O15_A71TABL_ID ;
		private long[] T000O15_A122TARE_ID ;
		private long[] T000O15_A130TARE_ACT_ID ;
		private long[] T000O16_A71TABL_ID ;
		private IDataStoreProvider pr_afprivado ;
		private IGxSession AV11WEBSESSION ;
		private GXWebForm Form ;
	}
}
