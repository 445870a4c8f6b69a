/*
 * State Stopping of HowlersServerPsm, entered from Active by the Stop transition, index 216. On
 * entry and on exit it hands its native list, holding 215, to TsmSupervisor. A native trigger with
 * command 215 records the CbStopped line and requests transition 215 to Idle, where Reg_0192_0193
 * makes the CbStopped callback. Port 191 commands get NOK in this state.
 */
using System;
using TsmRTE;
namespace Howlers {

    public class Lea_0193_0211 : TsmLeaf 
    {
	/// <summary>
	/// Native command IDs passed to TsmSupervisor on entry and exit; 215 is also this state's
	/// transition index.
	/// </summary>
	private int[] aNatives = new int[] { 215 };
	public Lea_0193_0211 (TsmBase oParent) 
        {
	    TsmName   = "Stopping";
	    TsmParent = oParent;
	
	    mNrTransitions = 1;
	    mTransitions   = new TsmTransition[mNrTransitions];
	    mTransitions[0] = new TsmTransition (215, "( HowlersServerPsm >> Stopping ) => ( HowlersServerPsm >> Idle )");
	}

	public override void Initial (TsmHandler oHandler) {
	    oHandler.Action = TsmHandlerAction.OK;
	}
	public void Tra_0193_0216 (TsmHandler oHandler) {
	    AtEntry (oHandler);
	    Initial (oHandler);
	}

	public override void AtEntry (TsmHandler oHandler) 
        {
            bVisit = true;
	    TsmSupervisor.NativeEntry (oHandler.Owner, aNatives);
	}
	public override void AtExit (TsmHandler oHandler) 
        {
	    TsmSupervisor.NativeExit (oHandler.Owner, aNatives);
	}
	public override TsmProspect GetProspect (int PortId, int Command) 
        {
	    switch (PortId) 
            {
	    case TsmClass.NativePortId:
		switch (Command) 
                {
		case 215:
		    return TsmProspect.OK;
		default:
		    break;
		}
		break;
	    }
	    return TsmProspect.NOK;
	}
	public override void ExecuteTrigger (TsmHandler oHandler) 
        {
	    switch (oHandler.Trigger.PortId) 
            {
	    case TsmClass.NativePortId:
		switch (oHandler.Trigger.Command) 
                {
		case 215:
		    // The recorded text names the callback that Reg_0192_0193.Tra_0193_0215 makes through
		    // Function_1021.
		    TsmRecorder.AddNative ("( HowlersServerPsm >> Stopping ) => ( HowlersServerPsm >> Idle ) # CbStopped();");
		    oHandler.Action    = TsmHandlerAction.TRANSITION;
		    oHandler.Index     = 215;
		    oHandler.bTaken    = true;
		    mTransitions[0].bVisit = true;
		    break;
		default:
		    oHandler.Action = TsmHandlerAction.NOK;
		    break;
		}
		break;
	    default:
		oHandler.Action = TsmHandlerAction.NOK;
		break;
	    }
	}
	public override bool ExecuteTransition (TsmHandler oHandler) 
        {
	    bool bDelegated = false;
	    switch (oHandler.Index) 
            {
	    case 215: //  ( Stopping > ) => ()
		// Exit first releases the native list, then returns true; Reg_0192_0193's case 215
		// completes the move to Idle.
		AtExit (oHandler);
		bDelegated = true;
		break;
	    case 216: //  ( (1) Stopping ) => ()
		Tra_0193_0216 (oHandler);
		break;
	    default:
		throw new TsmException ("Unknown Index " + oHandler.Index);
	    }
	    return bDelegated;
	}
}
}
