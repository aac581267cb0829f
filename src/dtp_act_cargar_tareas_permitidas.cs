using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Metadata;
using System.Threading;
using GeneXus.Programs;
namespace GeneXus.Programs
{
	/// <summary>
	/// Copies each task the called procedure returns for a table and mode into a new list, field by
	/// field, so the caller gets separate instances of the ten listed fields.
	/// </summary>
	public class dtp_act_cargar_tareas_permitidas : GXProcedure
	{
		public dtp_act_cargar_tareas_permitidas( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public dtp_act_cargar_tareas_permitidas( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		new public void release( )
		{
		}

		public void execute( long aP0_TABL_ID ,
                           string aP1_Gx_mode ,
                           out GXBaseCollection<Sdtsdt_act_tarea> aP2_Gxm2rootcol )
		{
			this.AV5TABL_ID = aP0_TABL_ID;
			this.Gx_mode = aP1_Gx_mode;
			// A fresh list is made on every call, so results from earlier calls never carry over.
			this.Gxm2rootcol = new GXBaseCollection<Sdtsdt_act_tarea>( context, "sdt_act_tarea", "Intranetu8") ;
			initialize();
			executePrivate();
			aP2_Gxm2rootcol=this.Gxm2rootcol;
		}

		public GXBaseCollection<Sdtsdt_act_tarea> executeUdp( long aP0_TABL_ID ,
                                                              string aP1_Gx_mode )
		{
			execute(aP0_TABL_ID, aP1_Gx_mode, out aP2_Gxm2rootcol);
			return Gxm2rootcol ;
		}

		public void executeSubmit( long aP0_TABL_ID ,
                                 string aP1_Gx_mode ,
                                 out GXBaseCollection<Sdtsdt_act_tarea> aP2_Gxm2rootcol )
		{
			dtp_act_cargar_tareas_permitidas objdtp_act_cargar_tareas_permitidas;
			objdtp_act_cargar_tareas_permitidas = new dtp_act_cargar_tareas_permitidas();
			objdtp_act_cargar_tareas_permitidas.AV5TABL_ID = aP0_TABL_ID;
			objdtp_act_cargar_tareas_permitidas.Gx_mode = aP1_Gx_mode;
			objdtp_act_cargar_tareas_permitidas.Gxm2rootcol = new GXBaseCollection<Sdtsdt_act_tarea>( context, "sdt_act_tarea", "Intranetu8") ;
			objdtp_act_cargar_tareas_permitidas.context.SetSubmitInitialConfig(context);
			objdtp_act_cargar_tareas_permitidas.initialize();
			// Work runs on a pool thread, so the out value below is this instance's own list, not
			// the one the queued copy fills; callers get no items from this path.
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objdtp_act_cargar_tareas_permitidas);
			aP2_Gxm2rootcol=this.Gxm2rootcol;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((dtp_act_cargar_tareas_permitidas)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				// Rethrowing with "throw e" resets the stack trace; the event log entry written
				// just before keeps the original detail.
				throw e;
			}
		}

		void executePrivate( )
		{
			AV14GXV2 = 1;
			// The call below replaces this collection through its out parameter, so AV13GXV1 is
			// read back from it afterwards rather than filled in place.
			GXt_objcol_Sdtsdt_act_tarea1 = AV13GXV1;
			new prc_act_cargar_tareas_permitidos(context ).execute(  AV5TABL_ID,  Gx_mode, out  GXt_objcol_Sdtsdt_act_tarea1) ;
			AV13GXV1 = GXt_objcol_Sdtsdt_act_tarea1;
			// The loop index runs from 1 up to and including Count, matching the 1-based Item
			// accessor; an empty result from the called procedure skips the loop and leaves the
			// returned list empty.
			while ( AV14GXV2 <= AV13GXV1.Count )
			{
				AV7sdt_tarea_item = ((Sdtsdt_act_tarea)AV13GXV1.Item(AV14GXV2));
				Gxm1sdt_act_tarea = new Sdtsdt_act_tarea(context);
				// The new item is added to the result before its fields are filled; the fields set
				// below still show in the list because the list holds this same instance.
				Gxm2rootcol.Add(Gxm1sdt_act_tarea, 0);
				Gxm1sdt_act_tarea.gxTpr_Tabl_id = AV7sdt_tarea_item.gxTpr_Tabl_id;
				Gxm1sdt_act_tarea.gxTpr_Tare_id = AV7sdt_tarea_item.gxTpr_Tare_id;
				Gxm1sdt_act_tarea.gxTpr_Tare_descripcion = AV7sdt_tarea_item.gxTpr_Tare_descripcion;
				Gxm1sdt_act_tarea.gxTpr_Tare_cliente = AV7sdt_tarea_item.gxTpr_Tare_cliente;
				Gxm1sdt_act_tarea.gxTpr_Tare_solicitado = AV7sdt_tarea_item.gxTpr_Tare_solicitado;
				Gxm1sdt_act_tarea.gxTpr_Tare_prioridad = AV7sdt_tarea_item.gxTpr_Tare_prioridad;
				Gxm1sdt_act_tarea.gxTpr_Tare_estado = AV7sdt_tarea_item.gxTpr_Tare_estado;
				Gxm1sdt_act_tarea.gxTpr_Tare_fecha_sol = AV7sdt_tarea_item.gxTpr_Tare_fecha_sol;
				Gxm1sdt_act_tarea.gxTpr_Tare_fecha_inicio = AV7sdt_tarea_item.gxTpr_Tare_fecha_inicio;
				Gxm1sdt_act_tarea.gxTpr_Tare_fecha_ven = AV7sdt_tarea_item.gxTpr_Tare_fecha_ven;
				AV14GXV2 = (int)(AV14GXV2+1);
			}
			this.cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this instance made its own context; a shared
			// context passed in by a caller stays open for that caller.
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
			AV13GXV1 = new GXBaseCollection<Sdtsdt_act_tarea>( context, "sdt_act_tarea", "Intranetu8");
			GXt_objcol_Sdtsdt_act_tarea1 = new GXBaseCollection<Sdtsdt_act_tarea>( context, "sdt_act_tarea", "Intranetu8");
			AV7sdt_tarea_item = new Sdtsdt_act_tarea(context);
			Gxm1sdt_act_tarea = new Sdtsdt_act_tarea(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private int AV14GXV2 ;
		private long AV5TABL_ID ;
		private string Gx_mode ;
		private GXBaseCollection<Sdtsdt_act_tarea> aP2_Gxm2rootcol ;
		private GXBaseCollection<Sdtsdt_act_tarea> Gxm2rootcol ;
		private GXBaseCollection<Sdtsdt_act_tarea> AV13GXV1 ;
		private GXBaseCollection<Sdtsdt_act_tarea> GXt_objcol_Sdtsdt_act_tarea1 ;
		private Sdtsdt_act_tarea AV7sdt_tarea_item ;
		private Sdtsdt_act_tarea Gxm1sdt_act_tarea ;
	}

	/// <summary>
	/// Builds a numeric text from a date-time: year, month, day and, for "T", hour, minute and
	/// second, each part after the year padded to two digits.
	/// </summary>
	public class prc_act_cadena_fechahora : GXProcedure
	{
		public prc_act_cadena_fechahora( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_act_cadena_fechahora( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		new public void release( )
		{
		}

		/// <summary>
		/// The out value is empty when TIPO is neither "T" nor "F".
		/// </summary>
		public void execute( DateTime aP0_TARE_ACT_HRA_INI ,
                           string aP1_TIPO ,
                           out string aP2_FECHA_HOY )
		{
			this.AV21TARE_ACT_HRA_INI = aP0_TARE_ACT_HRA_INI;
			this.AV20TIPO = aP1_TIPO;
			this.AV9FECHA_HOY = "" ;
			initialize();
			executePrivate();
			aP2_FECHA_HOY=this.AV9FECHA_HOY;
		}

		public string executeUdp( DateTime aP0_TARE_ACT_HRA_INI ,
                                  string aP1_TIPO )
		{
			execute(aP0_TARE_ACT_HRA_INI, aP1_TIPO, out aP2_FECHA_HOY);
			return AV9FECHA_HOY ;
		}

		public void executeSubmit( DateTime aP0_TARE_ACT_HRA_INI ,
                                 string aP1_TIPO ,
                                 out string aP2_FECHA_HOY )
		{
			prc_act_cadena_fechahora objprc_act_cadena_fechahora;
			objprc_act_cadena_fechahora = new prc_act_cadena_fechahora();
			objprc_act_cadena_fechahora.AV21TARE_ACT_HRA_INI = aP0_TARE_ACT_HRA_INI;
			objprc_act_cadena_fechahora.AV20TIPO = aP1_TIPO;
			objprc_act_cadena_fechahora.AV9FECHA_HOY = "" ;
			objprc_act_cadena_fechahora.context.SetSubmitInitialConfig(context);
			objprc_act_cadena_fechahora.initialize();
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objprc_act_cadena_fechahora);
			aP2_FECHA_HOY=this.AV9FECHA_HOY;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((prc_act_cadena_fechahora)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// Each part is narrowed to short; all of them fit, since a year, day or time part
			// never exceeds the short range.
			AV8DAY = (short)(DateTimeUtil.Day( AV21TARE_ACT_HRA_INI));
			AV12MONTH = (short)(DateTimeUtil.Month( AV21TARE_ACT_HRA_INI));
			AV14YEAR = (short)(DateTimeUtil.Year( AV21TARE_ACT_HRA_INI));
			AV10HOUR = (short)(DateTimeUtil.Hour( AV21TARE_ACT_HRA_INI));
			AV11MINUT = (short)(DateTimeUtil.Minute( AV21TARE_ACT_HRA_INI));
			AV13SECOND = (short)(DateTimeUtil.Second( AV21TARE_ACT_HRA_INI));
			// Values below 10 get a leading zero so every part after the year is always two
			// characters wide.
			if ( AV8DAY < 10 )
			{
				AV16CAR_DIA = "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV8DAY), 2, 0));
			}
			else
			{
				AV16CAR_DIA = StringUtil.Trim( StringUtil.Str( (decimal)(AV8DAY), 2, 0));
			}
			if ( AV12MONTH < 10 )
			{
				AV15CAR_MES = "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV12MONTH), 2, 0));
			}
			else
			{
				AV15CAR_MES = StringUtil.Trim( StringUtil.Str( (decimal)(AV12MONTH), 2, 0));
			}
			if ( AV10HOUR < 10 )
			{
				AV17CAR_HORA = "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV10HOUR), 2, 0));
			}
			else
			{
				AV17CAR_HORA = StringUtil.Trim( StringUtil.Str( (decimal)(AV10HOUR), 2, 0));
			}
			if ( AV11MINUT < 10 )
			{
				AV19CAR_MINUTO = "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV11MINUT), 2, 0));
			}
			else
			{
				AV19CAR_MINUTO = StringUtil.Trim( StringUtil.Str( (decimal)(AV11MINUT), 2, 0));
			}
			if ( AV13SECOND < 10 )
			{
				AV18CAR_SEGUNDO = "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV13SECOND), 2, 0));
			}
			else
			{
				AV18CAR_SEGUNDO = StringUtil.Trim( StringUtil.Str( (decimal)(AV13SECOND), 2, 0));
			}
			// The comparison is exact, so "T" gives 14 characters, for example 2023-04-07 09:05:03
			// becomes "20230407090503"; "F" gives 8 characters, "20230407".
			if ( StringUtil.StrCmp(AV20TIPO, "T") == 0 )
			{
				// The year is formatted with width 4, so the result is only fixed-length for years
				// with four digits.
				AV9FECHA_HOY = StringUtil.Trim( StringUtil.Str( (decimal)(AV14YEAR), 4, 0)) + AV15CAR_MES + AV16CAR_DIA + AV17CAR_HORA + AV19CAR_MINUTO + AV18CAR_SEGUNDO;
			}
			else if ( StringUtil.StrCmp(AV20TIPO, "F") == 0 )
			{
				AV9FECHA_HOY = StringUtil.Trim( StringUtil.Str( (decimal)(AV14YEAR), 4, 0)) + AV15CAR_MES + AV16CAR_DIA;
			}
			this.cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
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
			AV16CAR_DIA = "";
			AV15CAR_MES = "";
			AV17CAR_HORA = "";
			AV19CAR_MINUTO = "";
			AV18CAR_SEGUNDO = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV8DAY ;
		private short AV12MONTH ;
		private short AV14YEAR ;
		private short AV10HOUR ;
		private short AV11MINUT ;
		private short AV13SECOND ;
		private DateTime AV21TARE_ACT_HRA_INI ;
		private string AV20TIPO ;
		private string AV9FECHA_HOY ;
		private string AV16CAR_DIA ;
		private string AV15CAR_MES ;
		private string AV17CAR_HORA ;
		private string AV19CAR_MINUTO ;
		private string AV18CAR_SEGUNDO ;
		private string aP2_FECHA_HOY ;
	}

	/// <summary>
	/// Looks up and runs the formatting routine named below by name at run time and returns the
	/// script it produces for the given attribute name.
	/// </summary>
	public class prc_get_formt_fecha_hora : GXProcedure
	{
		public prc_get_formt_fecha_hora( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			// Both data stores are fetched in each constructor so they are bound to whichever
			// context this instance uses.
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
		}

		public prc_get_formt_fecha_hora( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		new public void release( )
		{
		}

		public void execute( string aP0_GxAtributoName ,
                           out string aP1_GxScript )
		{
			this.GxAtributoName = aP0_GxAtributoName;
			this.GxScript = "" ;
			initialize();
			executePrivate();
			aP1_GxScript=this.GxScript;
		}

		public string executeUdp( string aP0_GxAtributoName )
		{
			execute(aP0_GxAtributoName, out aP1_GxScript);
			return GxScript ;
		}

		public void executeSubmit( string aP0_GxAtributoName ,
                                 out string aP1_GxScript )
		{
			prc_get_formt_fecha_hora objprc_get_formt_fecha_hora;
			objprc_get_formt_fecha_hora = new prc_get_formt_fecha_hora();
			objprc_get_formt_fecha_hora.GxAtributoName = aP0_GxAtributoName;
			objprc_get_formt_fecha_hora.GxScript = "" ;
			objprc_get_formt_fecha_hora.context.SetSubmitInitialConfig(context);
			objprc_get_formt_fecha_hora.initialize();
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objprc_get_formt_fecha_hora);
			aP1_GxScript=this.GxScript;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((prc_get_formt_fecha_hora)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// The argument array is passed by reference so the called routine can write its script
			// into the second slot.
			args = new Object[] {(string)GxAtributoName,(string)GxScript} ;
			// The routine is resolved by name, so a rename of that class surfaces only when this
			// line runs, not at build time.
			ClassLoader.Execute("aprc_get_formt_fecha_hora","GeneXus.Programs","aprc_get_formt_fecha_hora", new Object[] {context }, "execute", args);
			// The script is read back only when the array still has exactly two entries; otherwise
			// the result stays the empty string set in execute.
			if ( ( args != null ) && ( args.Length == 2 ) )
			{
				GxScript = (string)(args[1]) ;
			}
			this.cleanup();
		}

		/// <summary>
		/// Unlike the other procedures here, cleanup does not call exitApplication.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string GxAtributoName ;
		private string GxScript ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private Object[] args ;
		private string aP1_GxScript ;
	}

}
