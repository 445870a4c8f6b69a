/*
 * State machine CheckerClientPsm with one region and no transitions of its own; entering it only
 * marks it as visited.
 */
namespace Howlers
{
	public class Fsm_0120_0122 : TsmRTE.TsmFsm
	{
		
		private Reg_0122_0123 oReg_0122_0123;
		public Fsm_0120_0122(TsmRTE.TsmBase oParent)
		{
			TsmName = "CheckerClientPsm";
			TsmParent = oParent;
			
			oReg_0122_0123 = new Reg_0122_0123(this);
			mRegions.Add(oReg_0122_0123);
			mNrTransitions = 0;
			
		}
		
		public override void AtEntry(TsmRTE.TsmHandler oHandler)
		{
			bVisit = true;
			
		}
	}
}
