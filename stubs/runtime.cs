// Stand-in for the outside runtime that src/ is written against, which no registry serves: only
// the members src/ calls. Progress goes to the console; there are no datastores.
using System;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		string Theme { get; }
		void SetDefaultTheme( string theme);
		void SetSubmitInitialConfig( IGxContext context);
		void CloseConnections( );
	}

	public class GxContext : IGxContext
	{
		public short Gx_err { get; set; }
		public string Theme { get; private set; }
		public void SetDefaultTheme( string theme) { Theme = theme; }
		public void SetSubmitInitialConfig( IGxContext context) { Theme = context.Theme; }
		public virtual void CloseConnections( ) { }
	}
}

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;
		public abstract void initialize( );
		public abstract void cleanup( );
		protected void ExitApp( ) { }
		protected void Submit( ParameterizedThreadStart method, object state) { new Thread( method).Start( state); }
	}
}

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		public static void LoadDataStores( IGxContext context) { }
	}
}

namespace GeneXus.Utils
{
	public static class GXUtil
	{
		public static void Sleep( int seconds) { Thread.Sleep( seconds * 1000); }
		public static void SaveToEventLog( string source, Exception e) { Console.Error.WriteLine( source + ": " + e); }
	}
}

namespace GeneXus.Core.genexus.common.ui
{
	public class SdtProgress
	{
		public SdtProgress( IGxContext context) { }
		public short gxTpr_Type { get; set; }
		public short gxTpr_Value { set { Console.WriteLine( value + "%"); } }
		public void showwithtitle( string title) { Console.WriteLine( title); }
	}
}

namespace GeneXus.Cryptography { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Http.Client { }
namespace GeneXus.Mail { }
namespace GeneXus.Metadata { }
namespace GeneXus.Printer { }
namespace GeneXus.Resources { }
namespace GeneXus.Security { }
namespace GeneXus.Web.Security { }
namespace GeneXus.WebControls { }
namespace GeneXus.Programs.genexus.common.ui { }
