/*
 * Top region of HowlersServerPsm with five states: Ini_0193_0194, the JuncState junction, Active,
 * Idle and Stopping. ExecuteTransition maps each transition index to a Tra_ method, which sets
 * mCurrentState to the target and hands it the same handler, so the target runs its own entry for
 * that index. Only the Stopping-to-Idle path, index 215, sends a callback here, CbStopped, and it
 * does so before Idle is entered. GetProspect combines what its states accept: port 191 commands 3
 * to 7 and natives 204, 205, 209 and 215.
 */
using System;
using TsmRTE;

namespace Howlers
{
    public class Reg_0192_0193 : TsmRegion 
    {
	private Ini_0193_0194 oIni_0193_0194;
	private Jun_0193_0195 oJun_0193_0195;
	private Com_0193_0196 oCom_0193_0196;
	private Lea_0193_0210 oLea_0193_0210;
	private Lea_0193_0211 oLea_0193_0211;

	public Reg_0192_0193 (TsmBase oParent) 
        {
	    TsmName   = "";
	    TsmParent = oParent;

	    oIni_0193_0194 = new Ini_0193_0194 (this);
	    oJun_0193_0195 = new Jun_0193_0195 (this);
	    oCom_0193_0196 = new Com_0193_0196 (this);
	    oLea_0193_0210 = new Lea_0193_0210 (this);
	    oLea_0193_0211 = new Lea_0193_0211 (this);

	    mNrStates = 5;
	    mStates   = new TsmState[mNrStates];
	    mStates[0] = oIni_0193_0194;
	    mStates[1] = oJun_0193_0195;
	    mStates[2] = oCom_0193_0196;
	    mStates[3] = oLea_0193_0210;
	    mStates[4] = oLea_0193_0211;
	}

	public override void Initial (TsmHandler oHandler) {
	    mbFinal = false;
	    // mbFinal is cleared before the initial node is entered, so each entry starts the region
	    // as not final.
	    oHandler.Action = TsmHandlerAction.ENTER;
	    oIni_0193_0194.ExecuteHandler (oHandler);
	}
	public void Tra_0193_0212 (TsmHandler oHandler) {
	    mCurrentState = oLea_0193_0210;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	public void Tra_0193_0214 (TsmHandler oHandler) {
	    mCurrentState = oCom_0193_0196;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	/// <summary>
	/// For index 215, CbStopped goes out through Function_1021 before Idle becomes current and is
	/// entered.
	/// </summary>
	public void Tra_0193_0215 (TsmHandler oHandler) 
        {
	    ((Cla_0161_0190 )oHandler.Owner).Function_1021 (oHandler);
	    mCurrentState = oLea_0193_0210;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	public void Tra_0197_0207 (TsmHandler oHandler) {
	    // Busy's Slow transition, 207, leaves Active entirely and lands on JuncState.
	    mCurrentState = oJun_0193_0195;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	public void Tra_0193_0213 (TsmHandler oHandler) {
	    mCurrentState = oCom_0193_0196;
	    mCurrentState.ExecuteHandler (oHandler);
	}
	public void Tra_0193_0216 (TsmHandler oHandler) {
	    mCurrentState = oLea_0193_0211;
	    mCurrentState.ExecuteHandler (oHandler);
	}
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
		case 215:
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
		case 5:
		    return TsmProspect.OK;
		case 6:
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
	    case 212: //  ( (3) Idle ) => ()
		Tra_0193_0212 (oHandler);
		break;
	    // 214 enters Active directly; 213, Start from Idle, also targets Active, whose inner
	    // region then picks its start state by index.
	    case 214:
		Tra_0193_0214 (oHandler);
		break;
	    case 215: //  ( Stopping > ) => ()
		Tra_0193_0215 (oHandler);
		break;
	    case 207:
		Tra_0197_0207 (oHandler);
		break;
	    case 213: //  ( (1) Idle ) => ()
		Tra_0193_0213 (oHandler);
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
