/*
 * Defines the SlaveServerPsm state machine as a single region holding all its states; it has no
 * transitions of its own, and entering it only marks it visited.
 */
namespace Howlers {

public class Fsm_0146_0148 : TsmRTE.TsmFsm
{
	private Reg_0148_0149 oReg_0148_0149;


    public Fsm_0146_0148(TsmRTE.TsmBase oParent)
    {
		TsmName = "SlaveServerPsm";
		TsmParent = oParent;
		
		oReg_0148_0149 = new Reg_0148_0149(this);
		mRegions.Add(oReg_0148_0149);

		mNrTransitions = 0;
	}


	public override void AtEntry(TsmRTE.TsmHandler oHandler)
	{
		bVisit = true;
	}

}

} // namespace Howlers
