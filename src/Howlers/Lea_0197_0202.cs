/*
 * State Pausing inside Active, entered from Busy on Pause, index 208. It accepts no port commands;
 * its one way out is native command 204, which records the CbPaused line and requests transition
 * 204 back to Busy. On that path Reg_0196_0197 calls CbPaused before re-entering Busy, and Busy
 * handles 204 as an entry.
 */
using System;
using TsmRTE;

namespace Howlers
{

public class Lea_0197_0202 : TsmLeaf 
{
    /// <summary>
    /// Handed to TsmSupervisor on entry and on exit; 204 is also the transition index.
    /// </summary>
    private int[] aNatives = new int[] { 204 };
    public Lea_0197_0202 (TsmBase oParent) 
    {
	TsmName   = "Pausing";
	TsmParent = oParent;
	
	mNrTransitions = 1;
	mTransitions   = new TsmTransition[mNrTransitions];
	mTransitions[0] = new TsmTransition (204, "( HowlersServerPsm >> Active >> Pausing ) => ( HowlersServerPsm >> Active >> Busy )");
    }
    public override void Initial (TsmHandler oHandler) 
    {
	oHandler.Action = TsmHandlerAction.OK;
    }
    public void Tra_0197_0208 (TsmHandler oHandler) 
    {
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
    public override TsmProspect GetProspect (int PortId, int Command) {
	switch (PortId) {
	case TsmClass.NativePortId:
	    switch (Command) {
	    case 204:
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
	case TsmClass.NativePortId:
	    switch (oHandler.Trigger.Command) {
	    case 204:
		TsmRecorder.AddNative ("( HowlersServerPsm >> Active >> Pausing ) => ( HowlersServerPsm >> Active >> Busy ) # CbPaused();");
		oHandler.Action    = TsmHandlerAction.TRANSITION;
		oHandler.Index     = 204;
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
    public override bool ExecuteTransition (TsmHandler oHandler) {
	bool bDelegated = false;
	switch (oHandler.Index) {
	// Exiting releases the native list; the move back to Busy is done by Reg_0196_0197's case 204,
	// which calls CbPaused and re-enters Busy.
	case 204:
	    AtExit (oHandler);
	    bDelegated = true;
	    break;
	case 208: //  ( (1) Pausing ) => ()
	    Tra_0197_0208 (oHandler);
	    break;
	default:
	    throw new TsmException ("Unknown Index " + oHandler.Index);
	}
	return bDelegated;
    }
}
}
