/*
 * Sets up the activity page's start state and the data access behind it: members get empty
 * strings, DateTime.MinValue or new objects, one-element fetch buffers are allocated, and two
 * providers are built from those buffers and a helper each. The Default helper defines fifteen
 * statements over TAREA_ACTIVIDAD, TAREA and USUARIO: full-key reads, lookups of the parent TAREA
 * row and the USUARIO row, next and previous navigation, insert, update, delete and a full key
 * scan. A cursor's index is its position in def, in the buffer list and in the switches of
 * getResults and setParameters. getResults copies a fetched row into the registered buffers, and
 * setParameters binds each statement's placeholders. The AFPRIVADO helper defines no cursors.
 */
using System;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	public partial class trn_act_actividad_cal : GeneXus.Http.GXDataArea {

		/// <summary>
		/// Assigns start values in a fixed order: plain members first, then the fetch buffers, then
		/// the two providers, then the hour reset. The buffers must exist before the provider
		/// constructors run, because the lists handed to them hold the array objects themselves,
		/// and an unassigned member would go in as null.
		/// </summary>
		public override void initialize( )
		{
			sPrefix = "" ;
			// Members prefixed wcpO keep the parameters from the previous call. They start empty
			// or at DateTime.MinValue, so the first real parameters always differ from them.
			wcpOGx_mode = "" ;
			wcpOAV16TARE_ACT_EVENTID = "" ;
			wcpOAV14FchDesde = DateTime.MinValue;
			wcpOAV13FchHasta = DateTime.MinValue;
			// Members prefixed Z hold the values last read from the record, while those prefixed A
			// hold the values being edited. Strings start empty and dates start at
			// DateTime.MinValue, never null.
			Z586TARE_ACT_FECHA_REG = DateTime.MinValue;
			Z133TARE_ACT_EST_REG = "" ;
			Z584TARE_ACT_EVENTID = "" ;
			Z582TARE_ACT_DESCRIPCION = "" ;
			Z132TARE_ACT_HRA_INI = (DateTime)(DateTime.MinValue) ;
			Z134TARE_ACT_HRA_FIN = (DateTime)(DateTime.MinValue) ;
			Z583TARE_ACT_ESTADO_PLAY = "" ;
			Z581TARE_ACT_ADJUNTO = "" ;
			Z131TARE_ACT_USUARIO = "" ;
			scmdbuf = "" ;
			gxfirstwebparm = "" ;
			gxfirstwebparm_bkp = "" ;
			AV17Modo = "" ;
			A131TARE_ACT_USUARIO = "" ;
			GXKey = "" ;
			PreviousTooltip = "" ;
			PreviousCaption = "" ;
			// A new web form object is created on each call, replacing any form held before.
			Form = new GeneXus.Http.GXWebForm() ;
			GX_FocusControl = "" ;
			TempTags = "" ;
			ClassString = "" ;
			StyleString = "" ;
			sImgUrl = "" ;
			A582TARE_ACT_DESCRIPCION = "" ;
			A132TARE_ACT_HRA_INI = (DateTime)(DateTime.MinValue) ;
			A134TARE_ACT_HRA_FIN = (DateTime)(DateTime.MinValue) ;
			bttBtn_cancel_Jsonclick = "" ;
			bttBtn_enter_Jsonclick = "" ;
			lblTxt_script_Jsonclick = "" ;
			A586TARE_ACT_FECHA_REG = DateTime.MinValue;
			A133TARE_ACT_EST_REG = "" ;
			A584TARE_ACT_EVENTID = "" ;
			A583TARE_ACT_ESTADO_PLAY = "" ;
			A581TARE_ACT_ADJUNTO = "" ;
			// This collection starts empty on every initialization, so nothing is carried over
			// from an earlier request.
			forbiddenHiddens = new GXProperties();
			hsh = "" ;
			sMode26 = "" ;
			sEvt = "" ;
			EvtGridId = "" ;
			EvtRowId = "" ;
			sEvtType = "" ;
			AV10Mensaje = "" ;
			// The session is taken once here from the current context and kept for the life of
			// this instance.
			AV11WEBSESSION = context.GetSession();
			// Each buffer is a one-element array because a fetch writes the current row into index
			// 0. Members prefixed T000O6, T000O3 and so on belong to the cursor with the matching
			// position in pr_default below.
			T000O6_A130TARE_ACT_ID = new long[1] ;
			// Date buffers start at DateTime.MinValue and string buffers at the empty string,
			// while numeric buffers rely on the zero that new long[1] and new decimal[1] already
			// hold.
			T000O6_A586TARE_ACT_FECHA_REG = new DateTime[] {DateTime.MinValue} ;
			// Flags prefixed n mark whether the column beside them came back as database null.
			// They start false, so a value counts as present until a read says otherwise.
			T000O6_n586TARE_ACT_FECHA_REG = new bool[] {false} ;
			T000O6_A133TARE_ACT_EST_REG = new string[] {""} ;
			T000O6_n133TARE_ACT_EST_REG = new bool[] {false} ;
			T000O6_A584TARE_ACT_EVENTID = new string[] {""} ;
			T000O6_n584TARE_ACT_EVENTID = new bool[] {false} ;
			T000O6_A582TARE_ACT_DESCRIPCION = new string[] {""} ;
			T000O6_n582TARE_ACT_DESCRIPCION = new bool[] {false} ;
			T000O6_A132TARE_ACT_HRA_INI = new DateTime[] {DateTime.MinValue} ;
			T000O6_n132TARE_ACT_HRA_INI = new bool[] {false} ;
			T000O6_A134TARE_ACT_HRA_FIN = new DateTime[] {DateTime.MinValue} ;
			T000O6_n134TARE_ACT_HRA_FIN = new bool[] {false} ;
			T000O6_A583TARE_ACT_ESTADO_PLAY = new string[] {""} ;
			T000O6_n583TARE_ACT_ESTADO_PLAY = new bool[] {false} ;
			T000O6_A581TARE_ACT_ADJUNTO = new string[] {""} ;
			T000O6_n581TARE_ACT_ADJUNTO = new bool[] {false} ;
			T000O6_A588TARE_ACT_MINTOT = new long[1] ;
			T000O6_n588TARE_ACT_MINTOT = new bool[] {false} ;
			T000O6_A587TARE_ACT_HORTOT = new decimal[1] ;
			T000O6_n587TARE_ACT_HORTOT = new bool[] {false} ;
			// TABL_ID, TARE_ID and TARE_ACT_ID have no null flag, since getResults reads them
			// without a wasNull check.
			T000O6_A71TABL_ID = new long[1] ;
			T000O6_A122TARE_ID = new long[1] ;
			T000O6_A131TARE_ACT_USUARIO = new string[] {""} ;
			T000O6_n131TARE_ACT_USUARIO = new bool[] {false} ;
			// Cursor 2 (T000O4) returns only TABL_ID from TAREA, so a single buffer is enough.
			T000O4_A71TABL_ID = new long[1] ;
			// Cursor 3 (T000O5) reads USUA_CODIGO from USUARIO into a buffer named after
			// TARE_ACT_USUARIO; only the value array goes into the provider list.
			T000O5_A131TARE_ACT_USUARIO = new string[] {""} ;
			T000O5_n131TARE_ACT_USUARIO = new bool[] {false} ;
			// Cursors 5 and 6 (T000O7, T000O8) repeat the TAREA and USUARIO lookups of cursors 2
			// and 3, each with buffers of its own.
			T000O7_A71TABL_ID = new long[1] ;
			T000O8_A131TARE_ACT_USUARIO = new string[] {""} ;
			T000O8_n131TARE_ACT_USUARIO = new bool[] {false} ;
			// Cursor 7 (T000O9) returns just the three key columns of the row matching a full key.
			T000O9_A71TABL_ID = new long[1] ;
			T000O9_A122TARE_ID = new long[1] ;
			T000O9_A130TARE_ACT_ID = new long[1] ;
			// Cursor 1 (T000O3) uses the same 25-slot layout as cursors 0 and 4: fourteen column
			// values plus eleven null flags.
			T000O3_A130TARE_ACT_ID = new long[1] ;
			T000O3_A586TARE_ACT_FECHA_REG = new DateTime[] {DateTime.MinValue} ;
			T000O3_n586TARE_ACT_FECHA_REG = new bool[] {false} ;
			T000O3_A133TARE_ACT_EST_REG = new string[] {""} ;
			T000O3_n133TARE_ACT_EST_REG = new bool[] {false} ;
			T000O3_A584TARE_ACT_EVENTID = new string[] {""} ;
			T000O3_n584TARE_ACT_EVENTID = new bool[] {false} ;
			T000O3_A582TARE_ACT_DESCRIPCION = new string[] {""} ;
			T000O3_n582TARE_ACT_DESCRIPCION = new bool[] {false} ;
			T000O3_A132TARE_ACT_HRA_INI = new DateTime[] {DateTime.MinValue} ;
			T000O3_n132TARE_ACT_HRA_INI = new bool[] {false} ;
			T000O3_A134TARE_ACT_HRA_FIN = new DateTime[] {DateTime.MinValue} ;
			T000O3_n134TARE_ACT_HRA_FIN = new bool[] {false} ;
			T000O3_A583TARE_ACT_ESTADO_PLAY = new string[] {""} ;
			T000O3_n583TARE_ACT_ESTADO_PLAY = new bool[] {false} ;
			T000O3_A581TARE_ACT_ADJUNTO = new string[] {""} ;
			T000O3_n581TARE_ACT_ADJUNTO = new bool[] {false} ;
			T000O3_A588TARE_ACT_MINTOT = new long[1] ;
			T000O3_n588TARE_ACT_MINTOT = new bool[] {false} ;
			T000O3_A587TARE_ACT_HORTOT = new decimal[1] ;
			T000O3_n587TARE_ACT_HORTOT = new bool[] {false} ;
			T000O3_A71TABL_ID = new long[1] ;
			T000O3_A122TARE_ID = new long[1] ;
			T000O3_A131TARE_ACT_USUARIO = new string[] {""} ;
			T000O3_n131TARE_ACT_USUARIO = new bool[] {false} ;
			// Cursors 8 and 9 (T000O10, T000O11) return keys ordered after or before a given key,
			// sorted ascending or descending so the first row is the nearest one.
			T000O10_A71TABL_ID = new long[1] ;
			T000O10_A122TARE_ID = new long[1] ;
			T000O10_A130TARE_ACT_ID = new long[1] ;
			T000O11_A71TABL_ID = new long[1] ;
			T000O11_A122TARE_ID = new long[1] ;
			T000O11_A130TARE_ACT_ID = new long[1] ;
			// Cursor 0 (T000O2) runs the same full-key read as cursor 1, with its own buffers.
			T000O2_A130TARE_ACT_ID = new long[1] ;
			T000O2_A586TARE_ACT_FECHA_REG = new DateTime[] {DateTime.MinValue} ;
			T000O2_n586TARE_ACT_FECHA_REG = new bool[] {false} ;
			T000O2_A133TARE_ACT_EST_REG = new string[] {""} ;
			T000O2_n133TARE_ACT_EST_REG = new bool[] {false} ;
			T000O2_A584TARE_ACT_EVENTID = new string[] {""} ;
			T000O2_n584TARE_ACT_EVENTID = new bool[] {false} ;
			T000O2_A582TARE_ACT_DESCRIPCION = new string[] {""} ;
			T000O2_n582TARE_ACT_DESCRIPCION = new bool[] {false} ;
			T000O2_A132TARE_ACT_HRA_INI = new DateTime[] {DateTime.MinValue} ;
			T000O2_n132TARE_ACT_HRA_INI = new bool[] {false} ;
			T000O2_A134TARE_ACT_HRA_FIN = new DateTime[] {DateTime.MinValue} ;
			T000O2_n134TARE_ACT_HRA_FIN = new bool[] {false} ;
			T000O2_A583TARE_ACT_ESTADO_PLAY = new string[] {""} ;
			T000O2_n583TARE_ACT_ESTADO_PLAY = new bool[] {false} ;
			T000O2_A581TARE_ACT_ADJUNTO = new string[] {""} ;
			T000O2_n581TARE_ACT_ADJUNTO = new bool[] {false} ;
			T000O2_A588TARE_ACT_MINTOT = new long[1] ;
			T000O2_n588TARE_ACT_MINTOT = new bool[] {false} ;
			T000O2_A587TARE_ACT_HORTOT = new decimal[1] ;
			T000O2_n587TARE_ACT_HORTOT = new bool[] {false} ;
			T000O2_A71TABL_ID = new long[1] ;
			T000O2_A122TARE_ID = new long[1] ;
			T000O2_A131TARE_ACT_USUARIO = new string[] {""} ;
			T000O2_n131TARE_ACT_USUARIO = new bool[] {false} ;
			// Cursor 13 (T000O15) scans every key of TAREA_ACTIVIDAD in ascending order and takes
			// no parameters. Cursors 10 to 12 run the INSERT, UPDATE and DELETE, which return no
			// rows, so their entries in the list below are empty.
			T000O15_A71TABL_ID = new long[1] ;
			T000O15_A122TARE_ID = new long[1] ;
			T000O15_A130TARE_ACT_ID = new long[1] ;
			sDynURL = "" ;
			FormProcess = "" ;
			bodyStyle = "" ;
			// Members prefixed i hold the defaults applied to a new record. Only the registration
			// date, status, user and the two hour fields have one.
			i586TARE_ACT_FECHA_REG = DateTime.MinValue;
			i133TARE_ACT_EST_REG = "" ;
			i131TARE_ACT_USUARIO = "" ;
			i132TARE_ACT_HRA_INI = (DateTime)(DateTime.MinValue) ;
			i134TARE_ACT_HRA_FIN = (DateTime)(DateTime.MinValue) ;
			gxdynajaxctrlcodr = new GxStringCollection();
			gxdynajaxctrldescr = new GxStringCollection();
			gxwrpcisep = "" ;
			GXt_char2 = "" ;
			// Cursor 14 (T000O16) is a third copy of the TAREA lookup, with its own buffer.
			T000O16_A71TABL_ID = new long[1] ;
			// This store has no cursors, so its buffer list is empty. It must stay aligned with
			// the zero-length definition in its helper.
			pr_afprivado = new DataStoreProvider(context, new trn_act_actividad_cal__afprivado(),
				new Object[][] {
				}
			);
			// Each inner array is the fetch buffer for one cursor, in cursor order, so its
			// position must match the cursor index used by the data store helper. Inserting,
			// removing or reordering an entry shifts every later cursor onto the wrong buffers.
			pr_default = new DataStoreProvider(context, new trn_act_actividad_cal__default(),
				new Object[][] {
					new Object[] {
					T000O2_A130TARE_ACT_ID, T000O2_A586TARE_ACT_FECHA_REG, T000O2_n586TARE_ACT_FECHA_REG, T000O2_A133TARE_ACT_EST_REG, T000O2_n133TARE_ACT_EST_REG, T000O2_A584TARE_ACT_EVENTID, T000O2_n584TARE_ACT_EVENTID, T000O2_A582TARE_ACT_DESCRIPCION, T000O2_n582TARE_ACT_DESCRIPCION, T000O2_A132TARE_ACT_HRA_INI,
					T000O2_n132TARE_ACT_HRA_INI, T000O2_A134TARE_ACT_HRA_FIN, T000O2_n134TARE_ACT_HRA_FIN, T000O2_A583TARE_ACT_ESTADO_PLAY, T000O2_n583TARE_ACT_ESTADO_PLAY, T000O2_A581TARE_ACT_ADJUNTO, T000O2_n581TARE_ACT_ADJUNTO, T000O2_A588TARE_ACT_MINTOT, T000O2_n588TARE_ACT_MINTOT, T000O2_A587TARE_ACT_HORTOT,
					T000O2_n587TARE_ACT_HORTOT, T000O2_A71TABL_ID, T000O2_A122TARE_ID, T000O2_A131TARE_ACT_USUARIO, T000O2_n131TARE_ACT_USUARIO
					}
					, new Object[] {
					T000O3_A130TARE_ACT_ID, T000O3_A586TARE_ACT_FECHA_REG, T000O3_n586TARE_ACT_FECHA_REG, T000O3_A133TARE_ACT_EST_REG, T000O3_n133TARE_ACT_EST_REG, T000O3_A584TARE_ACT_EVENTID, T000O3_n584TARE_ACT_EVENTID, T000O3_A582TARE_ACT_DESCRIPCION, T000O3_n582TARE_ACT_DESCRIPCION, T000O3_A132TARE_ACT_HRA_INI,
					T000O3_n132TARE_ACT_HRA_INI, T000O3_A134TARE_ACT_HRA_FIN, T000O3_n134TARE_ACT_HRA_FIN, T000O3_A583TARE_ACT_ESTADO_PLAY, T000O3_n583TARE_ACT_ESTADO_PLAY, T000O3_A581TARE_ACT_ADJUNTO, T000O3_n581TARE_ACT_ADJUNTO, T000O3_A588TARE_ACT_MINTOT, T000O3_n588TARE_ACT_MINTOT, T000O3_A587TARE_ACT_HORTOT,
					T000O3_n587TARE_ACT_HORTOT, T000O3_A71TABL_ID, T000O3_A122TARE_ID, T000O3_A131TARE_ACT_USUARIO, T000O3_n131TARE_ACT_USUARIO
					}
					, new Object[] {
					T000O4_A71TABL_ID
					}
					, new Object[] {
					T000O5_A131TARE_ACT_USUARIO
					}
					, new Object[] {
					T000O6_A130TARE_ACT_ID, T000O6_A586TARE_ACT_FECHA_REG, T000O6_n586TARE_ACT_FECHA_REG, T000O6_A133TARE_ACT_EST_REG, T000O6_n133TARE_ACT_EST_REG, T000O6_A584TARE_ACT_EVENTID, T000O6_n584TARE_ACT_EVENTID, T000O6_A582TARE_ACT_DESCRIPCION, T000O6_n582TARE_ACT_DESCRIPCION, T000O6_A132TARE_ACT_HRA_INI,
					T000O6_n132TARE_ACT_HRA_INI, T000O6_A134TARE_ACT_HRA_FIN, T000O6_n134TARE_ACT_HRA_FIN, T000O6_A583TARE_ACT_ESTADO_PLAY, T000O6_n583TARE_ACT_ESTADO_PLAY, T000O6_A581TARE_ACT_ADJUNTO, T000O6_n581TARE_ACT_ADJUNTO, T000O6_A588TARE_ACT_MINTOT, T000O6_n588TARE_ACT_MINTOT, T000O6_A587TARE_ACT_HORTOT,
					T000O6_n587TARE_ACT_HORTOT, T000O6_A71TABL_ID, T000O6_A122TARE_ID, T000O6_A131TARE_ACT_USUARIO, T000O6_n131TARE_ACT_USUARIO
					}
					, new Object[] {
					T000O7_A71TABL_ID
					}
					, new Object[] {
					T000O8_A131TARE_ACT_USUARIO
					}
					, new Object[] {
					T000O9_A71TABL_ID, T000O9_A122TARE_ID, T000O9_A130TARE_ACT_ID
					}
					, new Object[] {
					T000O10_A71TABL_ID, T000O10_A122TARE_ID, T000O10_A130TARE_ACT_ID
					}
					, new Object[] {
					T000O11_A71TABL_ID, T000O11_A122TARE_ID, T000O11_A130TARE_ACT_ID
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					T000O15_A71TABL_ID, T000O15_A122TARE_ID, T000O15_A130TARE_ACT_ID
					}
					, new Object[] {
					T000O16_A71TABL_ID
					}
				}
			);
			// This block runs after the data store providers are built and resets the end and
			// start hours in their old (Z), current (A) and initial (i) copies. All three share
			// one null flag per column, which is cleared each time.
			Z134TARE_ACT_HRA_FIN = (DateTime)(DateTime.MinValue) ;
			// Because the old, current and initial copies share this one flag, it ends false
			// whatever order the three assignments run in.
			n134TARE_ACT_HRA_FIN = false ;
			A134TARE_ACT_HRA_FIN = (DateTime)(DateTime.MinValue) ;
			n134TARE_ACT_HRA_FIN = false ;
			i134TARE_ACT_HRA_FIN = (DateTime)(DateTime.MinValue) ;
			n134TARE_ACT_HRA_FIN = false ;
			Z132TARE_ACT_HRA_INI = (DateTime)(DateTime.MinValue) ;
			n132TARE_ACT_HRA_INI = false ;
			A132TARE_ACT_HRA_INI = (DateTime)(DateTime.MinValue) ;
			n132TARE_ACT_HRA_INI = false ;
			i132TARE_ACT_HRA_INI = (DateTime)(DateTime.MinValue) ;
			n132TARE_ACT_HRA_INI = false ;
		}
	}
}
namespace GeneXus.Programs {
	/// <summary>
	/// Helper for the AFPRIVADO data store. It defines no cursors, so the result and parameter
	/// methods have nothing to map.
	/// </summary>
	public class trn_act_actividad_cal__afprivado : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Shared by all instances of the helper and null until cursorDefinitions first runs.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		/// <summary>
		/// The returned array is empty. Calling cursorDefinitions first keeps the shared static
		/// definition set before any caller can read it.
		/// </summary>
		public  GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions() ;
			return new Cursor[] {
			} ;
		}

		/// <summary>
		/// Left empty because there are no cursors whose rows need reading.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		/// <summary>
		/// Left empty because there are no cursor parameters to bind.
		/// </summary>
		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
		}

		/// <summary>
		/// This name decides which configured data store the provider uses, so it must match the
		/// configured store name exactly.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "AFPRIVADO";
		}
		public trn_act_actividad_cal__afprivado( )
		{
		}

		/// <summary>
		/// It is private, and getCursors is its only caller.
		/// </summary>
		private static void cursorDefinitions( )
		{
			// The definition is built once and shared by every instance, because the field is
			// static. Later calls find it set and change nothing.
			if ( def == null )
			{
				// A zero-length array marks the store as having no cursors while keeping def
				// non-null for the next check.
				def = new GeneXus.Data.NTier.ADO.CursorDef[0];
			}
		}
	}
}

namespace GeneXus.Programs {
	/// <summary>
	/// Helper for the Default data store: the cursors of the activity page, in the order of the
	/// buffer list that initialize gives the provider.
	/// </summary>
	public class trn_act_actividad_cal__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Returns fifteen cursors, one per entry of def in the same order. Indexes 10 to 12 are
		/// UpdateCursor because they run the INSERT, UPDATE and DELETE; the others are
		/// ForEachCursor over SELECT statements. The index here is the number that getResults and
		/// setParameters switch on.
		/// </summary>
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			// This has to run before def is indexed below; with def still null the first access
			// would throw.
			cursorDefinitions() ;
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
				,new ForEachCursor(def[7])
				,new ForEachCursor(def[8])
				,new ForEachCursor(def[9])
				,new UpdateCursor(def[10])
				,new UpdateCursor(def[11])
				,new UpdateCursor(def[12])
				,new ForEachCursor(def[13])
				,new ForEachCursor(def[14])
			} ;
		}

		/// <summary>
		/// Built on first use and then shared by every instance, as in the AFPRIVADO helper.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		private static void cursorDefinitions( )
		{
			// Only the first call builds the array; later calls keep the definitions already
			// there.
			if ( def == null )
			{
				// Each entry pairs a cursor name with its SQL, and setParameters binds the ?
				// placeholders by position. For cursor 8 (T000O10), key (1, 2, 3) is bound as 1,
				// 1, 2, 2, 1, 3, giving rows with TABL_ID > 1, or TABL_ID = 1 and TARE_ID > 2, or
				// TABL_ID = 1, TARE_ID = 2 and TARE_ACT_ID > 3.
				def = new GeneXus.Data.NTier.ADO.CursorDef[] {
					new GeneXus.Data.NTier.ADO.CursorDef("T000O2", "SELECT TARE_ACT_ID, TARE_ACT_FECHA_REG, TARE_ACT_EST_REG, TARE_ACT_EVENTID, TARE_ACT_DESCRIPCION, TARE_ACT_HRA_INI, TARE_ACT_HRA_FIN, TARE_ACT_ESTADO_PLAY, TARE_ACT_ADJUNTO, TARE_ACT_MINTOT, TARE_ACT_HORTOT, TABL_ID, TARE_ID, TARE_ACT_USUARIO FROM TAREA_ACTIVIDAD WHERE TABL_ID = ? AND TARE_ID = ? AND TARE_ACT_ID = ?")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O3", "SELECT TARE_ACT_ID, TARE_ACT_FECHA_REG, TARE_ACT_EST_REG, TARE_ACT_EVENTID, TARE_ACT_DESCRIPCION, TARE_ACT_HRA_INI, TARE_ACT_HRA_FIN, TARE_ACT_ESTADO_PLAY, TARE_ACT_ADJUNTO, TARE_ACT_MINTOT, TARE_ACT_HORTOT, TABL_ID, TARE_ID, TARE_ACT_USUARIO FROM TAREA_ACTIVIDAD WHERE TABL_ID = ? AND TARE_ID = ? AND TARE_ACT_ID = ?")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O4", "SELECT TABL_ID FROM TAREA WHERE TABL_ID = ? AND TARE_ID = ?")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O5", "SELECT USUA_CODIGO FROM USUARIO WHERE USUA_CODIGO = ?")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O6", "SELECT TM1.TARE_ACT_ID, TM1.TARE_ACT_FECHA_REG, TM1.TARE_ACT_EST_REG, TM1.TARE_ACT_EVENTID, TM1.TARE_ACT_DESCRIPCION, TM1.TARE_ACT_HRA_INI, TM1.TARE_ACT_HRA_FIN, TM1.TARE_ACT_ESTADO_PLAY, TM1.TARE_ACT_ADJUNTO, TM1.TARE_ACT_MINTOT, TM1.TARE_ACT_HORTOT, TM1.TABL_ID, TM1.TARE_ID, TM1.TARE_ACT_USUARIO FROM TAREA_ACTIVIDAD TM1 WHERE TM1.TABL_ID = ? and TM1.TARE_ID = ? and TM1.TARE_ACT_ID = ? ORDER BY TM1.TABL_ID, TM1.TARE_ID, TM1.TARE_ACT_ID")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O7", "SELECT TABL_ID FROM TAREA WHERE TABL_ID = ? AND TARE_ID = ?")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O8", "SELECT USUA_CODIGO FROM USUARIO WHERE USUA_CODIGO = ?")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O9", "SELECT TABL_ID, TARE_ID, TARE_ACT_ID FROM TAREA_ACTIVIDAD WHERE TABL_ID = ? AND TARE_ID = ? AND TARE_ACT_ID = ?")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O10", "SELECT TABL_ID, TARE_ID, TARE_ACT_ID FROM TAREA_ACTIVIDAD WHERE ( TABL_ID > ? or TABL_ID = ? and TARE_ID > ? or TARE_ID = ? and TABL_ID = ? and TARE_ACT_ID > ?) ORDER BY TABL_ID, TARE_ID, TARE_ACT_ID")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O11", "SELECT TABL_ID, TARE_ID, TARE_ACT_ID FROM TAREA_ACTIVIDAD WHERE ( TABL_ID < ? or TABL_ID = ? and TARE_ID < ? or TARE_ID = ? and TABL_ID = ? and TARE_ACT_ID < ?) ORDER BY TABL_ID DESC, TARE_ID DESC, TARE_ACT_ID DESC")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O12", "INSERT INTO TAREA_ACTIVIDAD(TARE_ACT_ID, TARE_ACT_FECHA_REG, TARE_ACT_EST_REG, TARE_ACT_EVENTID, TARE_ACT_DESCRIPCION, TARE_ACT_HRA_INI, TARE_ACT_HRA_FIN, TARE_ACT_ESTADO_PLAY, TARE_ACT_ADJUNTO, TARE_ACT_MINTOT, TARE_ACT_HORTOT, TABL_ID, TARE_ID, TARE_ACT_USUARIO) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O13", "UPDATE TAREA_ACTIVIDAD SET TARE_ACT_FECHA_REG=?, TARE_ACT_EST_REG=?, TARE_ACT_EVENTID=?, TARE_ACT_DESCRIPCION=?, TARE_ACT_HRA_INI=?, TARE_ACT_HRA_FIN=?, TARE_ACT_ESTADO_PLAY=?, TARE_ACT_ADJUNTO=?, TARE_ACT_MINTOT=?, TARE_ACT_HORTOT=?, TARE_ACT_USUARIO=?  WHERE TABL_ID = ? AND TARE_ID = ? AND TARE_ACT_ID = ?")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O14", "DELETE FROM TAREA_ACTIVIDAD  WHERE TABL_ID = ? AND TARE_ID = ? AND TARE_ACT_ID = ?")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O15", "SELECT TABL_ID, TARE_ID, TARE_ACT_ID FROM TAREA_ACTIVIDAD ORDER BY TABL_ID, TARE_ID, TARE_ACT_ID")
					,new GeneXus.Data.NTier.ADO.CursorDef("T000O16", "SELECT TABL_ID FROM TAREA WHERE TABL_ID = ? AND TARE_ID = ?")
				};
			}
		}

		/// <summary>
		/// Copies the current row of a cursor into slot 0 of the arrays registered for it in
		/// initialize, so buf positions must match that list. Column numbers given to rslt are
		/// 1-based and follow the SELECT list. Cursors 10 to 12 return no rows and have no case,
		/// and any unknown index writes nothing.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				// Cursors 0, 1 and 4 select the same fourteen columns in the same order and share
				// one mapping: each nullable column fills its value slot, then its flag from
				// wasNull on that column. getString gets 1 for EST_REG and ESTADO_PLAY, 40 for
				// EVENTID, 500 for DESCRIPCION, 200 for ADJUNTO and 10 for USUARIO.
				case 0 :
				case 1 :
				case 4 :
					((long[]) buf[0])[0] = rslt.getLong(1) ;
					((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2) ;
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getString(3, 1) ;
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getString(4, 40) ;
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					((string[]) buf[7])[0] = rslt.getString(5, 500) ;
					((bool[]) buf[8])[0] = rslt.wasNull(5);
					((DateTime[]) buf[9])[0] = rslt.getGXDateTime(6) ;
					((bool[]) buf[10])[0] = rslt.wasNull(6);
					((DateTime[]) buf[11])[0] = rslt.getGXDateTime(7) ;
					((bool[]) buf[12])[0] = rslt.wasNull(7);
					((string[]) buf[13])[0] = rslt.getString(8, 1) ;
					((bool[]) buf[14])[0] = rslt.wasNull(8);
					((string[]) buf[15])[0] = rslt.getString(9, 200) ;
					((bool[]) buf[16])[0] = rslt.wasNull(9);
					((long[]) buf[17])[0] = rslt.getLong(10) ;
					((bool[]) buf[18])[0] = rslt.wasNull(10);
					((decimal[]) buf[19])[0] = rslt.getDecimal(11) ;
					((bool[]) buf[20])[0] = rslt.wasNull(11);
					((long[]) buf[21])[0] = rslt.getLong(12) ;
					((long[]) buf[22])[0] = rslt.getLong(13) ;
					((string[]) buf[23])[0] = rslt.getString(14, 10) ;
					((bool[]) buf[24])[0] = rslt.wasNull(14);
					return;
				// Cursors 2, 5 and 14 return only TABL_ID from TAREA; cursor 14 writes into the
				// T000O16 buffer.
				case 2 :
				case 5 :
				case 14 :
					((long[]) buf[0])[0] = rslt.getLong(1) ;
					return;
				// Cursors 3 and 6 return USUA_CODIGO, read with 10 like TARE_ACT_USUARIO in the
				// full-row mapping, and set no null flag.
				case 3 :
				case 6 :
					((string[]) buf[0])[0] = rslt.getString(1, 10) ;
					return;
				// Cursors 7, 8, 9 and 13 return only the three key columns, each as a long.
				case 7 :
				case 8 :
				case 9 :
				case 13 :
					((long[]) buf[0])[0] = rslt.getLong(1) ;
					((long[]) buf[1])[0] = rslt.getLong(2) ;
					((long[]) buf[2])[0] = rslt.getLong(3) ;
					return;
			}
		}

		/// <summary>
		/// A value that may be null comes after its null flag; a set flag stores null.
		/// </summary>
		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			// parms is laid out per cursor to match its SQL. Each entry is unboxed straight to its
			// type, so a caller that boxes, say, an int where a long is expected gets an
			// InvalidCastException.
			switch ( cursor )
			{
				// Cursors 0, 1, 4, 7 and 12 filter on the full key and bind three longs in order
				// TABL_ID, TARE_ID, TARE_ACT_ID; cursor 12 is the DELETE.
				case 0 :
				case 1 :
				case 4 :
				case 7 :
				case 12 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				// Cursors 2, 5 and 14 look up a TAREA row by its two-column key. Cursor 13 has no
				// case because its scan has no placeholders.
				case 2 :
				case 5 :
				case 14 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				// With the flag in parms[0] set, the placeholder gets null, and USUA_CODIGO = NULL
				// matches no row under SQL comparison rules.
				case 3 :
				case 6 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					return;
				// These cursors take three key values but have six placeholders, so parms[0] is
				// bound three times, parms[1] twice and parms[2] once.
				case 8 :
				case 9 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (long)parms[0]);
					stmt.SetParameter(3, (long)parms[1]);
					stmt.SetParameter(4, (long)parms[1]);
					stmt.SetParameter(5, (long)parms[0]);
					stmt.SetParameter(6, (long)parms[2]);
					return;
				// Cursor 10 is the INSERT, with fourteen placeholders in its column order. parms
				// holds 25 entries: TARE_ACT_ID first, then each nullable column as a flag
				// followed by its value, with TABL_ID and TARE_ID plain in parms[21] and parms[22]
				// and the user pair last.
				case 10 :
					stmt.SetParameter(1, (long)parms[0]);
					if ( (bool)parms[1] )
					{
						stmt.setNull( 2 );
					}
					else
					{
						// parms[2] is cast only when its flag is clear, so a column sent as null
						// may hold any value in its slot.
						stmt.SetParameter(2, (DateTime)parms[2]);
					}
					if ( (bool)parms[3] )
					{
						stmt.setNull( 3 );
					}
					else
					{
						stmt.SetParameter(3, (string)parms[4]);
					}
					if ( (bool)parms[5] )
					{
						stmt.setNull( 4 );
					}
					else
					{
						stmt.SetParameter(4, (string)parms[6]);
					}
					if ( (bool)parms[7] )
					{
						stmt.setNull( 5 );
					}
					else
					{
						stmt.SetParameter(5, (string)parms[8]);
					}
					if ( (bool)parms[9] )
					{
						stmt.setNull( 6 );
					}
					else
					{
						stmt.SetParameter(6, (DateTime)parms[10]);
					}
					if ( (bool)parms[11] )
					{
						stmt.setNull( 7 );
					}
					else
					{
						stmt.SetParameter(7, (DateTime)parms[12]);
					}
					if ( (bool)parms[13] )
					{
						stmt.setNull( 8 );
					}
					else
					{
						stmt.SetParameter(8, (string)parms[14]);
					}
					if ( (bool)parms[15] )
					{
						stmt.setNull( 9 );
					}
					else
					{
						stmt.SetParameter(9, (string)parms[16]);
					}
					if ( (bool)parms[17] )
					{
						stmt.setNull( 10 );
					}
					else
					{
						// MINTOT is unboxed as long here and HORTOT below as decimal, the same
						// types getResults reads them with.
						stmt.SetParameter(10, (long)parms[18]);
					}
					if ( (bool)parms[19] )
					{
						stmt.setNull( 11 );
					}
					else
					{
						stmt.SetParameter(11, (decimal)parms[20]);
					}
					// TABL_ID and TARE_ID are always bound as values and never as null.
					stmt.SetParameter(12, (long)parms[21]);
					stmt.SetParameter(13, (long)parms[22]);
					if ( (bool)parms[23] )
					{
						stmt.setNull( 14 );
					}
					else
					{
						stmt.SetParameter(14, (string)parms[24]);
					}
					return;
				// Cursor 11 is the UPDATE: the eleven SET columns come first as flag and value
				// pairs in parms[0] to parms[21], and the key last in parms[22] to parms[24].
				// Unlike the INSERT, TARE_ACT_ID is not the first parameter here.
				case 11 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 );
					}
					else
					{
						stmt.SetParameter(1, (DateTime)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[3]);
					}
					if ( (bool)parms[4] )
					{
						stmt.setNull( 3 );
					}
					else
					{
						stmt.SetParameter(3, (string)parms[5]);
					}
					if ( (bool)parms[6] )
					{
						stmt.setNull( 4 );
					}
					else
					{
						stmt.SetParameter(4, (string)parms[7]);
					}
					if ( (bool)parms[8] )
					{
						stmt.setNull( 5 );
					}
					else
					{
						stmt.SetParameter(5, (DateTime)parms[9]);
					}
					if ( (bool)parms[10] )
					{
						stmt.setNull( 6 );
					}
					else
					{
						stmt.SetParameter(6, (DateTime)parms[11]);
					}
					if ( (bool)parms[12] )
					{
						stmt.setNull( 7 );
					}
					else
					{
						stmt.SetParameter(7, (string)parms[13]);
					}
					if ( (bool)parms[14] )
					{
						stmt.setNull( 8 );
					}
					else
					{
						stmt.SetParameter(8, (string)parms[15]);
					}
					if ( (bool)parms[16] )
					{
						stmt.setNull( 9 );
					}
					else
					{
						stmt.SetParameter(9, (long)parms[17]);
					}
					if ( (bool)parms[18] )
					{
						stmt.setNull( 10 );
					}
					else
					{
						stmt.SetParameter(10, (decimal)parms[19]);
					}
					if ( (bool)parms[20] )
					{
						stmt.setNull( 11 );
					}
					else
					{
						stmt.SetParameter(11, (string)parms[21]);
					}
					// The key is bound in WHERE order TABL_ID, TARE_ID, TARE_ACT_ID, so only the
					// row with that full key is changed.
					stmt.SetParameter(12, (long)parms[22]);
					stmt.SetParameter(13, (long)parms[23]);
					stmt.SetParameter(14, (long)parms[24]);
					return;
			}
		}
	}
}
