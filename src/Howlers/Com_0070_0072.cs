/*
 * Defines the composite state named Active, which owns two regions and a single outgoing
 * transition, 103, to Stopping. Entry through transition 104 runs AtEntry and then Initial. While
 * Active is current, GetProspect reports only port 66 command 6 as acceptable, and
 * ExecuteTriggerCompound maps that same pair to pp_howlers___Stop, which arms transition 103.
 * ExecuteTransition runs AtExit for 103 and returns true; it handles 104 here and returns false
 * for it.
 */
using System;
using TsmRTE;
namespace Howlers
{
	public class Com_0070_0072 : TsmCompound
	{
		private Reg_0072_0073 oReg_0072_0073;
		private Reg_0072_0092 oReg_0072_0092;
		public Com_0070_0072(TsmBase oParent)
		{
			TsmName = "Active";
			TsmParent = oParent;
			oReg_0072_0073 = new Reg_0072_0073(this);
			oReg_0072_0092 = new Reg_0072_0092(this);
			mRegions.Add(oReg_0072_0073);
			mRegions.Add(oReg_0072_0092);
			// The array holds only the outgoing Stop transition. Its index 103 must match the
			// value pp_howlers___Stop writes to oHandler.Index and the case in ExecuteTransition.
			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(103, "( HowlersFsm >> Active ) => ( HowlersFsm >> Stopping ) : pp_howlers->Stop");
		}
		public void Tra_0070_0104(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}
		public void pp_howlers___Stop(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 103;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}
		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}
		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch (PortId)
			{
				case 66:
					switch (Command)
					{
						case 6:
							return TsmProspect.OK;
					}
					break;
			}
			return TsmProspect.NOK;
		}
		public override void ExecuteTriggerCompound(TsmHandler oHandler)
		{
			switch (oHandler.Trigger.PortId)
			{
				case 66:
					switch (oHandler.Trigger.Command)
					{
						case 6:
							pp_howlers___Stop(oHandler);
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
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bDelegated = false;
			switch (oHandler.Index)
			{
				case 104:
					Tra_0070_0104(oHandler);
				break;
				case 103:
					// Leaving for Stopping runs AtExit before bDelegated is returned to the parent.
					AtExit(oHandler);
					bDelegated = true;
				break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
