using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.Remoting.Contexts;

namespace TsmRTE {
// ************************************************************************
// Exception
// ************************************************************************
public class TsmException : Exception {
	public TsmException () {}

	/// <summary>
	/// Every message-carrying exception is also written to the log.
	/// </summary>
	public TsmException ( String s ) : base ( s ) {
		Tsm.Log ( s );
	}
} // TsmException
// ************************************************************************
// Tsm - Tism Support Methods
// ************************************************************************
[Synchronization]
public class Tsm {
// ************************************************************************
// Log file manipulation
// ************************************************************************
private static bool mbLogConsole	= false;
private static bool mbLogFile		= true;		// Default true
private static StreamWriter mLogWriter	= null;
private static Object mLogLock		= new Object();
private static int mLogLevel		= 1;

// Setup log destination: console (default: off) and file (default: on)
public static void SetLogConsole ( bool bLogConsole ) {
	mbLogConsole	= bLogConsole;
}

// False switches off log file generation
public static void SetLogFile ( bool bLogFile ) {
	mbLogFile		= bLogFile;
}

// Messages level <= LogLevel appear in the log file
public static void SetLogLevel ( int iLevel ) {
	mLogLevel = iLevel;
}

// False switches off sequence file generation
public static void SetSeqFile ( bool bSeqFile ) {
	mbSeqFile		= bSeqFile;
}

// Assert Condition is True
public static void Assert ( bool bCondition ) {

	// Only reports; execution continues after a failed assert.
	if ( !bCondition ) {
		Console.WriteLine ( "ASSERT @ " + Environment.StackTrace );
		Log ( "ASSERT @ " + Environment.StackTrace );
	}
}

// Write into the log file
public static void Log ( string s ) {
	lock ( mLogLock ) {
		if ( null != mLogWriter ) {
			mLogWriter.WriteLine ( s );
			mLogWriter.Flush();
		}
		if ( mbLogConsole ) {
			Console.WriteLine ( s );
		}
	}
}

public static void Lgl ( int iLevel, string s ) {
	// Level 1 is the default threshold; higher levels are dropped unless SetLogLevel raises it.
	if ( iLevel <= mLogLevel ) {
	Log ( s );
	}
}
// ************************************************************************
// Sequence diagram support
// ************************************************************************
private static bool mbSeqFile			= true;
private static StreamWriter mSeqWriter	= null;
private static Object mSeqLock			= new Object();
private static int mSeqClassId			= 0;

// Generate classid for PlantUML SequenceDiagram Class Extension
public static int SeqClass ( string s ) {

	// Compute and use unique qualifier
	int	n;

	lock ( mSeqLock ) {
		n = ++mSeqClassId;
	}

	// Generate Class extension message
	Seq ( "Class," + s + "," + n );

	// Return the unique Class Sequence Id
	return n;
}

public static void Seq ( string s ) {
	lock ( mSeqLock ) {
		if ( null != mSeqWriter ) {
			mSeqWriter.WriteLine ( s );
			mSeqWriter.Flush();
		}
	}
}
// ************************************************************************
// Framewide log & exception service
// ************************************************************************
public static void Open () {
	// Flags must be set before Open; files are only created here.
	if ( mbLogFile ) {
		string	sName	= FreeTismFile( "Log" );
		FileStream oStream	= new FileStream ( sName, FileMode.Create, FileAccess.Write, FileShare.Write );
		mLogWriter	= new StreamWriter ( oStream );
	}
	if ( mbSeqFile ) {
		string	sName	= FreeTismFile( "Seq" );
		FileStream oStream	= new FileStream ( sName, FileMode.Create, FileAccess.Write, FileShare.Write );
		mSeqWriter	= new StreamWriter ( oStream );
		Seq ( "TismTool, Sequence Diagrams" );
	}
}

public static void ShowException ( String s, Exception e ) {
	Console.WriteLine( e.Message );
	Lgl ( 1, e.Message );
	Lgl ( 1, s +" : "+ e.StackTrace );
}

public static void Close () {
	if ( null != mLogWriter ) {
		mLogWriter.Close();
	}
	if ( null != mSeqWriter ) {
		mSeqWriter.Close();
	}
}

private static String FreeTismFile ( String sName ) {
	// Create log/seq files StreamWriter - existing file over-write for intermediate runs!?
	String	sTismFile;
	int	nIdx	= 0;

	do {
		nIdx++;
		// Picks the first unused number, for example TismLog_0001.txt and then TismLog_0002.txt,
		// padded to four digits.
		sTismFile	= String.Format( "Tism{0}_{1,4:D4}.txt", sName, nIdx );
	} while ( File.Exists ( sTismFile ) );

	return sTismFile;
}

public static void ReportBox ( String s ) {
	Console.WriteLine ( "Report: " + s );
}
// ************************************************************************
}
// ************************************************************************
}
