/*
 * Holds one task's values as plain fields: a board id, a task id, four texts, a numeric state and
 * three dates. Each value is read and written through a gxTpr_ property over a protected gxTv_
 * field, with no check or conversion. The constructor keeps the context and resets every value
 * field, so a new instance has no null string. In this document prc_act_cargar_tareas_permitidos
 * builds these items and sets only the board id, task id and description, so the other fields keep
 * their reset values.
 */
using System;
using GeneXus.Application;
namespace GeneXus.Programs
{
	/// <summary>
	/// Structured type sdt_act_tarea: one task of a board as the task lists hand it on.
	/// </summary>
	public class Sdtsdt_act_tarea
	{
		/// <summary>
		/// The context is only stored here. initialize runs after it so that every field starts at
		/// its default.
		/// </summary>
		public Sdtsdt_act_tarea( IGxContext context )
		{
			this.context = context;
			initialize( ) ;
		}

		/// <summary>
		/// Sets the ids and the state to 0 and the texts to empty strings. It is public, so calling
		/// it again clears an instance that was filled before.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtsdt_act_tarea_Tabl_id = 0;
			gxTv_Sdtsdt_act_tarea_Tare_id = 0;
			gxTv_Sdtsdt_act_tarea_Tare_descripcion = "";
			gxTv_Sdtsdt_act_tarea_Tare_cliente = "";
			gxTv_Sdtsdt_act_tarea_Tare_solicitado = "";
			gxTv_Sdtsdt_act_tarea_Tare_prioridad = "";
			gxTv_Sdtsdt_act_tarea_Tare_estado = 0;
			// The three dates start at DateTime.MinValue, and a reader gets that value back for
			// any date that was never set.
			gxTv_Sdtsdt_act_tarea_Tare_fecha_sol = DateTime.MinValue;
			gxTv_Sdtsdt_act_tarea_Tare_fecha_inicio = DateTime.MinValue;
			gxTv_Sdtsdt_act_tarea_Tare_fecha_ven = DateTime.MinValue;
		}

		public long gxTpr_Tabl_id
		{
			get {
				return gxTv_Sdtsdt_act_tarea_Tabl_id ;
			}

			set {
				gxTv_Sdtsdt_act_tarea_Tabl_id = value;
			}

		}

		public long gxTpr_Tare_id
		{
			get {
				return gxTv_Sdtsdt_act_tarea_Tare_id ;
			}

			set {
				gxTv_Sdtsdt_act_tarea_Tare_id = value;
			}

		}

		public string gxTpr_Tare_descripcion
		{
			get {
				return gxTv_Sdtsdt_act_tarea_Tare_descripcion ;
			}

			set {
				gxTv_Sdtsdt_act_tarea_Tare_descripcion = value;
			}

		}

		public string gxTpr_Tare_cliente
		{
			get {
				return gxTv_Sdtsdt_act_tarea_Tare_cliente ;
			}

			set {
				gxTv_Sdtsdt_act_tarea_Tare_cliente = value;
			}

		}

		public string gxTpr_Tare_solicitado
		{
			get {
				return gxTv_Sdtsdt_act_tarea_Tare_solicitado ;
			}

			set {
				gxTv_Sdtsdt_act_tarea_Tare_solicitado = value;
			}

		}

		public string gxTpr_Tare_prioridad
		{
			get {
				return gxTv_Sdtsdt_act_tarea_Tare_prioridad ;
			}

			set {
				gxTv_Sdtsdt_act_tarea_Tare_prioridad = value;
			}

		}

		/// <summary>
		/// The state is stored as a long with no range check, so any value given is kept as it is.
		/// </summary>
		public long gxTpr_Tare_estado
		{
			get {
				return gxTv_Sdtsdt_act_tarea_Tare_estado ;
			}

			set {
				gxTv_Sdtsdt_act_tarea_Tare_estado = value;
			}

		}

		public DateTime gxTpr_Tare_fecha_sol
		{
			get {
				return gxTv_Sdtsdt_act_tarea_Tare_fecha_sol ;
			}

			set {
				gxTv_Sdtsdt_act_tarea_Tare_fecha_sol = value;
			}

		}

		public DateTime gxTpr_Tare_fecha_inicio
		{
			get {
				return gxTv_Sdtsdt_act_tarea_Tare_fecha_inicio ;
			}

			set {
				gxTv_Sdtsdt_act_tarea_Tare_fecha_inicio = value;
			}

		}

		public DateTime gxTpr_Tare_fecha_ven
		{
			get {
				return gxTv_Sdtsdt_act_tarea_Tare_fecha_ven ;
			}

			set {
				gxTv_Sdtsdt_act_tarea_Tare_fecha_ven = value;
			}

		}

		protected IGxContext context ;
		protected long gxTv_Sdtsdt_act_tarea_Tabl_id ;
		protected long gxTv_Sdtsdt_act_tarea_Tare_id ;
		protected string gxTv_Sdtsdt_act_tarea_Tare_descripcion ;
		protected string gxTv_Sdtsdt_act_tarea_Tare_cliente ;
		protected string gxTv_Sdtsdt_act_tarea_Tare_solicitado ;
		protected string gxTv_Sdtsdt_act_tarea_Tare_prioridad ;
		protected long gxTv_Sdtsdt_act_tarea_Tare_estado ;
		protected DateTime gxTv_Sdtsdt_act_tarea_Tare_fecha_sol ;
		protected DateTime gxTv_Sdtsdt_act_tarea_Tare_fecha_inicio ;
		protected DateTime gxTv_Sdtsdt_act_tarea_Tare_fecha_ven ;
	}
}
