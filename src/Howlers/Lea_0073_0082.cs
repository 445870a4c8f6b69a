/*
 * Leaf state Again, entered by transition 88 from Test and left by 89 back to Test. Its Initial
 * reports OK, so Again is where the handler rests between checker callbacks. Only port 68 command
 * 11 is accepted, by both GetProspect and ExecuteTrigger, and rp_checker___CbChecked maps it to
 * 89. ExecuteTransition returns true for 89 and runs the entry pair for 88.
 */
using System;
using TsmRTE;
namespace Howlers
{
	public class Lea_0073_0082 : TsmLeaf
	{
		public Lea_0073_0082(TsmBase oParent)
		{
			TsmName = "Again";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(89, "( HowlersFsm >> Active >> Again ) => ( HowlersFsm >> Active >> Test ) : rp_checker->CbChecked");
		}
		public void Tra_0073_0088(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.OK;
		}
		/// <summary>
		/// The index written here, 89, is the one ExecuteTransition treats as outgoing. Setting
		/// bTaken along with Action TRANSITION marks the trigger as consumed by this state.
		/// </summary>
		public void rp_checker___CbChecked(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 89;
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
				case 68:
					switch (Command)
					{
						case 11:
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
				case 68:
					switch (oHandler.Trigger.Command)
					{
						case 11:
							rp_checker___CbChecked(oHandler);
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
				case 88:
					Tra_0073_0088(oHandler);
				break;
				case 89:
					bDelegated = true;
				break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
