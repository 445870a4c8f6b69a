/*
 * State Test inside Active, entered from Busy on command 7 through index 206. It has no outgoing
 * transitions and does not override trigger handling, so entry only marks it visited and sets
 * Action to OK.
 */
using System;
using TsmRTE;

namespace Howlers 
{

    public class Lea_0197_0203 : TsmLeaf 
    {

	public Lea_0197_0203 (TsmBase oParent) 
        {
	    TsmName   = "Test";
	    TsmParent = oParent;

	    mNrTransitions = 0;
	}
	public override void Initial (TsmHandler oHandler) {
	    oHandler.Action = TsmHandlerAction.OK;
	}
	public void Tra_0197_0206 (TsmHandler oHandler) {
	    AtEntry (oHandler);
	    Initial (oHandler);
	}

	public override void AtEntry (TsmHandler oHandler) 
        {
	    bVisit = true;
	}
	public override bool ExecuteTransition (TsmHandler oHandler) 
        {
	    bool bDelegated = false;
	    switch (oHandler.Index) 
            {
	    case 206: //  ( (1) Test ) => ()
		Tra_0197_0206 (oHandler);
		break;
	    default:
		throw new TsmException ("Unknown Index " + oHandler.Index);
	    }
	    return bDelegated;
	}
}
}
