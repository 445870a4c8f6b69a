/*
 * Leaf state Wait in the second region, entered by transition 96 from that region's initial
 * pseudostate and left by 97 to Info. Initial reports OK, so Wait holds until port 67 command 9
 * arrives. GetProspect and ExecuteTrigger both accept only that pair, and rp_slave___CbStarted
 * arms 97. ExecuteTransition runs the entry pair for 96 and returns true for 97.
 */
using System;
using TsmRTE;
namespace Howlers
{
	public class Lea_0092_0094 : TsmLeaf
	{
		public Lea_0092_0094(TsmBase oParent)
		{
			TsmName = "Wait";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			// Reg_0072_0092 handles this same index, 97, by making Info its current state, so the
			// number ties this transition to its target.
			mTransitions[0] = new TsmTransition(97, "( HowlersFsm >> Active >> Wait ) => ( HowlersFsm >> Active >> Info ) : rp_slave->CbStarted");
		}
		public void Tra_0092_0096(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.OK;
		}
		public void rp_slave___CbStarted(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 97;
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
				case 67:
					switch (Command)
					{
						case 9:
							return TsmProspect.OK;
					}
					break;
			}
			return TsmProspect.NOK;
		}
		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			switch (oHandler.Trigger.PortId)
			{
				case 67:
					switch (oHandler.Trigger.Command)
					{
						case 9:
							rp_slave___CbStarted(oHandler);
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
				case 96:
					Tra_0092_0096(oHandler);
				break;
				case 97:
					bDelegated = true;
				break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
