/*
 * Renders and posts the web form for an activity record with start and end times, a description,
 * and a task picked from a list filtered by board and mode. Rendering runs through
 * RenderHtmlHeaders, RenderHtmlOpenForm, RenderHtmlContent and RenderHtmlCloseForm. The closing
 * step writes the hidden state: the Z-prefixed column copies, the current attributes that have no
 * editor, signed tokens for mode, message, event id and date range, and an integrity hash.
 * GXDSATARE_ID_data0O26 fills two parallel lists of task codes and descriptions.
 * GXATARE_ID_html0O26, GXDSATARE_ID0O26 and dyncall read these lists to fill the dropdown or to
 * answer a background request. Small handlers look up the board, task or activity id for the event
 * id and return it in a bracketed reply.
 */
using System;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.Http;
namespace GeneXus.Programs
{
	public partial class trn_act_actividad_cal : GXDataArea
	{
		/// <summary>
		/// Builds the hidden "hsh" value. It takes a salt, the mode and the registration date,
		/// state, user, play state, attachment and minute and hour totals, formats each with a
		/// fixed picture, and hashes the result with a session-derived key. Any change to the
		/// entries or their pictures changes the hash that is produced.
		/// </summary>
		protected void send_integrity_footer_hashes( )
		{
			// The key comes from decrypting the session cookie with the server key, so the hash is
			// tied to the current session.
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
			forbiddenHiddens = new GXProperties();
			// The salt entry makes the hashed text specific to this form's name.
			forbiddenHiddens.Add("hshsalt", "hshtrn_act_actividad_cal");
			// The mode is formatted with the same "@!" picture used for the gxhash_Mode and
			// gxhash_vMODE tokens in SendCloseFormHiddens.
			forbiddenHiddens.Add("Gx_mode", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")));
			forbiddenHiddens.Add("TARE_ACT_FECHA_REG", context.localUtil.Format(A586TARE_ACT_FECHA_REG, "99/99/9999 99:99:99"));
			forbiddenHiddens.Add("TARE_ACT_EST_REG", StringUtil.RTrim( context.localUtil.Format( A133TARE_ACT_EST_REG, "")));
			forbiddenHiddens.Add("TARE_ACT_USUARIO", StringUtil.RTrim( context.localUtil.Format( A131TARE_ACT_USUARIO, "")));
			forbiddenHiddens.Add("TARE_ACT_ESTADO_PLAY", StringUtil.RTrim( context.localUtil.Format( A583TARE_ACT_ESTADO_PLAY, "")));
			forbiddenHiddens.Add("TARE_ACT_ADJUNTO", StringUtil.RTrim( context.localUtil.Format( A581TARE_ACT_ADJUNTO, "")));
			// The minute total is cast to decimal for the numeric picture, whose 18 positions
			// match the 18-digit width of the TARE_ACT_MINTOT hidden field.
			forbiddenHiddens.Add("TARE_ACT_MINTOT", context.localUtil.Format( (decimal)(A588TARE_ACT_MINTOT), "ZZZZZZZZZZZZZZZZZ9"));
			forbiddenHiddens.Add("TARE_ACT_HORTOT", context.localUtil.Format( A587TARE_ACT_HORTOT, "ZZZZZZZZZZ9.99"));
			// The text that is hashed is the string form of the whole property list, encrypted
			// with the key from the session cookie.
			GxWebStd.gx_hidden_field( context, "hsh", GetEncryptedHash( forbiddenHiddens.ToString(), GXKey));
			GXUtil.WriteLog("trn_act_actividad_cal:[ SendSecurityCheck value for]"+forbiddenHiddens.ToJSonString());
		}

		/// <summary>
		/// Writes every hidden input the form carries at post time. The integrity hash comes first,
		/// then the Z-prefixed copies of each column, the confirmation and modification flags, the
		/// mode, and the signed variables. The A-prefixed attributes that have no visible editor
		/// come last.
		/// </summary>
		protected void SendCloseFormHiddens( )
		{
			/* Send hidden variables. */
			send_integrity_footer_hashes( ) ;
			// Keys are written as integers up to 10 digits with no decimals, with leading spaces
			// trimmed. For example, 42 becomes "42".
			GxWebStd.gx_hidden_field( context, "Z71TABL_ID", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z71TABL_ID), 10, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "Z122TARE_ID", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z122TARE_ID), 10, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "Z130TARE_ACT_ID", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z130TARE_ACT_ID), 10, 0, ".", "")));
			// Date-times use a 10-character date part and an 8-character time part, with "/" and
			// ":" as separators.
			GxWebStd.gx_hidden_field( context, "Z586TARE_ACT_FECHA_REG", context.localUtil.TToC( Z586TARE_ACT_FECHA_REG, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "Z133TARE_ACT_EST_REG", Z133TARE_ACT_EST_REG);
			GxWebStd.gx_hidden_field( context, "Z584TARE_ACT_EVENTID", Z584TARE_ACT_EVENTID);
			GxWebStd.gx_hidden_field( context, "Z582TARE_ACT_DESCRIPCION", Z582TARE_ACT_DESCRIPCION);
			GxWebStd.gx_hidden_field( context, "Z132TARE_ACT_HRA_INI", context.localUtil.TToC( Z132TARE_ACT_HRA_INI, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "Z134TARE_ACT_HRA_FIN", context.localUtil.TToC( Z134TARE_ACT_HRA_FIN, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "Z583TARE_ACT_ESTADO_PLAY", Z583TARE_ACT_ESTADO_PLAY);
			GxWebStd.gx_hidden_field( context, "Z581TARE_ACT_ADJUNTO", Z581TARE_ACT_ADJUNTO);
			GxWebStd.gx_hidden_field( context, "Z588TARE_ACT_MINTOT", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z588TARE_ACT_MINTOT), 18, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "Z587TARE_ACT_HORTOT", StringUtil.LTrim( StringUtil.NToC( Z587TARE_ACT_HORTOT, 14, 2, ".", "")));
			GxWebStd.gx_hidden_field( context, "Z131TARE_ACT_USUARIO", Z131TARE_ACT_USUARIO);
			GxWebStd.gx_hidden_field( context, "IsConfirmed", StringUtil.LTrim( StringUtil.NToC( (decimal)(IsConfirmed), 4, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "IsModified", StringUtil.LTrim( StringUtil.NToC( (decimal)(IsModified), 4, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "Mode", StringUtil.RTrim( Gx_mode));
			// Each variable that is sent with a companion gxhash_ field is signed from the same
			// formatted value. Mode is sent under two names, and each name has its own token.
			GxWebStd.gx_hidden_field( context, "gxhash_Mode", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")), context));
			GxWebStd.gx_hidden_field( context, "vMODE", StringUtil.RTrim( Gx_mode));
			GxWebStd.gx_hidden_field( context, "gxhash_vMODE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")), context));
			GxWebStd.gx_hidden_field( context, "vMENSAJE", AV10Mensaje);
			GxWebStd.gx_hidden_field( context, "gxhash_vMENSAJE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV10Mensaje, "")), context));
			GxWebStd.gx_hidden_field( context, "vTARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
			GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
			GxWebStd.gx_hidden_field( context, "TARE_ACT_FECHA_REG", context.localUtil.TToC( A586TARE_ACT_FECHA_REG, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "TARE_ACT_EST_REG", A133TARE_ACT_EST_REG);
			GxWebStd.gx_hidden_field( context, "TARE_ACT_USUARIO", A131TARE_ACT_USUARIO);
			GxWebStd.gx_hidden_field( context, "TARE_ACT_EVENTID", A584TARE_ACT_EVENTID);
			GxWebStd.gx_hidden_field( context, "vFCHDESDE", context.localUtil.TToC( AV14FchDesde, 10, 8, 0, 0, "/", ":", " "));
			// The token is signed from the "99/99/9999 99:99:99" formatting of the date, while the
			// field itself is written with TToC.
			GxWebStd.gx_hidden_field( context, "gxhash_vFCHDESDE", GetSecureSignedToken( "", context.localUtil.Format( AV14FchDesde, "99/99/9999 99:99:99"), context));
			// Gx_BScreen is written as a single digit.
			GxWebStd.gx_hidden_field( context, "vGXBSCREEN", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gx_BScreen), 1, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "vFCHHASTA", context.localUtil.TToC( AV13FchHasta, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "gxhash_vFCHHASTA", GetSecureSignedToken( "", context.localUtil.Format( AV13FchHasta, "99/99/9999 99:99:99"), context));
			GxWebStd.gx_hidden_field( context, "TARE_ACT_ESTADO_PLAY", A583TARE_ACT_ESTADO_PLAY);
			GxWebStd.gx_hidden_field( context, "TARE_ACT_ADJUNTO", A581TARE_ACT_ADJUNTO);
			// These use the same 18-digit and 14.2 widths as the Z copies above.
			GxWebStd.gx_hidden_field( context, "TARE_ACT_MINTOT", StringUtil.LTrim( StringUtil.NToC( (decimal)(A588TARE_ACT_MINTOT), 18, 0, ".", "")));
			// The hour total keeps 2 decimals, so 1.5 is written as "1.50".
			GxWebStd.gx_hidden_field( context, "TARE_ACT_HORTOT", StringUtil.LTrim( StringUtil.NToC( A587TARE_ACT_HORTOT, 14, 2, ".", "")));
		}

		/// <summary>
		/// The head of the document, with the page's meta tags, title and styles, and the opening
		/// of its body.
		/// </summary>
		public override void RenderHtmlHeaders( )
		{
			GxWebStd.gx_html_headers( context, Form.Meta) ;
			context.WriteHtmlText( "<title>") ;
			context.SendWebValue( Form.Caption) ;
			context.WriteHtmlTextNl( "</title>") ;
			define_styles( ) ;
			context.WriteHtmlTextNl( Form.Headerrawhtml) ;
			context.WriteHtmlTextNl( "</head>") ;
			// The body style is built from Backcolor (0xFFFFFF) and Textcolor (0), as set in
			// initialize_properties.
			bodyStyle = "background-color:" + context.BuildHTMLColor( Form.Backcolor) + ";color:" + context.BuildHTMLColor( Form.Textcolor) + ";";
			context.WriteHtmlText( "<body") ;
			GxWebStd.ClassAttribute( context, "form-horizontal Form");
			context.WriteHtmlTextNl( " style=\"" + bodyStyle + "\">") ;
		}

		/// <summary>
		/// The form posts back to this page with its own parameters.
		/// </summary>
		public override void RenderHtmlOpenForm( )
		{
			// These attributes mark the form as having an Enter action that is not skipped, which
			// matches HasEnterEvent returning true.
			FormProcess = " data-HasEnter=\"true\" data-Skiponenter=\"false\"";
			// The action URL repeats the mode, event id and date range, so a postback arrives with
			// the same parameters.
			sDynURL = GetSelfLink( ) ;
			context.WriteHtmlText( "<form id=\"" + Form.Internalname + "\" name=\"" + Form.Internalname + "\" method=\"post\" action=\"") ;
			context.SendWebValue( sDynURL) ;
			context.WriteHtmlTextNl( "\"" + FormProcess + ">") ;
		}

		public override void RenderHtmlCloseForm( )
		{
			// The hidden state has to be written before "</form>" so that it is posted with the
			// form. The scripts are added after the closing tag.
			SendCloseFormHiddens( ) ;
			GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
			SendAjaxEncryptionKey();
			SendSecurityToken(sPrefix);
			SendComponentObjects();
			SendServerCommands();
			SendState();
			// In a SPA request, output is turned off only around the closing tag and turned back
			// on, so include_jscripts still writes its scripts.
			if ( context.isSpaRequest( ) )
			{
				disableOutput();
			}
			context.WriteHtmlTextNl( "</form>") ;
			if ( context.isSpaRequest( ) )
			{
				enableOutput();
			}
			include_jscripts( ) ;
		}

		public override short ExecuteStartEvent( )
		{
			// Runs the standalone startup, then returns 1 for an AJAX call and 0 otherwise.
			standaloneStartup( ) ;
			gxajaxcallmode = (short)(isAjaxCallMode( ) ? 1 : 0);
			return gxajaxcallmode ;
		}

		public override void RenderHtmlContent( )
		{
			context.WriteHtmlText( "<div") ;
			// The class is Form.Class when it is not blank after a right-trim, otherwise
			// "form-horizontal Form", followed by "-fx". An empty class gives "gx-ct-body
			// form-horizontal Form-fx".
			GxWebStd.ClassAttribute( context, "gx-ct-body "+(String.IsNullOrEmpty(StringUtil.RTrim( Form.Class)) ? "form-horizontal Form" : Form.Class)+"-fx");
			context.WriteHtmlText( ">") ;
			Draw();
			context.WriteHtmlText( "</div>") ;
		}

		public override void DispatchEvents( )
		{
			Process();
		}

		public override bool HasEnterEvent( )
		{
			return true ;
		}

		public override GXWebForm GetForm( )
		{
			return Form ;
		}

		public override String GetSelfLink( )
		{
			// The URL carries four comma-separated, URL-encoded parameters in this order: mode,
			// event id, from-date, to-date.
			return formatLink("trn_act_actividad_cal.aspx")  + "?" + UrlEncode(StringUtil.RTrim(Gx_mode)) + "," + UrlEncode(StringUtil.RTrim(AV16TARE_ACT_EVENTID)) + "," + UrlEncode(DateTimeUtil.FormatDateTimeParm(AV14FchDesde)) + "," + UrlEncode(DateTimeUtil.FormatDateTimeParm(AV13FchHasta));
		}

		public override String GetPgmname( )
		{
			return "trn_act_actividad_cal" ;
		}

		public override String GetPgmdesc( )
		{
			return "Actividad" ;
		}

		/// <summary>
		/// Blanks every non-key attribute, clears its n-flag and pushes the value to the client
		/// with AssignAttri, then blanks the Z copies. Start and end times are the exception: they
		/// take AV14FchDesde and AV13FchHasta, so a fresh form opens on the date range passed in
		/// the URL.
		/// </summary>
		protected void InitializeNonKey0O26( )
		{
			A586TARE_ACT_FECHA_REG = DateTime.MinValue;
			n586TARE_ACT_FECHA_REG = false;
			AssignAttri("", false, "A586TARE_ACT_FECHA_REG", context.localUtil.TToC( A586TARE_ACT_FECHA_REG, 10, 8, 0, 3, "/", ":", " "));
			A133TARE_ACT_EST_REG = "";
			n133TARE_ACT_EST_REG = false;
			AssignAttri("", false, "A133TARE_ACT_EST_REG", A133TARE_ACT_EST_REG);
			A131TARE_ACT_USUARIO = "";
			n131TARE_ACT_USUARIO = false;
			AssignAttri("", false, "A131TARE_ACT_USUARIO", A131TARE_ACT_USUARIO);
			A584TARE_ACT_EVENTID = "";
			n584TARE_ACT_EVENTID = false;
			AssignAttri("", false, "A584TARE_ACT_EVENTID", A584TARE_ACT_EVENTID);
			A582TARE_ACT_DESCRIPCION = "";
			n582TARE_ACT_DESCRIPCION = false;
			AssignAttri("", false, "A582TARE_ACT_DESCRIPCION", A582TARE_ACT_DESCRIPCION);
			// An empty description, judged after a right-trim, is flagged as null. Since it was
			// just set to "", the flag ends up true here.
			n582TARE_ACT_DESCRIPCION = (String.IsNullOrEmpty(StringUtil.RTrim( A582TARE_ACT_DESCRIPCION)) ? true : false);
			A583TARE_ACT_ESTADO_PLAY = "";
			n583TARE_ACT_ESTADO_PLAY = false;
			AssignAttri("", false, "A583TARE_ACT_ESTADO_PLAY", A583TARE_ACT_ESTADO_PLAY);
			A581TARE_ACT_ADJUNTO = "";
			n581TARE_ACT_ADJUNTO = false;
			AssignAttri("", false, "A581TARE_ACT_ADJUNTO", A581TARE_ACT_ADJUNTO);
			A588TARE_ACT_MINTOT = 0;
			n588TARE_ACT_MINTOT = false;
			AssignAttri("", false, "A588TARE_ACT_MINTOT", StringUtil.LTrimStr( (decimal)(A588TARE_ACT_MINTOT), 18, 0));
			A587TARE_ACT_HORTOT = 0;
			n587TARE_ACT_HORTOT = false;
			AssignAttri("", false, "A587TARE_ACT_HORTOT", StringUtil.LTrimStr( A587TARE_ACT_HORTOT, 14, 2));
			A132TARE_ACT_HRA_INI = AV14FchDesde;
			n132TARE_ACT_HRA_INI = false;
			// Start and end times are pushed with a 5-character time part, whereas the
			// registration date uses 8.
			AssignAttri("", false, "A132TARE_ACT_HRA_INI", context.localUtil.TToC( A132TARE_ACT_HRA_INI, 10, 5, 0, 3, "/", ":", " "));
			A134TARE_ACT_HRA_FIN = AV13FchHasta;
			n134TARE_ACT_HRA_FIN = false;
			AssignAttri("", false, "A134TARE_ACT_HRA_FIN", context.localUtil.TToC( A134TARE_ACT_HRA_FIN, 10, 5, 0, 3, "/", ":", " "));
			Z586TARE_ACT_FECHA_REG = DateTime.MinValue;
			Z133TARE_ACT_EST_REG = "";
			Z584TARE_ACT_EVENTID = "";
			Z582TARE_ACT_DESCRIPCION = "";
			Z132TARE_ACT_HRA_INI = DateTime.MinValue;
			Z134TARE_ACT_HRA_FIN = DateTime.MinValue;
			Z583TARE_ACT_ESTADO_PLAY = "";
			Z581TARE_ACT_ADJUNTO = "";
			Z588TARE_ACT_MINTOT = 0;
			Z587TARE_ACT_HORTOT = 0;
			Z131TARE_ACT_USUARIO = "";
		}

		protected void InitAll0O26( )
		{
			// The three key fields (board, task, activity) are zeroed before the non-key reset.
			A71TABL_ID = 0;
			AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
			A122TARE_ID = 0;
			AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
			A130TARE_ACT_ID = 0;
			AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
			InitializeNonKey0O26( ) ;
		}

		/// <summary>
		/// In insert mode, the registration date, state, user and times come from the i-prefixed
		/// fields instead of the blanks or range values that InitializeNonKey0O26 sets.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A586TARE_ACT_FECHA_REG = i586TARE_ACT_FECHA_REG;
			n586TARE_ACT_FECHA_REG = false;
			AssignAttri("", false, "A586TARE_ACT_FECHA_REG", context.localUtil.TToC( A586TARE_ACT_FECHA_REG, 10, 8, 0, 3, "/", ":", " "));
			A133TARE_ACT_EST_REG = i133TARE_ACT_EST_REG;
			n133TARE_ACT_EST_REG = false;
			AssignAttri("", false, "A133TARE_ACT_EST_REG", A133TARE_ACT_EST_REG);
			A131TARE_ACT_USUARIO = i131TARE_ACT_USUARIO;
			n131TARE_ACT_USUARIO = false;
			AssignAttri("", false, "A131TARE_ACT_USUARIO", A131TARE_ACT_USUARIO);
			A132TARE_ACT_HRA_INI = i132TARE_ACT_HRA_INI;
			n132TARE_ACT_HRA_INI = false;
			AssignAttri("", false, "A132TARE_ACT_HRA_INI", context.localUtil.TToC( A132TARE_ACT_HRA_INI, 10, 5, 0, 3, "/", ":", " "));
			A134TARE_ACT_HRA_FIN = i134TARE_ACT_HRA_FIN;
			n134TARE_ACT_HRA_FIN = false;
			AssignAttri("", false, "A134TARE_ACT_HRA_FIN", context.localUtil.TToC( A134TARE_ACT_HRA_FIN, 10, 5, 0, 3, "/", ":", " "));
		}

		protected void define_styles( )
		{
			AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
			// Saves whether output was on, forces it on for SPA requests while the form's script
			// sources are registered, then turns it off again only if it had been off.
			bool outputEnabled = isOutputEnabled( );
			if ( context.isSpaRequest( ) )
				enableOutput();
			idxLst = 1;
			// Jscriptsrc is indexed from 1, so the loop runs from 1 to Count inclusive.
			while ( idxLst <= Form.Jscriptsrc.Count )
			{
				context.AddJavascriptSource(StringUtil.RTrim( ((String)Form.Jscriptsrc.Item(idxLst))), "?20208610343525", true, true);
				idxLst = (int)(idxLst+1);
			}
			if ( ! outputEnabled )
			{
				if ( context.isSpaRequest( ) )
					disableOutput();
			}
		}

		protected void include_jscripts( )
		{
			context.AddJavascriptSource("messages.spa.js", "?"+GetCacheInvalidationToken( ), false, true);
			context.AddJavascriptSource("gxdec.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("trn_act_actividad_cal.js", "?20208610343526", false, true);
		}

		protected void init_default_properties( )
		{
			// Sets the client-side names of each control. The hidden-field and AssignAttri names
			// elsewhere use the same spellings.
			edtavModo_Internalname = "vMODO";
			edtTABL_ID_Internalname = "TABL_ID";
			edtTARE_ACT_ID_Internalname = "TARE_ACT_ID";
			dynTARE_ID_Internalname = "TARE_ID";
			edtTARE_ACT_DESCRIPCION_Internalname = "TARE_ACT_DESCRIPCION";
			edtTARE_ACT_HRA_INI_Internalname = "TARE_ACT_HRA_INI";
			edtTARE_ACT_HRA_FIN_Internalname = "TARE_ACT_HRA_FIN";
			divTable1_Internalname = "TABLE1";
			bttBtn_cancel_Internalname = "BTN_CANCEL";
			bttBtn_enter_Internalname = "BTN_ENTER";
			lblTxt_script_Internalname = "TXT_SCRIPT";
			divTablemain_Internalname = "TABLEMAIN";
			Form.Internalname = "FORM";
			imgprompt_71_122_Internalname = "PROMPT_71_122";
		}

		protected void assign_properties_default( )
		{
		}

		public override void initialize_properties( )
		{
			context.SetDefaultTheme("TemaAdminLTE");
			// JS output is off for SPA requests while properties are set and is turned back on at
			// the end.
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			init_default_properties( ) ;
			Form.Headerrawhtml = "";
			Form.Background = "";
			Form.Textcolor = (int)(0);
			Form.Backcolor = (int)(0xFFFFFF);
			Form.Caption = "Actividad";
			lblTxt_script_Caption = "txt_script";
			bttBtn_enter_Enabled = 1;
			bttBtn_enter_Visible = 1;
			bttBtn_cancel_Visible = 1;
			edtTARE_ACT_HRA_FIN_Jsonclick = "";
			edtTARE_ACT_HRA_FIN_Enabled = 1;
			edtTARE_ACT_HRA_INI_Jsonclick = "";
			edtTARE_ACT_HRA_INI_Enabled = 1;
			edtTARE_ACT_DESCRIPCION_Enabled = 1;
			imgprompt_71_122_Visible = 1;
			imgprompt_71_122_Link = "";
			dynTARE_ID_Jsonclick = "";
			dynTARE_ID.Enabled = 1;
			edtTARE_ACT_ID_Jsonclick = "";
			edtTARE_ACT_ID_Enabled = 1;
			edtTARE_ACT_ID_Visible = 1;
			edtTABL_ID_Jsonclick = "";
			edtTABL_ID_Enabled = 1;
			edtTABL_ID_Visible = 1;
			edtavModo_Jsonclick = "";
			// The mode editor stays visible but disabled.
			edtavModo_Enabled = 0;
			edtavModo_Visible = 1;
			if ( context.isSpaRequest( ) )
			{
				enableJsOutput();
			}
		}

		protected void dynload_actions( )
		{
			// Fills the task dropdown from the current board and mode.
			GXATARE_ID_html0O26( A71TABL_ID, AV17Modo) ;
			GXATARE_ID_html0O26( A71TABL_ID, AV17Modo) ;
		}

		/// <summary>
		/// Answers a list request with an array that opens with "[[". It then writes one
		/// {"c":code,"d":description} object per list entry, separated by gxwrpcisep, and closes
		/// that array. If the code list is empty, ",101" is added before the final "]".
		/// </summary>
		protected void GXDSATARE_ID0O26( long A71TABL_ID ,
		                                 string AV17Modo )
		{
			if ( ! context.isAjaxRequest( ) )
			{
				// For a non-AJAX request, the no-store header keeps the browser from caching the
				// list.
				context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
			}
			AddString( "[[") ;
			GXDSATARE_ID_data0O26( A71TABL_ID, AV17Modo) ;
			gxdynajaxindex = 1;
			while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
			{
				AddString( gxwrpcisep + "{\"c\":\""+GXUtil.EncodeJSConstant( ((String)gxdynajaxctrlcodr.Item(gxdynajaxindex)))+"\",\"d\":\""+GXUtil.EncodeJSConstant( ((String)gxdynajaxctrldescr.Item(gxdynajaxindex)))+"\"}") ;
				gxdynajaxindex = (int)(gxdynajaxindex+1);
				gxwrpcisep = ",";
			}
			AddString( "]") ;
			if ( gxdynajaxctrlcodr.Count == 0 )
			{
				AddString( ",101") ;
			}
			AddString( "]") ;
		}

		/// <summary>
		/// Background refresh of the task list. The parameter holds the values the list depends
		/// on, board and mode, separated by "|"; the answer is the refreshed list.
		/// </summary>
		protected void dyncall( string GXDynCallParameters )
		{
			// Appending "|" makes Split return at least two elements. For example, "7" splits into
			// ["7",""], so index 1 always exists.
			string[] GXDynCallParms = (GXDynCallParameters+"|").Split('|');
			// The board id is parsed with "." as the decimal separator, so "7" gives 7.
			A71TABL_ID = (long)(NumberUtil.Val( GXDynCallParms[0], "."));
			AV17Modo = GXDynCallParms[1];
			// The flag tells GXATARE_ID_html0O26 to keep existing items on an AJAX refresh. It is
			// cleared right after the refresh.
			gxdyncontrolsrefreshing = true;
			GXATARE_ID_html0O26( A71TABL_ID, AV17Modo) ;
			gxdyncontrolsrefreshing = false;
			AddString( dynTARE_ID.ToJavascriptSource( )) ;
		}

		/// <summary>
		/// Rebuilds dynTARE_ID from the parallel code and description lists. Each code is parsed to
		/// a number and written back as trimmed text up to 10 digits, so "007" becomes "7".
		/// </summary>
		protected void GXATARE_ID_html0O26( long A71TABL_ID ,
		                                    string AV17Modo )
		{
			GXDSATARE_ID_data0O26(A71TABL_ID, AV17Modo) ;
			gxdynajaxindex = 1;
			// Items are removed first, except during an AJAX refresh started by dyncall.
			if ( ! ( gxdyncontrolsrefreshing && context.isAjaxRequest( ) ) )
			{
				dynTARE_ID.removeAllItems();
			}
			while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
			{
				dynTARE_ID.addItem(StringUtil.Trim( StringUtil.Str( (decimal)((long)(NumberUtil.Val( ((String)gxdynajaxctrlcodr.Item(gxdynajaxindex)), "."))), 10, 0)), (String)(gxdynajaxctrldescr.Item(gxdynajaxindex)), (short)(0));
				gxdynajaxindex = (int)(gxdynajaxindex+1);
			}
		}

		/// <summary>
		/// Resets both lists and adds a placeholder with code "0". It then asks
		/// dtp_act_cargar_tareas_permitidas for the tasks allowed for the board and mode, orders
		/// them by description, and appends each id and description at the same index. Callers read
		/// both lists by one shared index, so the lists must stay the same length.
		/// </summary>
		protected void GXDSATARE_ID_data0O26( long A71TABL_ID ,
		                                      string AV17Modo )
		{
			gxdynajaxctrlcodr.Clear();
			gxdynajaxctrldescr.Clear();
			// Str(0, 1, 0) yields "0", the code of the placeholder entry.
			gxdynajaxctrlcodr.Add(StringUtil.Str( (decimal)(0), 1, 0));
			gxdynajaxctrldescr.Add("[--Seleccionar--]");
			GXBaseCollection<Sdtsdt_act_tarea> gxcolTARE_ID ;
			new GeneXus.Programs.dtp_act_cargar_tareas_permitidas(context ).execute(  A71TABL_ID,  AV17Modo, out  gxcolTARE_ID) ;
			AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
			AssignAttri("", false, "AV17Modo", AV17Modo);
			// Sorting by Tare_descripcion orders the dropdown by description, after the
			// placeholder.
			gxcolTARE_ID.Sort("Tare_descripcion");
			int gxindex = 1 ;
			while ( gxindex <= gxcolTARE_ID.Count )
			{
				Sdtsdt_act_tarea gxcolitemTARE_ID = ((Sdtsdt_act_tarea)gxcolTARE_ID.Item(gxindex));
				gxdynajaxctrlcodr.Add(StringUtil.LTrimStr( (decimal)(gxcolitemTARE_ID.gxTpr_Tare_id), 10, 0));
				gxdynajaxctrldescr.Add(gxcolitemTARE_ID.gxTpr_Tare_descripcion);
				gxindex = (int)(gxindex+1);
			}
		}

		/// <summary>
		/// Looks up the board id for the event id through prc_act_retornar_datos_actividad with the
		/// "TABL_ID" selector. It stores the result in A71TABL_ID and replies with that id in
		/// brackets.
		/// </summary>
		protected void GX3ASATABL_ID0O26( string AV16TARE_ACT_EVENTID )
		{
			GXt_int1 = A71TABL_ID;
			new GeneXus.Programs.prc_act_retornar_datos_actividad(context ).execute(  AV16TARE_ACT_EVENTID,  "TABL_ID", out  GXt_int1) ;
			AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
			// The event id token is signed again after the call.
			GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
			A71TABL_ID = GXt_int1;
			AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[") ;
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A71TABL_ID), 10, 0, ".", "")))+"\"") ;
			AddString( "]") ;
			AddString( ",") ;
			AddString( "101") ;
			AddString( "]") ;
		}

		/// <summary>
		/// Looks up the task id for the event id with the "TARE_ID" selector, but only outside
		/// insert mode. In insert mode, the reply carries the current A122TARE_ID unchanged.
		/// </summary>
		protected void GX4ASATARE_ID0O26( string Gx_mode ,
		                                  string AV16TARE_ACT_EVENTID )
		{
			if ( ! ( (Gx_mode.Equals("INS")) ) )
			{
				GXt_int1 = A122TARE_ID;
				new GeneXus.Programs.prc_act_retornar_datos_actividad(context ).execute(  AV16TARE_ACT_EVENTID,  "TARE_ID", out  GXt_int1) ;
				AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
				GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
				A122TARE_ID = GXt_int1;
				AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[") ;
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A122TARE_ID), 10, 0, ".", "")))+"\"") ;
			AddString( "]") ;
			AddString( ",") ;
			AddString( "101") ;
			AddString( "]") ;
		}

		/// <summary>
		/// Looks up the activity id with the "TARE_ACT_ID" selector, except in insert mode, where
		/// the current A130TARE_ACT_ID is returned unchanged.
		/// </summary>
		protected void GX5ASATARE_ACT_ID0O26( string Gx_mode ,
		                                      string AV16TARE_ACT_EVENTID )
		{
			if ( ! ( (Gx_mode.Equals("INS")) ) )
			{
				GXt_int1 = A130TARE_ACT_ID;
				new GeneXus.Programs.prc_act_retornar_datos_actividad(context ).execute(  AV16TARE_ACT_EVENTID,  "TARE_ACT_ID", out  GXt_int1) ;
				AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
				GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
				A130TARE_ACT_ID = GXt_int1;
				AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[") ;
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A130TARE_ACT_ID), 10, 0, ".", "")))+"\"") ;
			AddString( "]") ;
			AddString( ",") ;
			AddString( "101") ;
			AddString( "]") ;
		}

		/// <summary>
		/// Uses the opposite condition to the handlers above: only in insert mode is a new activity
		/// id computed, by prc_act_actividad_id from the board and task. Other modes return the
		/// current value.
		/// </summary>
		protected void GX6ASATARE_ACT_ID0O26( long A71TABL_ID ,
		                                      long A122TARE_ID )
		{
			if ( IsIns( )  )
			{
				GXt_int1 = A130TARE_ACT_ID;
				new GeneXus.Programs.prc_act_actividad_id(context ).execute(  A71TABL_ID,  A122TARE_ID, out  GXt_int1) ;
				AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
				AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
				A130TARE_ACT_ID = GXt_int1;
				AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
			}
			// The reply has the same bracketed shape as the other lookups: the id as a quoted
			// string, then 101.
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[") ;
			AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A130TARE_ACT_ID), 10, 0, ".", "")))+"\"") ;
			AddString( "]") ;
			AddString( ",") ;
			AddString( "101") ;
			AddString( "]") ;
		}
	}

}
