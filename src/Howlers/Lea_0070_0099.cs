/*
 * Leaf state Idle, entered through transition 101 or 102 and left through 104 to Active. Both
 * entry paths run the same AtEntry then Initial pair, and Initial reports OK so the handler rests
 * here. GetProspect and ExecuteTrigger agree on a single pair, port 66 command 5, which
 * pp_howlers___Start turns into transition 104. ExecuteTransition returns true only for that
 * outgoing index.
 */
using System;
using TsmRTE;
namespace Howlers
{
	public class Lea_0070_0099 : TsmLeaf
	{
		public Lea_0070_0099(TsmBase oParent)
		{
			TsmName = "Idle";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(104, "( HowlersFsm >> Idle ) => ( HowlersFsm >> Active ) : pp_howlers->Start");
		}
		public void Tra_0070_0101(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.OK;
		}
		public void pp_howlers___Start(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 104;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}
		public void Tra_0070_0102(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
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
						case 5:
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
				case 66:
					switch (oHandler.Trigger.Command)
					{
						case 5:
							pp_howlers___Start(oHandler);
						break;
						// Any other command on port 66, and any other port, leaves the handler's
						// action at NOK instead of TRANSITION, with no index written and bTaken
						// untouched.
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
				case 101:
					Tra_0070_0101(oHandler);
				break;
				case 104:
					bDelegated = true;
				break;
				case 102:
					Tra_0070_0102(oHandler);
				break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
