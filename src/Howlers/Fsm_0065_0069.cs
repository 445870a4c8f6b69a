/*
 * Top machine of Cla_0063_0065, holding one region (Reg_0069_0070) and no transitions of its own.
 */
namespace Howlers
{
	public class Fsm_0065_0069 : TsmRTE.TsmFsm
	{
		private Reg_0069_0070 oReg_0069_0070;
		public Fsm_0065_0069 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "HowlersFsm";		TsmParent = oParent;		oReg_0069_0070 = new Reg_0069_0070 ( this ) ;	mRegions.Add ( oReg_0069_0070 );		mNrTransitions = 0;			;
		}
		public override void AtEntry ( TsmRTE.TsmHandler oHandler )
		{
			bVisit = true ;
		}
	}
}
