/*
 * Composite state Active of HowlersServerPsm. It wraps the inner region Reg_0196_0197 and owns one
 * outgoing transition, Stop, index 216, which leads to Stopping. It accepts only command 6 on port
 * 191, and any other trigger gets Action NOK. On entry by index 213 or 214 it marks itself visited
 * and passes the same handler into the inner region, which picks its start state from that index.
 */
using System;
using TsmRTE;
namespace Howlers 
{
    public class Com_0193_0196 : TsmCompound 
    {
	private Reg_0196_0197 oReg_0196_0197;
	public Com_0193_0196 (TsmBase oParent) 
        {
	    TsmName   = "Active";
	    TsmParent = oParent;

	    oReg_0196_0197 = new Reg_0196_0197 (this);
	    mRegions.Add (oReg_0196_0197);

	    mNrTransitions = 1;
	    mTransitions   = new TsmTransition[mNrTransitions];
	    mTransitions[0] = new TsmTransition (216, "( HowlersServerPsm >> Active ) => ( HowlersServerPsm >> Stopping ) : Stop");
	}
	public void Tra_0193_0214 (TsmHandler oHandler) 
        {
	    AtEntry (oHandler);
	    oReg_0196_0197.ExecuteHandler (oHandler);
	}
	public void Tra_0193_0213 (TsmHandler oHandler) 
        {
	    AtEntry (oHandler);
	    oReg_0196_0197.ExecuteHandler (oHandler);
	}
	/// <summary>
	/// Only fills in the handler with index 216; leaving Active happens in ExecuteTransition's case
	/// 216, which runs AtExit and returns true.
	/// </summary>
	public void Port___Stop (TsmHandler oHandler) {
	    oHandler.Action    = TsmHandlerAction.TRANSITION;
	    oHandler.Index     = 216;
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
		case 6:
		    return TsmProspect.OK;
		default:
		    break;
		}
		break;
	    }
	    return TsmProspect.NOK;
	}
	public override void ExecuteTriggerCompound (TsmHandler oHandler) {
	    switch (oHandler.Trigger.PortId) {
	    case 191:
		switch (oHandler.Trigger.Command) {
		case 6:
		    Port___Stop (oHandler);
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
	    case 214: //  ( (2) Starting ) => ()
		Tra_0193_0214 (oHandler);
		break;
	    // 207 is Busy's Slow transition, which targets JuncState outside Active, so Active runs
	    // its exit as well and returns true.
	    case 207:
		AtExit (oHandler);
		bDelegated = true;
		break;
	    case 213: //  ( (1) Idle ) => ()
		Tra_0193_0213 (oHandler);
		break;
	    case 216:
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
