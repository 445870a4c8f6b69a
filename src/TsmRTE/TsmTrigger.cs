/*
 * Defines the units that travel through queues and ports. A TsmTrigger carries port id, command
 * and rendezvous state, and a TsmEnvelope pairs it with the TsmClass that executes it.
 */
namespace TsmRTE {
// ************************************************************************
// Envelop(e) containing the message target object
// ************************************************************************
public class TsmEnvelope {
private TsmTrigger mTrigger;
private TsmClass mTarget;

public TsmEnvelope ( TsmTrigger oTrigger, TsmClass oTarget ) {
	mTrigger	= oTrigger;
	mTarget		= oTarget;
}

public TsmTrigger Trigger {		// RO-property
	get { return mTrigger; }
}

public TsmClass Target {		// RO-property
	get { return mTarget; }
}

// Returns the SnapTrigger of the message only
public string Snap () {
	return Trigger.Snap();
}
} // TsmEnvelope
// ************************************************************************
// Trigger specifying (1) the required port and (2) the required command
// ************************************************************************
public class TsmTrigger {
	public int PortId		= 0;
	public int Command		= 0;
	public TsmRvState RvState	= TsmRvState.IDLE;
	/// <summary>
	/// When true, the worker does not write its "I" or "E" sequence line for this trigger.
	/// </summary>
	public bool IsForeign		= false;

public TsmTrigger ( int iCmd ) {
	Command	= iCmd;
}

/// <summary>
/// Answers a synchronous call. Only WAIT moves to READY; IDLE or READY is reported through
/// SyncReturnError and the state is left unchanged.
/// </summary>
public void Ready () {
	switch ( RvState ) {
		case TsmRvState.IDLE:
			TsmRecorder.SyncReturnError ( "**** RENDEZ-VOUS IDLE " );
			break;
		case TsmRvState.WAIT:
			RvState	= TsmRvState.READY;
			break;
		case TsmRvState.READY:
			TsmRecorder.SyncReturnError ( "**** RENDEZ-VOUS READY " );
			break;
	} // switch
}

public string Snap () {
	// Port 2 with command 7 yields " 2.7"; the queue snapshots join these values with commas.
	return " "+ PortId +"."+ Command;
}
} // TsmTrigger
// ************************************************************************
}
