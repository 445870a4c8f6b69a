/*
 * Inner region of Active with six states, among them Busy, Pausing and Test. As in the top region,
 * each Tra_ method sets mCurrentState and passes the handler on. Three of them send callbacks
 * through the owning Cla_0161_0190 before the target is entered: 209 calls CbStarted, 205 calls
 * CbOutSync and 204 calls CbPaused. Index 207 leaves the region, so it clears mCurrentState and
 * returns true instead of entering a state.
 */
using System;
using TsmRTE;

namespace Howlers
{
    public class Reg_0196_0197 : TsmRegion 
    {
	private Lea_0197_0198 oLea_0197_0198;
	private Lea_0197_0199 oLea_0197_0199;
	private Lea_0197_0200 oLea_0197_0200;
	private Lea_0197_0201 oLea_0197_0201;
	private Lea_0197_0202 oLea_0197_0202;
	private Lea_0197_0203 oLea_0197_0203;

	public Reg_0196_0197 (TsmBase oParent) 
        {
	    TsmName   = "";
	    TsmParent = oParent;

	    oLea_0197_0198 = new Lea_0197_0198 (this);
	    oLea_0197_0199 = new Lea_0197_0199 (this);
	    oLea_0197_0200 = new Lea_0197_0200 (this);
	    oLea_0197_0201 = new Lea_0197_0201 (this);
	    oLea_0197_0202 = new Lea_0197_0202 (this);
	    oLea_0197_0203 = new Lea_0197_0203 (this);

	    mNrStates = 6;
	    mStates   = new TsmState[mNrStates];
	    mStates[0] = oLea_0197_0198;
	    mStates[1] = oLea_0197_0199;
	    mStates[2] = oLea_0197_0200;
	    mStates[3] = oLea_0197_0201;
	    mStates[4] = oLea_0197_0202;
	    mStates[5] = oLea_0197_0203;
	}

	public void Tra_0193_0214 (TsmHandler oHandler) {
	    mCurrentState = oLea_0197_0200;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	/// <summary>
	/// Index 209 enters Busy, and the CbStarted callback is made before Busy's entry runs.
	/// </summary>
	public void Tra_0197_0209 (TsmHandler oHandler) 
        {
	    ((Cla_0161_0190 )oHandler.Owner).Function_1018 (oHandler);
	    mCurrentState = oLea_0197_0201;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	/// <summary>
	/// Index 205, native OutSync from Busy: CbOutSync goes out first, then oLea_0197_0199 becomes
	/// current.
	/// </summary>
	public void Tra_0197_0205 (TsmHandler oHandler) {
	    ((Cla_0161_0190 )oHandler.Owner).Function_1019 (oHandler);
	    mCurrentState = oLea_0197_0199;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	/// <summary>
	/// Index 204 returns from Pausing to Busy after CbPaused; Busy handles 204 as an entry.
	/// </summary>
	public void Tra_0197_0204 (TsmHandler oHandler) {
	    ((Cla_0161_0190 )oHandler.Owner).Function_1020 (oHandler);
	    mCurrentState = oLea_0197_0201;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	public void Tra_0197_0208 (TsmHandler oHandler) {
	    mCurrentState = oLea_0197_0202;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	/// <summary>
	/// Start from Idle, index 213, lands on oLea_0197_0198, while 214 lands on oLea_0197_0200.
	/// </summary>
	public void Tra_0193_0213 (TsmHandler oHandler) {
	    mCurrentState = oLea_0197_0198;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	public void Tra_0197_0206 (TsmHandler oHandler) {
	    mCurrentState = oLea_0197_0203;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	/// <summary>
	/// Covers only Busy's commands 3, 4 and 7 and native 205, plus natives 204 and 209; Stop,
	/// command 6, is accepted by Active instead.
	/// </summary>
	public override TsmProspect GetProspect (int PortId, int Command) {
	    switch (PortId) {
	    case TsmClass.NativePortId:
		switch (Command) {
		case 209:
		    return TsmProspect.OK;
		case 205:
		    return TsmProspect.OK;
		case 204:
		    return TsmProspect.OK;
		default:
		    break;
		}
		break;
	    case 191:
		switch (Command) {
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
	public override bool ExecuteTransition (TsmHandler oHandler) 
        {
	    bool bDelegated = false;
	    switch (oHandler.Index) 
            {
	    case 214:
		Tra_0193_0214 (oHandler);
		break;
	    case 209: //  ( (1) Busy ) => ()
		Tra_0197_0209 (oHandler);
		break;
	    case 205: //  ( Busy > ) => ()
		Tra_0197_0205 (oHandler);
		break;
	    case 204:
		Tra_0197_0204 (oHandler);
		break;
	    case 208:
		Tra_0197_0208 (oHandler);
		break;
	    case 207:
		// Null leaves the region with no current state once Busy exits toward JuncState.
		mCurrentState = null;
		bDelegated = true;
		break;
	    case 213:
		Tra_0193_0213 (oHandler);
		break;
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
