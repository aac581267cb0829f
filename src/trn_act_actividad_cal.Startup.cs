/*
 * Runs the server side of a web form that edits one record keyed by TABL_ID, TARE_ID and
 * TARE_ACT_ID. On a POST it reads the old (Z) and current (A) values from the posted fields and
 * checks the key numbers and start and end date-times. Before going on, it checks a signed hash
 * over the mode and the read-only fields. On a GET it takes the keys from the URL in viewer mode,
 * or resolves the task and activity ids from the event id and then loads the record. Process sends
 * the posted event to its handler, and AfterTrn resets the form after a save. Gx_mode, AnyError
 * and the A, Z and n fields are state shared by all of these methods, and most branches read
 * Gx_mode.
 */
using System;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public partial class trn_act_actividad_cal : GXDataArea
   {
      /// <summary>
      /// The data area's start event: the form state of the request, then the state of the
      /// buttons and controls for its mode.
      /// </summary>
      protected void standaloneStartup( )
      {
         standaloneStartupServer( ) ;
         // This runs after the server step because that step can change Gx_mode (viewer requests
         // force DSP), and the button and attribute states depend on the final mode.
         disable_std_buttons( ) ;
         enableDisable( ) ;
      }

      protected void standaloneStartupServer( )
      {
         // The flag stays 0 while the start routine E110O2 runs and is set to 1 once it has
         // finished.
         context.wbGlbDoneStart = 0;
         E110O2 ();
         context.wbGlbDoneStart = 1;
         assign_properties_default( ) ;
         // An error raised by the start routine or the defaults skips both the POST handling and
         // the GET handling.
         if ( AnyError == 0 )
         {
            // A POST carries the form back, so the old values, the mode and the edited fields come
            // from posted fields. A GET is a first load whose keys come from the URL or the
            // current mode.
            if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
            {
               // The Z fields keep the values the record had when the page was drawn. The key
               // comparison before the hash check uses them. Each n flag marks its attribute as
               // null when the value is empty, zero or DateTime.MinValue.
               Z71TABL_ID = (long)(context.localUtil.CToN( cgiGet( "Z71TABL_ID"), ".", ","));
               Z122TARE_ID = (long)(context.localUtil.CToN( cgiGet( "Z122TARE_ID"), ".", ","));
               Z130TARE_ACT_ID = (long)(context.localUtil.CToN( cgiGet( "Z130TARE_ACT_ID"), ".", ","));
               Z586TARE_ACT_FECHA_REG = context.localUtil.CToT( cgiGet( "Z586TARE_ACT_FECHA_REG"), 0);
               n586TARE_ACT_FECHA_REG = (bool)((DateTime.MinValue==A586TARE_ACT_FECHA_REG) ? true : false);
               Z133TARE_ACT_EST_REG = cgiGet( "Z133TARE_ACT_EST_REG");
               n133TARE_ACT_EST_REG = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A133TARE_ACT_EST_REG)) ? true : false));
               Z584TARE_ACT_EVENTID = cgiGet( "Z584TARE_ACT_EVENTID");
               n584TARE_ACT_EVENTID = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A584TARE_ACT_EVENTID)) ? true : false));
               Z582TARE_ACT_DESCRIPCION = cgiGet( "Z582TARE_ACT_DESCRIPCION");
               n582TARE_ACT_DESCRIPCION = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A582TARE_ACT_DESCRIPCION)) ? true : false));
               Z132TARE_ACT_HRA_INI = context.localUtil.CToT( cgiGet( "Z132TARE_ACT_HRA_INI"), 0);
               n132TARE_ACT_HRA_INI = (bool)((DateTime.MinValue==A132TARE_ACT_HRA_INI) ? true : false);
               Z134TARE_ACT_HRA_FIN = context.localUtil.CToT( cgiGet( "Z134TARE_ACT_HRA_FIN"), 0);
               n134TARE_ACT_HRA_FIN = (bool)((DateTime.MinValue==A134TARE_ACT_HRA_FIN) ? true : false);
               Z583TARE_ACT_ESTADO_PLAY = cgiGet( "Z583TARE_ACT_ESTADO_PLAY");
               n583TARE_ACT_ESTADO_PLAY = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A583TARE_ACT_ESTADO_PLAY)) ? true : false));
               Z581TARE_ACT_ADJUNTO = cgiGet( "Z581TARE_ACT_ADJUNTO");
               n581TARE_ACT_ADJUNTO = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A581TARE_ACT_ADJUNTO)) ? true : false));
               Z588TARE_ACT_MINTOT = (long)(context.localUtil.CToN( cgiGet( "Z588TARE_ACT_MINTOT"), ".", ","));
               n588TARE_ACT_MINTOT = (bool)((0==A588TARE_ACT_MINTOT) ? true : false);
               Z587TARE_ACT_HORTOT = context.localUtil.CToN( cgiGet( "Z587TARE_ACT_HORTOT"), ".", ",");
               n587TARE_ACT_HORTOT = (bool)((Convert.ToDecimal(0)==A587TARE_ACT_HORTOT) ? true : false);
               Z131TARE_ACT_USUARIO = cgiGet( "Z131TARE_ACT_USUARIO");
               n131TARE_ACT_USUARIO = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A131TARE_ACT_USUARIO)) ? true : false));
               // The A fields start from the posted Z values here, and the direct reads of
               // TARE_ACT_FECHA_REG through TARE_ACT_HORTOT further down replace them.
               A586TARE_ACT_FECHA_REG = context.localUtil.CToT( cgiGet( "Z586TARE_ACT_FECHA_REG"), 0);
               n586TARE_ACT_FECHA_REG = false;
               n586TARE_ACT_FECHA_REG = (bool)((DateTime.MinValue==A586TARE_ACT_FECHA_REG) ? true : false);
               A133TARE_ACT_EST_REG = cgiGet( "Z133TARE_ACT_EST_REG");
               n133TARE_ACT_EST_REG = false;
               n133TARE_ACT_EST_REG = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A133TARE_ACT_EST_REG)) ? true : false));
               A584TARE_ACT_EVENTID = cgiGet( "Z584TARE_ACT_EVENTID");
               n584TARE_ACT_EVENTID = false;
               n584TARE_ACT_EVENTID = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A584TARE_ACT_EVENTID)) ? true : false));
               A583TARE_ACT_ESTADO_PLAY = cgiGet( "Z583TARE_ACT_ESTADO_PLAY");
               n583TARE_ACT_ESTADO_PLAY = false;
               n583TARE_ACT_ESTADO_PLAY = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A583TARE_ACT_ESTADO_PLAY)) ? true : false));
               A581TARE_ACT_ADJUNTO = cgiGet( "Z581TARE_ACT_ADJUNTO");
               n581TARE_ACT_ADJUNTO = false;
               n581TARE_ACT_ADJUNTO = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A581TARE_ACT_ADJUNTO)) ? true : false));
               A588TARE_ACT_MINTOT = (long)(context.localUtil.CToN( cgiGet( "Z588TARE_ACT_MINTOT"), ".", ","));
               n588TARE_ACT_MINTOT = false;
               n588TARE_ACT_MINTOT = (bool)((0==A588TARE_ACT_MINTOT) ? true : false);
               A587TARE_ACT_HORTOT = context.localUtil.CToN( cgiGet( "Z587TARE_ACT_HORTOT"), ".", ",");
               n587TARE_ACT_HORTOT = false;
               n587TARE_ACT_HORTOT = (bool)((Convert.ToDecimal(0)==A587TARE_ACT_HORTOT) ? true : false);
               A131TARE_ACT_USUARIO = cgiGet( "Z131TARE_ACT_USUARIO");
               n131TARE_ACT_USUARIO = false;
               n131TARE_ACT_USUARIO = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A131TARE_ACT_USUARIO)) ? true : false));
               // IsConfirmed and IsModified are posted as numbers. An empty or non-numeric value
               // is converted by CToN, which uses "." as the decimal point and "," as the
               // thousands separator.
               IsConfirmed = (short)(context.localUtil.CToN( cgiGet( "IsConfirmed"), ".", ","));
               IsModified = (short)(context.localUtil.CToN( cgiGet( "IsModified"), ".", ","));
               Gx_mode = cgiGet( "Mode");
               // The event id comes back from its hidden field. The viewer and display branches
               // sign it, but this POST path only reads it.
               AV16TARE_ACT_EVENTID = cgiGet( "vTARE_ACT_EVENTID");
               A586TARE_ACT_FECHA_REG = context.localUtil.CToT( cgiGet( "TARE_ACT_FECHA_REG"), 0);
               n586TARE_ACT_FECHA_REG = (bool)((DateTime.MinValue==A586TARE_ACT_FECHA_REG) ? true : false);
               A133TARE_ACT_EST_REG = cgiGet( "TARE_ACT_EST_REG");
               n133TARE_ACT_EST_REG = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A133TARE_ACT_EST_REG)) ? true : false));
               A131TARE_ACT_USUARIO = cgiGet( "TARE_ACT_USUARIO");
               n131TARE_ACT_USUARIO = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A131TARE_ACT_USUARIO)) ? true : false));
               A584TARE_ACT_EVENTID = cgiGet( "TARE_ACT_EVENTID");
               n584TARE_ACT_EVENTID = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A584TARE_ACT_EVENTID)) ? true : false));
               AV14FchDesde = context.localUtil.CToT( cgiGet( "vFCHDESDE"), 0);
               // The FchDesde, FchHasta and Gx_BScreen values are read back here so later steps in
               // the request can use them.
               Gx_BScreen = (short)(context.localUtil.CToN( cgiGet( "vGXBSCREEN"), ".", ","));
               AV13FchHasta = context.localUtil.CToT( cgiGet( "vFCHHASTA"), 0);
               A583TARE_ACT_ESTADO_PLAY = cgiGet( "TARE_ACT_ESTADO_PLAY");
               n583TARE_ACT_ESTADO_PLAY = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A583TARE_ACT_ESTADO_PLAY)) ? true : false));
               A581TARE_ACT_ADJUNTO = cgiGet( "TARE_ACT_ADJUNTO");
               n581TARE_ACT_ADJUNTO = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A581TARE_ACT_ADJUNTO)) ? true : false));
               A588TARE_ACT_MINTOT = (long)(context.localUtil.CToN( cgiGet( "TARE_ACT_MINTOT"), ".", ","));
               n588TARE_ACT_MINTOT = (bool)((0==A588TARE_ACT_MINTOT) ? true : false);
               A587TARE_ACT_HORTOT = context.localUtil.CToN( cgiGet( "TARE_ACT_HORTOT"), ".", ",");
               n587TARE_ACT_HORTOT = (bool)((Convert.ToDecimal(0)==A587TARE_ACT_HORTOT) ? true : false);
               AV17Modo = cgiGet( edtavModo_Internalname);
               AssignAttri("", false, "AV17Modo", AV17Modo);
               // The key must lie from 0 to 9999999999, which is ten digits. For example,
               // "12345678901" is above the limit, so it adds the bad-number message, sets the
               // focus on TABL_ID and stores 0.
               if ( ( context.localUtil.CToN( cgiGet( edtTABL_ID_Internalname), ".", ",") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtTABL_ID_Internalname), ".", ",") > Convert.ToDecimal( 9999999999L )) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "TABL_ID");
                  AnyError = 1;
                  GX_FocusControl = edtTABL_ID_Internalname;
                  AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                  wbErr = true;
                  A71TABL_ID = 0;
                  AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
               }
               else
               {
                  A71TABL_ID = (long)(context.localUtil.CToN( cgiGet( edtTABL_ID_Internalname), ".", ","));
                  AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
               }
               // TARE_ACT_ID gets the same ten-digit range check. A value out of range raises the
               // error, moves the focus and stores 0.
               if ( ( context.localUtil.CToN( cgiGet( edtTARE_ACT_ID_Internalname), ".", ",") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtTARE_ACT_ID_Internalname), ".", ",") > Convert.ToDecimal( 9999999999L )) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "TARE_ACT_ID");
                  AnyError = 1;
                  GX_FocusControl = edtTARE_ACT_ID_Internalname;
                  AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                  wbErr = true;
                  A130TARE_ACT_ID = 0;
                  AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
               }
               else
               {
                  A130TARE_ACT_ID = (long)(context.localUtil.CToN( cgiGet( edtTARE_ACT_ID_Internalname), ".", ","));
                  AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
               }
               // The task combo's posted value is parsed with "." as the decimal point and has no
               // range check. A value that does not parse is converted by NumberUtil.Val.
               dynTARE_ID.CurrentValue = cgiGet( dynTARE_ID_Internalname);
               A122TARE_ID = (long)(NumberUtil.Val( cgiGet( dynTARE_ID_Internalname), "."));
               AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
               A582TARE_ACT_DESCRIPCION = cgiGet( edtTARE_ACT_DESCRIPCION_Internalname);
               n582TARE_ACT_DESCRIPCION = false;
               AssignAttri("", false, "A582TARE_ACT_DESCRIPCION", A582TARE_ACT_DESCRIPCION);
               // The description is null only when it is blank after trimming the right-hand
               // spaces, so a value made only of spaces counts as null.
               n582TARE_ACT_DESCRIPCION = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( A582TARE_ACT_DESCRIPCION)) ? true : false));
               // VCDateTime returns 0 when the posted text is not a valid date-time. The field is
               // then set to DateTime.MinValue and the "Hora de Inicio" message is raised.
               if ( context.localUtil.VCDateTime( cgiGet( edtTARE_ACT_HRA_INI_Internalname), 2, 0) == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_baddatetime", new   object[]  {"Hora de Inicio"}), 1, "TARE_ACT_HRA_INI");
                  AnyError = 1;
                  GX_FocusControl = edtTARE_ACT_HRA_INI_Internalname;
                  AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                  wbErr = true;
                  A132TARE_ACT_HRA_INI = DateTime.MinValue;
                  n132TARE_ACT_HRA_INI = false;
                  AssignAttri("", false, "A132TARE_ACT_HRA_INI", context.localUtil.TToC( A132TARE_ACT_HRA_INI, 10, 5, 0, 3, "/", ":", " "));
               }
               else
               {
                  A132TARE_ACT_HRA_INI = context.localUtil.CToT( cgiGet( edtTARE_ACT_HRA_INI_Internalname));
                  n132TARE_ACT_HRA_INI = false;
                  AssignAttri("", false, "A132TARE_ACT_HRA_INI", context.localUtil.TToC( A132TARE_ACT_HRA_INI, 10, 5, 0, 3, "/", ":", " "));
               }
               // This line recomputes the null flag set inside either branch. Invalid input leaves
               // MinValue, so the flag becomes true, and any parsed date-time leaves it false.
               n132TARE_ACT_HRA_INI = (bool)((DateTime.MinValue==A132TARE_ACT_HRA_INI) ? true : false);
               // The end time follows the same steps: it is checked with VCDateTime, set to
               // MinValue and flagged on error, or parsed otherwise.
               if ( context.localUtil.VCDateTime( cgiGet( edtTARE_ACT_HRA_FIN_Internalname), 2, 0) == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_baddatetime", new   object[]  {"Hora Fin"}), 1, "TARE_ACT_HRA_FIN");
                  AnyError = 1;
                  GX_FocusControl = edtTARE_ACT_HRA_FIN_Internalname;
                  AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                  wbErr = true;
                  A134TARE_ACT_HRA_FIN = DateTime.MinValue;
                  n134TARE_ACT_HRA_FIN = false;
                  AssignAttri("", false, "A134TARE_ACT_HRA_FIN", context.localUtil.TToC( A134TARE_ACT_HRA_FIN, 10, 5, 0, 3, "/", ":", " "));
               }
               else
               {
                  A134TARE_ACT_HRA_FIN = context.localUtil.CToT( cgiGet( edtTARE_ACT_HRA_FIN_Internalname));
                  n134TARE_ACT_HRA_FIN = false;
                  AssignAttri("", false, "A134TARE_ACT_HRA_FIN", context.localUtil.TToC( A134TARE_ACT_HRA_FIN, 10, 5, 0, 3, "/", ":", " "));
               }
               // As with the start time, a date-time that failed to parse ends up flagged as null
               // here.
               n134TARE_ACT_HRA_FIN = (bool)((DateTime.MinValue==A134TARE_ACT_HRA_FIN) ? true : false);
               /* Read saved values. */
               GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
               // These entries are joined into one string and compared with the posted hsh. The
               // names, the order and the format pictures must all match, character for character,
               // the string that was signed.
               forbiddenHiddens = new GXProperties();
               forbiddenHiddens.Add("hshsalt", "hshtrn_act_actividad_cal");
               forbiddenHiddens.Add("Gx_mode", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")));
               forbiddenHiddens.Add("TARE_ACT_FECHA_REG", context.localUtil.Format(A586TARE_ACT_FECHA_REG, "99/99/9999 99:99:99"));
               forbiddenHiddens.Add("TARE_ACT_EST_REG", StringUtil.RTrim( context.localUtil.Format( A133TARE_ACT_EST_REG, "")));
               forbiddenHiddens.Add("TARE_ACT_USUARIO", StringUtil.RTrim( context.localUtil.Format( A131TARE_ACT_USUARIO, "")));
               forbiddenHiddens.Add("TARE_ACT_ESTADO_PLAY", StringUtil.RTrim( context.localUtil.Format( A583TARE_ACT_ESTADO_PLAY, "")));
               forbiddenHiddens.Add("TARE_ACT_ADJUNTO", StringUtil.RTrim( context.localUtil.Format( A581TARE_ACT_ADJUNTO, "")));
               forbiddenHiddens.Add("TARE_ACT_MINTOT", context.localUtil.Format( (decimal)(A588TARE_ACT_MINTOT), "ZZZZZZZZZZZZZZZZZ9"));
               forbiddenHiddens.Add("TARE_ACT_HORTOT", context.localUtil.Format( A587TARE_ACT_HORTOT, "ZZZZZZZZZZ9.99"));
               hsh = cgiGet( "hsh");
               // The hash is checked only when the three posted keys equal the old keys, or when
               // the mode is INS.
               if ( ( ( A71TABL_ID == Z71TABL_ID ) && ( A122TARE_ID == Z122TARE_ID ) && ( A130TARE_ACT_ID == Z130TARE_ACT_ID ) ) || StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  // A failed check logs the values, answers 403, sets AnyError and returns. The
                  // record is neither loaded nor confirmed.
                  if ( ! GXUtil.CheckEncryptedHash( forbiddenHiddens.ToString(), hsh, GXKey) )
                  {
                     GXUtil.WriteLog("trn_act_actividad_cal:[ SecurityCheckFailed value for]"+forbiddenHiddens.ToJSonString());
                     GxWebError = 1;
                     context.HttpContext.Response.StatusCode = 403;
                     context.WriteHtmlText( "<title>403 Forbidden</title>");
                     context.WriteHtmlText( "<h1>403 Forbidden</h1>");
                     context.WriteHtmlText( "<p /><hr />");
                     GXUtil.WriteLog("send_http_error_code " + 403.ToString());
                     AnyError = 1;
                     return  ;
                  }
               }
               // This point is reached only after the hash passed or was not required. The
               // non-modal defaults are applied on the POST path here and on the GET path below.
               standaloneNotModal( ) ;
            }
            else
            {
               standaloneNotModal( ) ;
               // A "viewer" request always shows the record read-only. Its three URL parameters
               // are read in this order: TABL_ID, TARE_ID and TARE_ACT_ID.
               if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") == 0 )
               {
                  Gx_mode = "DSP";
                  AssignAttri("", false, "Gx_mode", Gx_mode);
                  A71TABL_ID = (long)(NumberUtil.Val( GetNextPar( ), "."));
                  AssignAttri("", false, "A71TABL_ID", StringUtil.LTrimStr( (decimal)(A71TABL_ID), 10, 0));
                  A122TARE_ID = (long)(NumberUtil.Val( GetNextPar( ), "."));
                  AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
                  A130TARE_ACT_ID = (long)(NumberUtil.Val( GetNextPar( ), "."));
                  AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
                  getEqualNoModal( ) ;
                  if ( ! IsIns( ) )
                  {
                     GXt_int1 = A122TARE_ID;
                     // The procedure takes the event id and the name "TARE_ID" and returns the
                     // task id through GXt_int1. That result then replaces A122TARE_ID, so the
                     // event id decides which task is shown.
                     new prc_act_retornar_datos_actividad(context ).execute(  AV16TARE_ACT_EVENTID, "TARE_ID", out  GXt_int1) ;
                     AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
                     // The event id is signed into a hidden field so that a later post can carry a
                     // protected copy of it.
                     GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
                     A122TARE_ID = GXt_int1;
                     AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
                  }
                  if ( ! IsIns( ) )
                  {
                     GXt_int1 = A130TARE_ACT_ID;
                     // This second lookup asks for "TARE_ACT_ID" in the same way, and the returned
                     // value replaces A130TARE_ACT_ID.
                     new prc_act_retornar_datos_actividad(context ).execute(  AV16TARE_ACT_EVENTID, "TARE_ACT_ID", out  GXt_int1) ;
                     AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
                     GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
                     A130TARE_ACT_ID = GXt_int1;
                     AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
                  }
                  // Display mode is set again after the lookups, so disable_std_buttons and
                  // standaloneModal work in DSP. The method then returns without the primary-key
                  // read below.
                  Gx_mode = "DSP";
                  AssignAttri("", false, "Gx_mode", Gx_mode);
                  disable_std_buttons( ) ;
                  standaloneModal( ) ;
                  return  ;
               }
               if ( IsDsp( ) )
               {
                  // The display mode is saved in sMode26 and replaced by UPD while the two id
                  // lookups run. It is restored before standaloneModal, so the rest of the request
                  // still sees DSP.
                  sMode26 = Gx_mode;
                  Gx_mode = "UPD";
                  AssignAttri("", false, "Gx_mode", Gx_mode);
                  if ( ! IsIns( ) )
                  {
                     GXt_int1 = A122TARE_ID;
                     new prc_act_retornar_datos_actividad(context ).execute(  AV16TARE_ACT_EVENTID, "TARE_ID", out  GXt_int1) ;
                     AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
                     GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
                     A122TARE_ID = GXt_int1;
                     AssignAttri("", false, "A122TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0));
                  }
                  if ( ! IsIns( ) )
                  {
                     GXt_int1 = A130TARE_ACT_ID;
                     new prc_act_retornar_datos_actividad(context ).execute(  AV16TARE_ACT_EVENTID, "TARE_ACT_ID", out  GXt_int1) ;
                     AssignAttri("", false, "AV16TARE_ACT_EVENTID", AV16TARE_ACT_EVENTID);
                     GxWebStd.gx_hidden_field( context, "gxhash_vTARE_ACT_EVENTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16TARE_ACT_EVENTID, "")), context));
                     A130TARE_ACT_ID = GXt_int1;
                     AssignAttri("", false, "A130TARE_ACT_ID", StringUtil.LTrimStr( (decimal)(A130TARE_ACT_ID), 10, 0));
                  }
                  Gx_mode = sMode26;
                  AssignAttri("", false, "Gx_mode", Gx_mode);
               }
               // This runs for every GET that is not a viewer request. The mode's own defaults are
               // applied before the record is read.
               standaloneModal( ) ;
               if ( ! IsIns( ) )
               {
                  // Outside insert mode, the record is read by its three keys, and RcdFound26 is 1
                  // when a row exists.
                  getByPrimaryKey( ) ;
                  if ( RcdFound26 == 1 )
                  {
                     // A delete that finds its row is validated at once by CONFIRM_0O0. When that
                     // passes, the focus moves to the confirm button and the method returns.
                     if ( IsDlt( ) )
                     {
                        CONFIRM_0O0( ) ;
                        if ( AnyError == 0 )
                        {
                           GX_FocusControl = bttBtn_enter_Internalname;
                           AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                        }
                        return  ;
                     }
                  }
                  else
                  {
                     // A missing row outside insert mode raises GXM_noinsert, sets AnyError and
                     // puts the focus on TABL_ID.
                     GX_msglist.addItem(context.GetMessage( "GXM_noinsert", ""), 1, "TABL_ID");
                     AnyError = 1;
                     GX_FocusControl = edtTABL_ID_Internalname;
                     AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Reads the posted event name and calls its handler. The name's first letter is its type,
      /// and a trailing "." marks a form-level event.
      /// </summary>
      protected void Process( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            sEvt = cgiGet( "_EventName");
            EvtGridId = cgiGet( "_EventGridId");
            EvtRowId = cgiGet( "_EventRowId");
            if ( StringUtil.Len( sEvt) > 0 )
            {
               sEvtType = StringUtil.Left( sEvt, 1);
               // The type letter is removed. For example, "ESTART." becomes type "E" with name
               // "START.", and once the dot is removed the name is "START".
               sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
               // Type "M" events are not handled here and leave wbHandled as it was. Any other
               // type is marked as handled at the end, even when it matches none of the names
               // below.
               if ( StringUtil.StrCmp(sEvtType, "M") != 0 )
               {
                  if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                  {
                     sEvtType = StringUtil.Right( sEvt, 1);
                     if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                     {
                        sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                        // Before each handler runs, dynload_actions is called and wbHandled is set
                        // to 1.
                        if ( StringUtil.StrCmp(sEvt, "START") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           E110O2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "AFTER TRN") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           E120O2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           // In display mode ENTER is ignored, so no save is attempted.
                           if ( ! IsDsp( ) )
                           {
                              btn_enter( ) ;
                           }
                        }
                     }
                  }
                  context.wbHandled = 1;
               }
            }
         }
      }

      /// <summary>
      /// Runs only once a transaction has ended. trnEnded is reset to 0 so the same request does
      /// not handle it twice.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            // The after-transaction routine runs before the defaults are reapplied, and any values
            // it sets are then subject to those defaults.
            E120O2 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // After an insert, all fields are cleared and the defaults applied again, leaving the
            // form ready for another new record.
            if ( IsIns( ) )
            {
               /* Clear variables for new insertion. */
               InitAll0O26( ) ;
               standaloneNotModal( ) ;
               standaloneModal( ) ;
            }
         }
      }

      /// <summary>
      /// This form gives no text of its own: it returns an empty string and no content information.
      /// </summary>
      public override String ToString( )
      {
         return "" ;
      }

      public GeneXus.Utils.GxContentInfo GetContentInfo( )
      {
         return (GeneXus.Utils.GxContentInfo)(null) ;
      }

      /// <summary>
      /// Display mode hides the confirm button. Display and delete modes both lock the attributes.
      /// The Modo control's enabled state is sent to the page in every mode.
      /// </summary>
      protected void disable_std_buttons( )
      {
         if ( IsDsp( ) || IsDlt( ) )
         {
            if ( IsDsp( ) )
            {
               bttBtn_enter_Visible = 0;
               AssignProp("", false, bttBtn_enter_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Visible), 5, 0), true);
            }
            DisableAttributes0O26( ) ;
         }
         AssignProp("", false, edtavModo_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavModo_Enabled), 5, 0), true);
      }

      /// <summary>
      /// Display and delete show the attributes without letting them be edited.
      /// </summary>
      protected void DisableAttributes0O26( )
      {
         edtTABL_ID_Enabled = 0;
         AssignProp("", false, edtTABL_ID_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtTABL_ID_Enabled), 5, 0), true);
         edtTARE_ACT_ID_Enabled = 0;
         AssignProp("", false, edtTARE_ACT_ID_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtTARE_ACT_ID_Enabled), 5, 0), true);
         dynTARE_ID.Enabled = 0;
         AssignProp("", false, dynTARE_ID_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(dynTARE_ID.Enabled), 5, 0), true);
         edtTARE_ACT_DESCRIPCION_Enabled = 0;
         AssignProp("", false, edtTARE_ACT_DESCRIPCION_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtTARE_ACT_DESCRIPCION_Enabled), 5, 0), true);
         edtTARE_ACT_HRA_INI_Enabled = 0;
         AssignProp("", false, edtTARE_ACT_HRA_INI_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtTARE_ACT_HRA_INI_Enabled), 5, 0), true);
         edtTARE_ACT_HRA_FIN_Enabled = 0;
         AssignProp("", false, edtTARE_ACT_HRA_FIN_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtTARE_ACT_HRA_FIN_Enabled), 5, 0), true);
      }

      /// <summary>
      /// Adds a message only when the form is confirmed and free of errors. A delete gets the
      /// delete-confirmation text, and every other mode gets the must-confirm text.
      /// </summary>
      protected void set_caption( )
      {
         if ( ( IsConfirmed == 1 ) && ( AnyError == 0 ) )
         {
            if ( IsDlt( ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_confdelete", ""), 0, "", true);
            }
            else
            {
               GX_msglist.addItem(context.GetMessage( "GXM_mustconfirm", ""), 0, "", true);
            }
         }
      }

      /// <summary>
      /// The before-validate rules run first. A delete then runs its delete controls, and any other
      /// mode checks the referenced tables and closes their cursors. IsConfirmed becomes 1 only if
      /// no step raised AnyError.
      /// </summary>
      protected void CONFIRM_0O0( )
      {
         BeforeValidate0O26( ) ;
         if ( AnyError == 0 )
         {
            if ( IsDlt( ) )
            {
               OnDeleteControls0O26( ) ;
            }
            else
            {
               CheckExtendedTable0O26( ) ;
               // The cursors opened by the extended-table check are closed right after it, whether
               // that check passed or failed.
               CloseExtendedTableCursors0O26( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            IsConfirmed = 1;
            AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( (decimal)(IsConfirmed), 4, 0));
         }
      }

      protected void BeforeValidate0O26( )
      {
         /* Before Validate Rules */
      }

      /// <summary>
      /// A delete takes the mode's values; no other table refers to an activity.
      /// </summary>
      protected void OnDeleteControls0O26( )
      {
         standaloneModal( ) ;
      }

      protected void ResetCaption0O0( )
      {
      }

      /// <summary>
      /// Start routine: it hides the TABL_ID, TARE_ACT_ID and Modo controls, then builds the script
      /// label from two calls, one for each date-time field.
      /// </summary>
      protected void E110O2( )
      {
         /* Start Routine */
         edtTABL_ID_Visible = 0;
         AssignProp("", false, edtTABL_ID_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtTABL_ID_Visible), 5, 0), true);
         edtTARE_ACT_ID_Visible = 0;
         AssignProp("", false, edtTARE_ACT_ID_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtTARE_ACT_ID_Visible), 5, 0), true);
         edtavModo_Visible = 0;
         AssignProp("", false, edtavModo_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavModo_Visible), 5, 0), true);
         // GXt_char2 is cleared before each call. The label caption holds the text for the start
         // field followed by the text for the end field.
         GXt_char2 = "";
         new prc_get_formt_fecha_hora(context ).execute(  edtTARE_ACT_HRA_INI_Internalname, out  GXt_char2) ;
         lblTxt_script_Caption = GXt_char2;
         AssignProp("", false, lblTxt_script_Internalname, "Caption", lblTxt_script_Caption, true);
         GXt_char2 = "";
         new prc_get_formt_fecha_hora(context ).execute(  edtTARE_ACT_HRA_FIN_Internalname, out  GXt_char2) ;
         // This appends the end-field text to the caption rather than replacing it, so the
         // start-field text returned by the first call stays in place.
         lblTxt_script_Caption = lblTxt_script_Caption + GXt_char2;
         AssignProp("", false, lblTxt_script_Internalname, "Caption", lblTxt_script_Caption, true);
      }
   }

}
