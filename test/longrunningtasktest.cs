/*
 * Runs longrunningtask three ways and compares the redirected console output with the expected
 * progress text: as a main program, with a caller's context, which must stay open afterwards, and
 * through executeSubmit, which must return before anything is printed.
 */
using System;
using System.IO;
using System.Threading;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

public class longrunningtasktest
{
	const string lines = "Executing action\n10%\n30%\n70%\n100%\n";

	class callercontext : GxContext
	{
		public bool closed;
		/// <summary>
		/// Only records the call, so the test can check that the task leaves a caller's context
		/// open.
		/// </summary>
		public override void CloseConnections( ) { closed = true; }
	}

	static StringWriter capture( )
	{
		StringWriter output = new StringWriter();
		Console.SetOut( output);
		return output;
	}

	[Fact]
	public void mainshowsprogress( )
	{
		StringWriter output = capture();
		new longrunningtask().execute();
		Assert.Equal( lines, output.ToString());
	}

	[Fact]
	public void callerkeepsitscontextopen( )
	{
		StringWriter output = capture();
		callercontext context = new callercontext();
		new longrunningtask( context).execute();
		Assert.Equal( lines, output.ToString());
		Assert.False( context.closed);
	}

	[Fact]
	public void submitrunsinbackground( )
	{
		StringWriter output = capture();
		new longrunningtask( new GxContext()).executeSubmit();
		Assert.Equal( "", output.ToString());
		// Polls once a second for at most 60 seconds until the background thread has written
		// everything.
		for ( int i = 0; i < 60 && output.ToString() != lines; i++ )
			Thread.Sleep( 1000);
		Assert.Equal( lines, output.ToString());
	}
}
