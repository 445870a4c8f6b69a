/*
 * Top-level HowlersServerPsm machine with one region, Reg_0192_0193, and no transitions of its
 * own; on entry it only marks itself visited.
 */
using TsmRTE;

namespace Howlers
{
    public class Fsm_0190_0192 : TsmFsm 
    {
	private Reg_0192_0193 oReg_0192_0193;

	public Fsm_0190_0192 (TsmBase oParent) 
        {
	    TsmName   = "HowlersServerPsm";
	    TsmParent = oParent;

	    oReg_0192_0193 = new Reg_0192_0193 (this);
	    mRegions.Add (oReg_0192_0193);
	
	    mNrTransitions = 0;
	}

	public override void AtEntry (TsmHandler oHandler) 
	{
	    bVisit = true;
	}
    }
}
