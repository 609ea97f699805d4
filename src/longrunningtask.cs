/*
 * Runs a simulated long task that shows a progress indicator titled "Executing action" and raises
 * its value from 10 to 100, with pauses between steps. It can run directly through Main, in the
 * current call through execute, or through Submit via executeSubmit, which builds a fresh instance
 * for that. In each path, initialize creates the progress object before executePrivate uses it,
 * and executePrivate ends by calling cleanup.
 */
using System;
using System.Drawing.Printing;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.WebControls;
using GeneXus.Programs.genexus.common;
using GeneXus.Programs.genexus.common.ui;

namespace GeneXus.Programs
{
	public class longrunningtask : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: builds its own context and data stores and sets IsMain, so
		/// cleanup closes the connections.
		/// </summary>
		public longrunningtask( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusUnanimo.UnanimoWeb");
		}

		/// <summary>
		/// Reuses the caller's context; IsMain false keeps cleanup from closing its connections.
		/// </summary>
		public longrunningtask( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public static void Main( )
		{
			new longrunningtask().execute();
		}

		public void execute( )
		{
			initialize();
			executePrivate();
		}

		public void executeSubmit( )
		{
			longrunningtask objlongrunningtask;
			objlongrunningtask = new longrunningtask();
			// Passes this context's submit settings to the new instance before Submit runs it.
			objlongrunningtask.context.SetSubmitInitialConfig(context);
			objlongrunningtask.initialize();
			Submit( executePrivateCatch,objlongrunningtask);
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((longrunningtask)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "Stable", e);
				// Rethrows after logging so the failure still propagates.
				throw;
			}
		}

		void executePrivate( )
		{
			GXUtil.Sleep( 1);
			AV9ProgressIndicator.gxTpr_Type = 1;
			AV9ProgressIndicator.showwithtitle("Executing action");
			// The value goes 10, 30, 70, 100, with sleeps of 5, 5 and 10 between steps.
			AV9ProgressIndicator.gxTpr_Value = 10;
			GXUtil.Sleep( 5);
			AV9ProgressIndicator.gxTpr_Value = 30;
			GXUtil.Sleep( 5);
			AV9ProgressIndicator.gxTpr_Value = 70;
			GXUtil.Sleep( 10);
			AV9ProgressIndicator.gxTpr_Value = 100;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV9ProgressIndicator = new GeneXus.Core.genexus.common.ui.SdtProgress(context);
			context.Gx_err = 0;
		}

		private GeneXus.Core.genexus.common.ui.SdtProgress AV9ProgressIndicator ;
	}

}
