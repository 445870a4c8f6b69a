/*
 * Machine of Cla_0109_0110, holding one region (Reg_0112_0113) and no transitions of its own.
 */
namespace Howlers
{
	public class Fsm_0110_0112 : TsmRTE.TsmFsm
	{
		private Reg_0112_0113 oReg_0112_0113;
		public Fsm_0110_0112 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "CheckerServerPsm";		TsmParent = oParent;		oReg_0112_0113 = new Reg_0112_0113 ( this ) ;	mRegions.Add ( oReg_0112_0113 );		mNrTransitions = 0;			;
		}
		public override void AtEntry ( TsmRTE.TsmHandler oHandler )
		{
			bVisit = true ;
		}
	}
}
