/*
 * Turns a date-time into a compact string of digits. executePrivate splits the value into day,
 * month, year, hour, minute and second, pads each part except the year to two digits with a
 * leading zero, and joins the parts according to the type code. execute runs this on the calling
 * thread and hands back the string; executeUdp returns it directly; executeSubmit queues a new
 * instance on the thread pool. A type other than "T" or "F" leaves the result as the empty string
 * that execute set.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using System.Threading;
namespace GeneXus.Programs
{
	public class prc_act_cadena_fechahora : GXProcedure
	{
		public prc_act_cadena_fechahora( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			// Only an instance that makes its own context sets the theme. One built with a
			// caller's context keeps that context's settings.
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
			// The out argument goes to a field. The string is then returned from AV9FECHA_HOY,
			// which execute has just set.
			execute(aP0_TARE_ACT_HRA_INI, aP1_TIPO, out aP2_FECHA_HOY);
			return AV9FECHA_HOY ;
		}

		public void executeSubmit( DateTime aP0_TARE_ACT_HRA_INI ,
                                 string aP1_TIPO ,
                                 out string aP2_FECHA_HOY )
		{
			prc_act_cadena_fechahora objprc_act_cadena_fechahora;
			// The new instance makes its own context and loads its data stores, so it is IsMain
			// and closes its own connections in cleanup. SetSubmitInitialConfig below passes it
			// the caller's context.
			objprc_act_cadena_fechahora = new prc_act_cadena_fechahora();
			objprc_act_cadena_fechahora.AV21TARE_ACT_HRA_INI = aP0_TARE_ACT_HRA_INI;
			objprc_act_cadena_fechahora.AV20TIPO = aP1_TIPO;
			objprc_act_cadena_fechahora.AV9FECHA_HOY = "" ;
			objprc_act_cadena_fechahora.context.SetSubmitInitialConfig(context);
			objprc_act_cadena_fechahora.initialize();
			// The call returns without waiting for the queued run to finish.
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
				// A failure on the worker thread is written to the event log and then thrown
				// again.
				GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			AV8DAY = (short)(DateTimeUtil.Day( AV21TARE_ACT_HRA_INI));
			AV12MONTH = (short)(DateTimeUtil.Month( AV21TARE_ACT_HRA_INI));
			AV14YEAR = (short)(DateTimeUtil.Year( AV21TARE_ACT_HRA_INI));
			AV10HOUR = (short)(DateTimeUtil.Hour( AV21TARE_ACT_HRA_INI));
			AV11MINUT = (short)(DateTimeUtil.Minute( AV21TARE_ACT_HRA_INI));
			AV13SECOND = (short)(DateTimeUtil.Second( AV21TARE_ACT_HRA_INI));
			if ( AV8DAY < 10 )
			{
				// Trim removes any blank padding that Str adds before the zero is prefixed. For
				// example, day 5 gives "05" and day 25 gives "25". The month, hour, minute and
				// second below follow the same pattern.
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
			if ( StringUtil.StrCmp(AV20TIPO, "T") == 0 )
			{
				// Example: day 5, month 3, hour 9, minute 7 and second 4 give the year followed by
				// "0305090704". The year is not padded, so a year below 1000, such as the 1 of
				// DateTime.MinValue, gives fewer than four leading digits.
				AV9FECHA_HOY = StringUtil.Trim( StringUtil.Str( (decimal)(AV14YEAR), 4, 0)) + AV15CAR_MES + AV16CAR_DIA + AV17CAR_HORA + AV19CAR_MINUTO + AV18CAR_SEGUNDO;
			}
			else if ( StringUtil.StrCmp(AV20TIPO, "F") == 0 )
			{
				// Type "F" keeps only year, month and day. For day 5 of month 3 that is the year
				// followed by "0305".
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
			// The part strings are reset here because executePrivate builds them fresh on each
			// run.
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
}
