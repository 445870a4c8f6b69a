/*
 * Builds the runtime model: classes hold FSMs and state snapshots, components nest classes and
 * subcomponents, and ports route triggers to a target class. TsmExecComponent drives the lifecycle
 * phases over the component tree: Activate (initialise, connect, prepare, run), Execute (mention,
 * verify, visit check, summary) and Deactivate (halt, cease, disconnect, terminate). Each phase
 * visits a component's classes, then its subcomponents recursively, then the component itself. A
 * trigger reaches its class directly through a passive server port, through an internal queue from
 * a passive client port, or through an active port's TsmThread as a blocking or a queued call.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace TsmRTE {
// ************************************************************************
// Class
// ************************************************************************
public class TsmClass : TsmBase {
public bool IsMock		= false;
/// <summary>
/// Cached state text for TsmSnap; null means it must be rebuilt, and TsmReset1 sets it back to
/// null.
/// </summary>
public String SnapState	= null;
/// <summary>
/// Appended unchanged after the cached state by TsmSnap, so it is never part of the cache.
/// </summary>
public String SnapCall	= "";

	// Server-side: Fsm's and provided-interfaces
	public TsmFsm[] oFsms;

	/// <summary>
	/// Assigned in TsmMention by Tsm.SeqClass, which counts up from 1 under a lock, so each
	/// mentioned class gets a distinct id.
	/// </summary>
	public int SeqId;

public virtual void SetProxyUser ( TsmProxyUser oProxyUser ) {
}

/// <summary>
/// The TsmException constructor also writes the message to the log before it is thrown.
/// </summary>
public virtual TsmInterfacePort GetProvidedInterface ( String sPortName ) {
	throw new TsmException ( String.Format ( "9500: GetProvidedInterface should be overridden for '{0}' @ '{1}", sPortName, this ) );
}

public virtual void SetRequiredInterface ( String sPortName, TsmInterfacePort oProvidedInterface ) {
	throw new TsmException ( String.Format ( "9510: SetRequiredInterface should be overridden for '{0}' @ '{1}", sPortName, this ) );
}

public virtual void ExecuteTrigger ( TsmTrigger oTrigger ) {
}

	// Execute native command
public void ExecuteNative ( int iCmd ) {

	// Native commands use port id -1 (NativePortId), so an ExecuteTrigger override can tell them
	// apart from triggers that arrive through a port.
	TsmTrigger	oTrigger	= new TsmTrigger( iCmd );

	oTrigger.PortId	= NativePortId;

	ExecuteTrigger ( oTrigger );
}

public const int NativePortId	= -1;

public virtual void TsmInitialise ( Object oObject ) {
}

public virtual void TsmConnect ( Object oObject ) {
}

public virtual void TsmPrepare ( Object oObject ) {
}

public virtual void TsmRun ( Object oObject ) {
}

public virtual void TsmHalt ( Object oObject ) {
}

public virtual void TsmCease ( Object oObject ) {
}

public virtual void TsmDisconnect ( Object oObject ) {
}

public virtual void TsmTerminate ( Object oObject ) {
}

public void TsmMention ( Object oObject ) {
	// The argument must be a List<TsmClass>, otherwise the cast throws; TsmExecComponent.Execute
	// passes TsmSupervisor.Classes here.
	List<TsmClass> list	= (List<TsmClass>) oObject;

	list.Add( this );

	// Compute sequence id & Generate PlantUML SequenceDiagram class extension message
	SeqId	= Tsm.SeqClass( FullName() );
}

/// <summary>
/// Each FSM receives its own new TsmHandler bound to this class. SnapState is cleared so the next
/// TsmSnap rebuilds the state text.
/// </summary>
public void TsmReset1 () {
	for ( int n = 0; n < oFsms.Length; n++ ) {
		oFsms[n].TsmReset1 ( new TsmHandler( this ) );
	}
	SnapState	= null;
}

public void TsmReset2 () {
	for ( int n = 0; n < oFsms.Length; n++ ) {
		oFsms[n].TsmReset2 ( new TsmHandler( this ) );
	}
}

/// <summary>
/// Example: a class named Door with two FSMs that snap "Closed" and "Idle" yields
/// "{Door/Closed/Idle}" followed by SnapCall.
/// </summary>
public String TsmSnap () {
    StringBuilder sb = new StringBuilder();

	// Recompute the state string only when there was a state change
	if ( null == SnapState ) {	// SnapState reset to null on state change
		sb.Append ( "{" + TsmName );

		for ( int n = 0; n < oFsms.Length; n++ ) {
			sb.Append ( "/" + oFsms[n].TsmSnap() );
		}

		SnapState	= sb.ToString () + "}";
	}

	// Return the State + Call String
	return SnapState + SnapCall;
}

public virtual void TsmCheckVisit () {
	for ( int n = 0; n < oFsms.Length; n++ ) {
		oFsms[n].TsmCheckVisit();
	}
}
} // TsmClass
// ************************************************************************
// ProtocolClass
// ************************************************************************
public class TsmProtocolClass : TsmClass {
}
// ************************************************************************
// Component
// ************************************************************************
public class TsmComponent : TsmClass {
#region _initialisation_
	/// <summary>
	/// The server must override GetProvidedInterface and the client SetRequiredInterface; the base
	/// versions throw with codes 9500 and 9510.
	/// </summary>
	protected void DoAssembly ( TsmClass Client, String sRequired, TsmClass Server, String sProvided ) {

		// Provided port implements 1 Interface
		TsmInterfacePort oProvidedPort = Server.GetProvidedInterface ( sProvided );

		// Required port assigned
		Client.SetRequiredInterface ( sRequired, oProvidedPort );
	}
#endregion

	public virtual bool IsActive () {
		return false;
	}

	// Redefine for PlantUML/Sequence printing purposes
	public virtual String ThreadId () {
		return "";
	}

	/// <summary>
	/// Child classes, then subcomponents, then the component itself, so a component's own hook runs
	/// only after its whole subtree has finished the phase.
	/// </summary>
	public virtual void TsmInitialiseAll ( Object oObject ) {

		for ( int n = 0; n < mNrClasses; n++ ) {
			mClasses[n].TsmInitialise ( oObject );
		}

		for ( int n = 0; n < mNrComponents; n++ ) {
			mComponents[n].TsmInitialiseAll ( oObject );
		}

		TsmInitialise ( oObject );
	}

	/// <summary>
	/// The argument is passed down unchanged, except in TsmAComponent, which substitutes its own
	/// thread's internal queue for its subtree.
	/// </summary>
	public virtual void TsmConnectAll ( Object oObject ) {
		for ( int n = 0; n < mNrClasses; n++ ) {
			mClasses[n].TsmConnect ( oObject );
		}

		for ( int n = 0; n < mNrComponents; n++ ) {
			mComponents[n].TsmConnectAll ( oObject );
		}

		TsmConnect ( oObject );
	}

	public virtual void TsmPrepareAll ( Object oObject ) {
		for ( int n = 0; n < mNrClasses; n++ ) {
			mClasses[n].TsmPrepare ( oObject );
		}

		for ( int n = 0; n < mNrComponents; n++ ) {
			mComponents[n].TsmPrepareAll ( oObject );
		}

		TsmPrepare ( oObject );
	}

	public virtual void TsmRunAll ( Object oObject ) {
		for ( int n = 0; n < mNrClasses; n++ ) {
			mClasses[n].TsmRun ( oObject );
		}

		for ( int n = 0; n < mNrComponents; n++ ) {
			mComponents[n].TsmRunAll ( oObject );
		}

		TsmRun ( oObject );
	}

	/// <summary>
	/// Nested components are halted before their parent, so an inner active component's thread is
	/// aborted and joined before the outer one.
	/// </summary>
	public virtual void TsmHaltAll ( Object oObject ) {
		for ( int n = 0; n < mNrClasses; n++ ) {
			mClasses[n].TsmHalt ( oObject );
		}

		for ( int n = 0; n < mNrComponents; n++ ) {
			mComponents[n].TsmHaltAll ( oObject );
		}

		TsmHalt ( oObject );
	}

	public virtual void TsmCeaseAll ( Object oObject ) {
		for ( int n = 0; n < mNrClasses; n++ ) {
			mClasses[n].TsmCease ( oObject );
		}

		for ( int n = 0; n < mNrComponents; n++ ) {
			mComponents[n].TsmCeaseAll ( oObject );
		}

		TsmCease ( oObject );
	}

	public virtual void TsmDisconnectAll ( Object oObject ) {
		for ( int n = 0; n < mNrClasses; n++ ) {
			mClasses[n].TsmDisconnect ( oObject );
		}

		for ( int n = 0; n < mNrComponents; n++ ) {
			mComponents[n].TsmDisconnectAll ( oObject );
		}

		TsmDisconnect ( oObject );
	}

	public virtual void TsmTerminateAll ( Object oObject ) {
		for ( int n = 0; n < mNrClasses; n++ ) {
			mClasses[n].TsmTerminate ( oObject );
		}

		for ( int n = 0; n < mNrComponents; n++ ) {
			mComponents[n].TsmTerminateAll ( oObject );
		}

		TsmTerminate ( oObject );
	}

	// Activate all classes & FSM's for class extension
	public virtual void TsmMentionAll ( Object oObject ) {

		// Writes a "Comp" line with the full name plus ThreadId, which is ",N" for active
		// components and empty otherwise. The component itself is not added to the class list;
		// only its classes are.
		Tsm.Seq ( "Comp," + FullName() + ThreadId() );

		for ( int n = 0; n < mNrClasses; n++ ) {
			mClasses[n].TsmMention ( oObject );
		}

		for ( int n = 0; n < mNrComponents; n++ ) {
			mComponents[n].TsmMentionAll ( oObject );
		}
	}

	/// <summary>
	/// Unlike the lifecycle phases, there is no self step here; only the contained classes' FSMs
	/// are checked.
	/// </summary>
	public virtual void TsmCheckVisitAll () {
		for ( int n = 0; n < mNrClasses; n++ ) {
			mClasses[n].TsmCheckVisit();
		}

		for ( int n = 0; n < mNrComponents; n++ ) {
			mComponents[n].TsmCheckVisitAll();
		}
	}

	/// <summary>
	/// The loops use these counts, not the array lengths, so each array must hold at least that
	/// many entries; a count of 0 never touches a null array.
	/// </summary>
	public int mNrClasses		= 0;
	public TsmClass[] mClasses	= null;

	public int mNrComponents		= 0;
	public TsmComponent[] mComponents	= null;
} // TsmComponent
// ************************************************************************
// ExecutingComponent
// ************************************************************************
public class TsmExecComponent : TsmComponent {

	public void Activate () {
		// Resets the supervisor before any phase, so the internal queue fetched below comes from
		// the freshly initialised supervisor.
		TsmSupervisor.Initialise();	// Temporary, solves client initialisation problem

		TsmIntQueue oIntQueue	= TsmSupervisor.GetIntQueue();

		TsmInitialiseAll ( null );
		// The supervisor's internal queue is the connect argument for every class outside an
		// active component.
		TsmConnectAll ( oIntQueue );
		TsmPrepareAll ( null );
		TsmRunAll ( null );
	}

	public void Execute () {
		// The mention phase comes first, so the class list and sequence ids exist before Verify
		// and the visit checks run.
		TsmMentionAll ( TsmSupervisor.Classes );
		TsmSupervisor.Verify();
		TsmCheckVisitAll ();
		TsmSupervisor.Summary();
	}

	public void Deactivate () {

		// The phases run in the reverse order of Activate, and the supervisor is terminated only
		// after every component has finished.
		TsmHaltAll ( null );
		TsmCeaseAll ( null );
		TsmDisconnectAll ( null );
		TsmTerminateAll ( null );

		TsmSupervisor.Terminate();
	}
} // TsmExecComponent
// ************************************************************************
// PassiveComponent
// ************************************************************************
public class TsmPComponent : TsmComponent {
} // TsmPComponent
// ************************************************************************
// ActiveComponent
// ************************************************************************
public class TsmAComponent : TsmComponent {

private TsmThread mThread;

public TsmThread Thread {
	get { return mThread; }
	set { mThread = value; }
}

public TsmAComponent () {
	// The thread object exists from construction, but it is registered and named only in
	// TsmInitialise and started in TsmPrepare.
	mThread	= new TsmThread ();
}

public override bool IsActive () {
	return true;
}

public override String ThreadId () {
	// mSequence is 0 until TsmInitialise calls Prepare, which takes the number from
	// TsmSupervisor.Register.
	return ","+ mThread.mSequence;
}

public override void TsmInitialise ( Object oObject ) {
	// This runs after the subtree's classes have been initialised, because the component's own
	// hook comes last in TsmInitialiseAll.
	mThread.Prepare ( TsmName );
}

public override void TsmConnectAll ( Object oObject ) {
	// The incoming argument is ignored; the whole subtree connects to this component's own thread
	// queue.
	base.TsmConnectAll ( Thread.IntQueue );
}

public override void TsmPrepare ( Object oObject ) {
	// The worker starts in the prepare phase, after all child classes and subcomponents are
	// prepared and before any TsmRun hook.
	mThread.Run ();
}

public override void TsmHalt ( Object oObject ) {
	// Aborts the worker and blocks until it ends.
	mThread.Halt ();
}

public override void TsmCease ( Object oObject ) {
	mThread.Cease ();
}
} // TsmActiveComponent
// ************************************************************************
// LocalComponent
// ************************************************************************
public class TsmLComponent : TsmComponent {
} // TsmLComponent
// ************************************************************************
// Proxy
// ************************************************************************
public class TsmProxy : TsmClass {
/// <summary>
/// Set through SetProxyUser; SetProxyOk and SetProxyNok forward to it, so it must be set before
/// either is called.
/// </summary>
private TsmProxyUser mUser;

public override void SetProxyUser ( TsmProxyUser oProxyUser ) {
	mUser	= oProxyUser;
}

public void SetProxyOk () {
	mUser.CbSetProxyOk();
}

public void SetProxyNok () {
	mUser.CbSetProxyNok();
}
} // TsmProxy
// ************************************************************************
// ProxyUser
// ************************************************************************
public class TsmProxyUser : TsmClass {
/// <summary>
/// Defaults to false, so IsProxyNok is true until CbSetProxyOk is called.
/// </summary>
private Boolean mProxyOk;

public Boolean IsProxyOk () {
	return mProxyOk;
}

public Boolean IsProxyNok () {
	return !mProxyOk;
}

public void CbSetProxyOk () {
	mProxyOk	= true;
}

public void CbSetProxyNok () {
	mProxyOk	= false;
}
} // TsmProxyUser
// ************************************************************************
// IF Port: C, E, I or R port !?
// ************************************************************************
public class TsmInterfacePort : TsmBase {
private int	mPortId		= -1;
private TsmPort mMessager	= null;
private TsmClass mSource	= null;

public int PortId {
	get { return mPortId; }
	set { mPortId = value; }
}

public TsmPort Messager {
	get { return mMessager; }
	set { mMessager = value; }
}

public TsmClass Source {
	get { return mSource; }
	set { mSource = value; }
}

/// <summary>
/// Forwards along the port's Messager to its Target class; only a TsmProxy stores the user, while
/// the base TsmClass ignores it.
/// </summary>
public void SetProxyUser ( TsmProxyUser oProxyUser ) {
	mMessager.SetProxyUser ( oProxyUser );
}
} // TsmInterfacePort
// ************************************************************************
// Port
// ************************************************************************
public class TsmPort : TsmBase {
private TsmClass mTarget;

public TsmClass Target {
	get { return mTarget; }
	set { mTarget = value; }
}

public void SetProxyUser ( TsmProxyUser oProxyUser ) {
	mTarget.SetProxyUser ( oProxyUser );
}

/// <summary>
/// The subclasses differ in the thread that executes the trigger: a passive server port runs it on
/// the caller's thread, and the others queue it for a TsmThread.
/// </summary>
public virtual void Handle ( TsmTrigger oTrigger ) {
}

// PlantUML support
public virtual String ToSeq () {
	return "";
}
} // TsmPort
// ************************************************************************
// PassiveServerPort
// ************************************************************************
public class TsmPSPort : TsmPort {

public override void Handle ( TsmTrigger oTrigger ) {
	// Executes synchronously on the calling thread, with no queue involved.
	Target.ExecuteTrigger ( oTrigger );
}

// PlantUML support
public override String ToSeq () {
	return "C";
}
} // TsmPSPort
// ************************************************************************
// PassiveClientPort
// ************************************************************************
public class TsmPCPort : TsmPort {
/// <summary>
/// Write-only; it must be set before Handle or ToSeq is called.
/// </summary>
private TsmIntQueue mIntQueue;

public TsmIntQueue IntQueue {
	set { mIntQueue = value; }
}

public override void Handle ( TsmTrigger oTrigger ) {
	// Put can drop the envelope when TsmSupervisor.QueueOverflow reports the queue as full.
	mIntQueue.Put ( new TsmEnvelope ( oTrigger, Target ) );
}

// PlantUML support
public override String ToSeq () {
	// Yields "I,N", where N is the queue's SeqId, the sequence number of the thread that owns it.
	return "I,"+ mIntQueue.SeqId;
}
} // TsmPCPort
// ************************************************************************
// ActivePort
// ************************************************************************
public class TsmActivePort : TsmPort {
protected TsmThread mThread;

public TsmThread Thread {
	set { mThread = value; }
}
} // TsmActivePort
// ************************************************************************
// ActiveServerPort
// ************************************************************************
public class TsmASPort : TsmActivePort {

public override void Handle ( TsmTrigger oTrigger ) {
	// Blocks the caller. SyncCall marks the trigger WAIT, queues it externally and waits until the
	// worker sees RvState READY after ExecuteTrigger and releases the rendezvous.
	mThread.SyncCall ( new TsmEnvelope ( oTrigger, Target ) );
}

// PlantUML support
public override String ToSeq () {
	return "R,"+ mThread.ExtQueue.SeqId;
}
} // TsmASPort
// ************************************************************************
// ActiveClientPort
// ************************************************************************
public class TsmACPort : TsmActivePort {

public override void Handle ( TsmTrigger oTrigger ) {
	// Only enqueues on the thread's external queue and returns at once.
	mThread.ASyncCall ( new TsmEnvelope ( oTrigger, Target ) );
}

// PlantUML support
public override String ToSeq () {
	return "E,"+ mThread.ExtQueue.SeqId;
}
} // TsmACPort
// ************************************************************************
// Package
// ************************************************************************
public class TsmPackage : TsmBase {
} // TsmPackage
// ************************************************************************
}
