/*
 * State Busy inside Active. It reacts to three port 191 commands, 3 (Pause), 4 (Slow) and 7
 * (Test), and to one native command, 205, each by filling in the handler with the matching
 * transition index; anything else gets NOK. Transitions 205, 206 and 208 stay inside Active, going
 * to OutSync, Test and Pausing. Transition 207 leaves for JuncState, which is why Active and
 * Reg_0196_0197 also handle 207. Busy is entered by index 209, and by 204 when it returns from
 * Pausing.
 */
using System;
using TsmRTE;
namespace Howlers {

    public class Lea_0197_0201 : TsmLeaf 
    {
	/// <summary>
	/// Native IDs handed to TsmSupervisor while Busy is entered; 205 is also the OutSync transition
	/// index.
	/// </summary>
	private int[] aNatives = new int[] { 205 };
	public Lea_0197_0201 (TsmBase oParent) 
        {
	    TsmName   = "Busy";
	    TsmParent = oParent;
	
	    // Array positions fix which entry each path marks visited: native 205 uses [0],
	    // Port___Pause [1], Port___Slow [2], Port___Test [3].
	    mNrTransitions = 4;
	    mTransitions   = new TsmTransition[mNrTransitions];
	    mTransitions[0] = new TsmTransition (205, "( HowlersServerPsm >> Active >> Busy ) => ( HowlersServerPsm >> Active >> OutSync )");
	    mTransitions[1] = new TsmTransition (208, "( HowlersServerPsm >> Active >> Busy ) => ( HowlersServerPsm >> Active >> Pausing ) : Pause");
	    mTransitions[2] = new TsmTransition (207, "( HowlersServerPsm >> Active >> Busy ) => ( HowlersServerPsm >> JuncState ) : Slow");
	    mTransitions[3] = new TsmTransition (206, "( HowlersServerPsm >> Active >> Busy ) => ( HowlersServerPsm >> Active >> Test ) : Test");
	}

	public override void Initial (TsmHandler oHandler) 
        {
	    oHandler.Action = TsmHandlerAction.OK;
	}
	public void Tra_0197_0209 (TsmHandler oHandler) 
        {
	    AtEntry (oHandler);
	    Initial (oHandler);
	}
	public void Tra_0197_0204 (TsmHandler oHandler) 
        {
	    AtEntry (oHandler);
	    Initial (oHandler);
	}
	public void Port___Pause (TsmHandler oHandler) {
	    oHandler.Action    = TsmHandlerAction.TRANSITION;
	    oHandler.Index     = 208;
	    oHandler.bTaken    = true;
	    mTransitions[1].bVisit = true;
	}
	public void Port___Slow (TsmHandler oHandler) {
	    oHandler.Action    = TsmHandlerAction.TRANSITION;
	    oHandler.Index     = 207;
	    oHandler.bTaken    = true;
	    mTransitions[2].bVisit = true;
	}
	public void Port___Test (TsmHandler oHandler) {
	    oHandler.Action    = TsmHandlerAction.TRANSITION;
	    oHandler.Index     = 206;
	    oHandler.bTaken    = true;
	    mTransitions[3].bVisit = true;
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
	/// <summary>
	/// The checks mirror ExecuteTrigger case for case, so OK here means the trigger would be taken
	/// rather than answered with NOK.
	/// </summary>
	public override TsmProspect GetProspect (int PortId, int Command) 
        {
	    switch (PortId) 
            {
	    case TsmClass.NativePortId:
		switch (Command) 
                {
		case 205:
		    return TsmProspect.OK;
		default:
		    break;
		}
		break;
	    case 191:
		switch (Command) 
                {
		case 3:
		    return TsmProspect.OK;
		case 4:
		    return TsmProspect.OK;
		case 7:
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
		case 205:
		    // Only this native branch records a line; the port commands go straight to their
		    // Port___ methods.
		    TsmRecorder.AddNative ("( HowlersServerPsm >> Active >> Busy ) => ( HowlersServerPsm >> Active >> OutSync ) # CbOutSync();");
		    oHandler.Action    = TsmHandlerAction.TRANSITION;
		    oHandler.Index     = 205;
		    oHandler.bTaken    = true;
		    mTransitions[0].bVisit = true;
		    break;
		default:
		    oHandler.Action = TsmHandlerAction.NOK;
		    break;
		}
		break;
	    case 191:
		switch (oHandler.Trigger.Command) 
                {
		case 3:
		    Port___Pause (oHandler);
		    break;
		case 4:
		    Port___Slow (oHandler);
		    break;
		case 7:
		    Port___Test (oHandler);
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
	    case 209: //  ( (1) Busy ) => ()
		Tra_0197_0209 (oHandler);
		break;
	    // Every outgoing index runs AtExit before returning true, so the native list is released
	    // whichever way Busy is left. Example: command 3 sets index 208, this method exits Busy,
	    // and Reg_0196_0197's case 208 makes Pausing current.
	    case 205:
		AtExit (oHandler);
		bDelegated = true;
		break;
	    case 204: //  ( > Busy ) => ()
		Tra_0197_0204 (oHandler);
		break;
	    case 208:
		AtExit (oHandler);
		bDelegated = true;
		break;
	    case 207:
		AtExit (oHandler);
		bDelegated = true;
		break;
	    case 206:
		AtExit (oHandler);
		bDelegated = true;
		break;
	    default:
		throw new TsmException ("Unknown Index " + oHandler.Index);
	    }
	    return bDelegated;
	}
}
}
