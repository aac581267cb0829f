// Stand-in of the generator's runtime library: the base of a procedure.
using System.Globalization;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;

		public abstract void initialize( );

		public virtual void cleanup( )
		{
		}

		/// <summary>
		/// A procedure that made its own context ends by closing its connections.
		/// </summary>
		protected void exitApplication( )
		{
			if ( IsMain )
			{
				context.CloseConnections( );
			}
		}

		/// <summary>
		/// The work runs on another thread with the caller's culture.
		/// </summary>
		public static WaitCallback PropagateCulture( WaitCallback work )
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo uiCulture = CultureInfo.CurrentUICulture;
			return state => {
				CultureInfo.CurrentCulture = culture;
				CultureInfo.CurrentUICulture = uiCulture;
				work( state);
			};
		}
	}
}
