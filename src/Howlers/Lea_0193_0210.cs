/*
 * State Idle of HowlersServerPsm. Its only outgoing transition, index 213, fires on command 5
 * (Start) from port 191 and leads to Active's Starting state; any other trigger gets Action NOK.
 * It is entered from the initial node by index 212 and from Stopping by index 215, and both of
 * these mark it visited and set Action to OK.
 */
using System;
using TsmRTE;
namespace Howlers 
{

    public class Lea_0193_0210 : TsmLeaf 
    {

	public Lea_0193_0210 (TsmBase oParent) 
        {
	    TsmName   = "Idle";
	    TsmParent = oParent;

	    mNrTransitions = 1;
	    mTransitions   = new TsmTransition[mNrTransitions];
	    mTransitions[0] = new TsmTransition (213, "( HowlersServerPsm >> Idle ) => ( HowlersServerPsm >> Active >> Starting ) : Start");
	}
	public void Tra_0193_0212 (TsmHandler oHandler) {
	    AtEntry (oHandler);
	    Initial (oHandler);
	}
	/// <summary>
	/// Idle has no substates, so entry ends here by setting OK.
	/// </summary>
	public override void Initial (TsmHandler oHandler) {
	    oHandler.Action = TsmHandlerAction.OK;
	}
	public void Tra_0193_0215 (TsmHandler oHandler) {
	    AtEntry (oHandler);
	    Initial (oHandler);
	}
	public void Port___Start (TsmHandler oHandler) {
	    oHandler.Action    = TsmHandlerAction.TRANSITION;
	    oHandler.Index     = 213;
	    oHandler.bTaken    = true;
	    mTransitions[0].bVisit = true;
	}

	public override void AtEntry (TsmHandler oHandler) 
        {
	    bVisit = true;
	}
	public override TsmProspect GetProspect (int PortId, int Command) {
	    switch (PortId) {
	    case 191:
		switch (Command) {
		case 5:
		    return TsmProspect.OK;
		default:
		    break;
		}
		break;
	    }
	    return TsmProspect.NOK;
	}
	public override void ExecuteTrigger (TsmHandler oHandler) {
	    switch (oHandler.Trigger.PortId) {
	    case 191:
		switch (oHandler.Trigger.Command) {
		case 5:
		    Port___Start (oHandler);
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
	public override bool ExecuteTransition (TsmHandler oHandler) {
	    bool bDelegated = false;
	    switch (oHandler.Index) {
	    case 212:
		Tra_0193_0212 (oHandler);
		break;
	    case 215:
		Tra_0193_0215 (oHandler);
		break;
	    // Leaving Idle calls no AtExit, since Idle does not override it; the method just returns
	    // true.
	    case 213:
		bDelegated = true;
		break;
	    default:
		throw new TsmException ("Unknown Index " + oHandler.Index);
	    }
	    return bDelegated;
	}
}
}
