/*
 * Holds the server-side ajax handlers for a web transaction form that records an activity under a
 * task on a board. Most field validations work the same way: they read the chosen task from the
 * task dropdown, reload the dropdown's items, snap the task id to an item in that list and push
 * the id and list back to the browser. The task validation also looks up the board and task pair
 * through database cursor 14 and reports any error. On insert, the event-id handler builds a new
 * id from the three keys and a timestamp. InitializeDynEvents declares which fields each ajax
 * event sends and receives, and cleanup releases the cursors and, for the main object, the
 * connections.
 */
using System;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public partial class trn_act_actividad_cal : GXDataArea
   {
      /// <summary>
      /// Writes an ajax reply of the form [["&lt;event id&gt;"],101]. In insert mode it first
      /// builds a new id: "90", then the board, task and activity ids as trimmed text, then the
      /// timestamp text from prc_act_cadena_fechahora. For example, ids 5, 12 and 3 give "905123"
      /// followed by the timestamp.
      /// </summary>
      protected void GX12ASATARE_ACT_EVENTID0O26( long A71TABL_ID ,
                                                  long A122TARE_ID ,
                                                  long A130TARE_ACT_ID )
      {
         // Outside insert mode no new id is built, and the reply carries the attribute's current
         // value.
         if ( IsIns( )  )
         {
            GXt_char2 = A584TARE_ACT_EVENTID;
            new prc_act_cadena_fechahora(context ).execute(  DateTimeUtil.ServerNow( context, pr_default),  "T", out  GXt_char2) ;
            A584TARE_ACT_EVENTID = "90"+StringUtil.Trim( StringUtil.Str( (decimal)(A71TABL_ID), 10, 0))+StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0))+StringUtil.Trim( StringUtil.Str( (decimal)(A130TARE_ACT_ID), 10, 0))+GXt_char2;
            // Clearing the null flag marks the attribute as set, so the new value counts as
            // present.
            n584TARE_ACT_EVENTID = false;
            AssignAttri("", false, "A584TARE_ACT_EVENTID", A584TARE_ACT_EVENTID);
         }
         // Headers are set before anything is written, because AddString writes straight into the
         // response body.
         GxWebStd.set_html_headers( context, 0, "", "");
         // The id is escaped with EncodeJSConstant so that quotes in it cannot break the quoted
         // string in the reply.
         AddString( "[[") ;
         AddString( "\""+GXUtil.EncodeJSConstant( A584TARE_ACT_EVENTID)+"\"") ;
         AddString( "]") ;
         AddString( ",") ;
         AddString( "101") ;
         AddString( "]") ;
      }

      /// <summary>
      /// Gives the task dropdown the name "TARE_ID", which is the same field name the event
      /// metadata below uses for A122TARE_ID.
      /// </summary>
      protected void init_web_controls( )
      {
         dynTARE_ID.Name = "TARE_ID";
         dynTARE_ID.WebTags = "";
      }

      /// <summary>
      /// Exact string comparisons of Gx_mode with a mode code; IsDlt, IsUpd and IsDsp below follow
      /// the same pattern with their own codes.
      /// </summary>
      protected bool IsIns( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "INS")==0) ? true : false) ;
      }

      protected bool IsDlt( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "DLT")==0) ? true : false) ;
      }

      protected bool IsUpd( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "UPD")==0) ? true : false) ;
      }

      protected bool IsDsp( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "DSP")==0) ? true : false) ;
      }

      /// <summary>
      /// Runs when the board changes. It reloads the task list for the new board and mode, so a
      /// task chosen under the old board is replaced by a valid entry of the new list.
      /// </summary>
      public void Valid_Tabl_id( )
      {
         // Parses the dropdown's text with "." as the decimal separator and casts the result to
         // long, so "12" becomes 12.
         A122TARE_ID = (long)(NumberUtil.Val( dynTARE_ID.CurrentValue, "."));
         // The list is rebuilt from the board and AV17Modo, so it must run before getValidValue
         // checks the id against it.
         GXATARE_ID_html0O26( A71TABL_ID, AV17Modo) ;
         dynload_actions( ) ;
         // With an empty list the parsed id stays as it is, which may be 0 or an id that is not in
         // the list.
         if ( dynTARE_ID.ItemCount > 0 )
         {
            A122TARE_ID = (long)(NumberUtil.Val( dynTARE_ID.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0))), "."));
         }
         if ( context.isAjaxRequest( ) )
         {
            dynTARE_ID.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0));
         }
         // Sends the id back as left-trimmed text of up to 10 digits, which matches the ZZZZZZZZZ9
         // picture in the event metadata.
         AssignAttri("", false, "A122TARE_ID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A122TARE_ID), 10, 0, ".", "")));
         dynTARE_ID.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0));
         // Sends the rebuilt list of items so the browser can redraw the dropdown.
         AssignProp("", false, dynTARE_ID_Internalname, "Values", dynTARE_ID.ToJavascriptSource(), true);
      }

      /// <summary>
      /// Runs when the task changes. Unlike the other validations, it does not rebuild the list
      /// from the board and mode, and it does not send the id or the list back itself.
      /// </summary>
      public void Valid_Tare_id( )
      {
         A122TARE_ID = (long)(NumberUtil.Val( dynTARE_ID.CurrentValue, "."));
         // Looks up the board and task pair; a status of 101 is handled as "not found" and
         // reported on the board field.
         pr_default.execute(14, new Object[] {A71TABL_ID, A122TARE_ID});
         if ( (pr_default.getStatus(14) == 101) )
         {
            // The message is tied to TABL_ID and focus moves to the board control, so the user is
            // pointed at the board, not the task.
            GX_msglist.addItem("No existe 'Panel de Tareas'.", "ForeignKeyNotFound", 1, "TABL_ID");
            AnyError = 1;
            GX_FocusControl = edtTABL_ID_Internalname;
         }
         // The cursor is closed right away; CloseOpenCursors also closes number 14 in case a
         // request ends before this line.
         pr_default.close(14);
         // A zero id means no task is chosen. This check is separate from the lookup above, so
         // both errors can be reported in the same validation.
         if ( A122TARE_ID == 0 )
         {
            GX_msglist.addItem("Selecione una tarea", 1, "TARE_ID");
            AnyError = 1;
            GX_FocusControl = dynTARE_ID_Internalname;
         }
         dynload_actions( ) ;
         if ( dynTARE_ID.ItemCount > 0 )
         {
            A122TARE_ID = (long)(NumberUtil.Val( dynTARE_ID.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0))), "."));
         }
         if ( context.isAjaxRequest( ) )
         {
            dynTARE_ID.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0));
         }
      }

      /// <summary>
      /// Runs when vMODO changes. The steps match Valid_Tabl_id because the task list depends on
      /// both the board and the mode.
      /// </summary>
      public void Validv_Modo( )
      {
         A122TARE_ID = (long)(NumberUtil.Val( dynTARE_ID.CurrentValue, "."));
         GXATARE_ID_html0O26( A71TABL_ID, AV17Modo) ;
         dynload_actions( ) ;
         if ( dynTARE_ID.ItemCount > 0 )
         {
            A122TARE_ID = (long)(NumberUtil.Val( dynTARE_ID.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0))), "."));
         }
         if ( context.isAjaxRequest( ) )
         {
            dynTARE_ID.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0));
         }
         AssignAttri("", false, "A122TARE_ID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A122TARE_ID), 10, 0, ".", "")));
         dynTARE_ID.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(A122TARE_ID), 10, 0));
         AssignProp("", false, dynTARE_ID_Internalname, "Values", dynTARE_ID.ToJavascriptSource(), true);
      }

      /// <summary>
      /// These validations take and give back what the mode's validation does: the board, the
      /// mode and the task list, with TARE_ID made valid for them.
      /// </summary>
      public void Valid_Tare_act_id( )
      {
         Validv_Modo( ) ;
      }

      public void Valid_Tare_act_descripcion( )
      {
         Validv_Modo( ) ;
      }

      public void Valid_Tare_act_hra_ini( )
      {
         Validv_Modo( ) ;
      }

      public void Valid_Tare_act_hra_fin( )
      {
         Validv_Modo( ) ;
      }

      /// <summary>
      /// Returns true with no conditions.
      /// </summary>
      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

      /// <summary>
      /// Each event is registered with two strings. The first names the handler and its input
      /// fields (iparms); the second starts with ",oparms" and ends with "}", which closes the same
      /// object. Every event returns the board, the mode, the task dropdown and the task id, so
      /// adding a field to a handler means editing both of its strings.
      /// </summary>
      public override void InitializeDynEvents( )
      {
         setEventMetadata("ENTER","{handler:'UserMainFullajax',iparms:[{postForm:true},{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'AV16TARE_ACT_EVENTID',fld:'vTARE_ACT_EVENTID',pic:'',hsh:true},{av:'AV14FchDesde',fld:'vFCHDESDE',pic:'99/99/9999 99:99:99',hsh:true},{av:'AV13FchHasta',fld:'vFCHHASTA',pic:'99/99/9999 99:99:99',hsh:true},{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]");
         setEventMetadata("ENTER",",oparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]}");
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'AV10Mensaje',fld:'vMENSAJE',pic:'',hsh:true},{av:'AV16TARE_ACT_EVENTID',fld:'vTARE_ACT_EVENTID',pic:'',hsh:true},{av:'AV14FchDesde',fld:'vFCHDESDE',pic:'99/99/9999 99:99:99',hsh:true},{av:'AV13FchHasta',fld:'vFCHHASTA',pic:'99/99/9999 99:99:99',hsh:true},{av:'A586TARE_ACT_FECHA_REG',fld:'TARE_ACT_FECHA_REG',pic:'99/99/9999 99:99:99'},{av:'A133TARE_ACT_EST_REG',fld:'TARE_ACT_EST_REG',pic:''},{av:'A131TARE_ACT_USUARIO',fld:'TARE_ACT_USUARIO',pic:''},{av:'A583TARE_ACT_ESTADO_PLAY',fld:'TARE_ACT_ESTADO_PLAY',pic:''},{av:'A581TARE_ACT_ADJUNTO',fld:'TARE_ACT_ADJUNTO',pic:''},{av:'A588TARE_ACT_MINTOT',fld:'TARE_ACT_MINTOT',pic:'ZZZZZZZZZZZZZZZZZ9'},{av:'A587TARE_ACT_HORTOT',fld:'TARE_ACT_HORTOT',pic:'ZZZZZZZZZZ9.99'},{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]");
         setEventMetadata("REFRESH",",oparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]}");
         // The after-transaction handler E120O2 also receives the description, the activity id and
         // the message, and it returns the message together with the common fields.
         setEventMetadata("AFTER TRN","{handler:'E120O2',iparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'A582TARE_ACT_DESCRIPCION',fld:'TARE_ACT_DESCRIPCION',pic:''},{av:'A130TARE_ACT_ID',fld:'TARE_ACT_ID',pic:'ZZZZZZZZZ9'},{av:'AV10Mensaje',fld:'vMENSAJE',pic:'',hsh:true},{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]");
         setEventMetadata("AFTER TRN",",oparms:[{av:'AV10Mensaje',fld:'vMENSAJE',pic:'',hsh:true},{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]}");
         setEventMetadata("VALIDV_MODO","{handler:'Validv_Modo',iparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]");
         setEventMetadata("VALIDV_MODO",",oparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]}");
         setEventMetadata("VALID_TABL_ID","{handler:'Valid_Tabl_id',iparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]");
         setEventMetadata("VALID_TABL_ID",",oparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]}");
         setEventMetadata("VALID_TARE_ACT_ID","{handler:'Valid_Tare_act_id',iparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]");
         setEventMetadata("VALID_TARE_ACT_ID",",oparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]}");
         setEventMetadata("VALID_TARE_ID","{handler:'Valid_Tare_id',iparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]");
         setEventMetadata("VALID_TARE_ID",",oparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]}");
         setEventMetadata("VALID_TARE_ACT_DESCRIPCION","{handler:'Valid_Tare_act_descripcion',iparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]");
         setEventMetadata("VALID_TARE_ACT_DESCRIPCION",",oparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]}");
         setEventMetadata("VALID_TARE_ACT_HRA_INI","{handler:'Valid_Tare_act_hra_ini',iparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]");
         setEventMetadata("VALID_TARE_ACT_HRA_INI",",oparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]}");
         setEventMetadata("VALID_TARE_ACT_HRA_FIN","{handler:'Valid_Tare_act_hra_fin',iparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]");
         setEventMetadata("VALID_TARE_ACT_HRA_FIN",",oparms:[{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV17Modo',fld:'vMODO',pic:''},{av:'dynTARE_ID'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9'}]}");
      }

      /// <summary>
      /// Pending output is flushed first, then the cursors are closed. Connections are closed only
      /// when this object is the main one, so an object running inside another one leaves the
      /// shared connections open.
      /// </summary>
      public override void cleanup( )
      {
         flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
      }

      /// <summary>
      /// Closes cursors 1 and 14; number 14 is the board and task lookup used in Valid_Tare_id.
      /// </summary>
      protected void CloseOpenCursors()
      {
         pr_default.close(1);
         pr_default.close(14);
      }

   }
}
