/*
 * Leaf state Busy in the first region, entered through transition 83 from Pausing or through 87,
 * and left through four triggered transitions. ExecuteTrigger maps port 66 commands 3, 4 and 7 to
 * Pause, Slow and Test, and port 67 command 8 to CbOutSync. Each handler writes its index, sets
 * bTaken and marks the matching mTransitions slot visited. GetProspect lists exactly the same four
 * pairs, so the two switches must change together. ExecuteTransition returns true for the four
 * outgoing indices and runs the entry pair for 83 and 87.
 */
using System;
using TsmRTE;
namespace Howlers
{
	public class Lea_0073_0079 : TsmLeaf
	{
		public Lea_0073_0079(TsmBase oParent)
		{
			TsmName = "Busy";
			TsmParent = oParent;
			mNrTransitions = 4;
			mTransitions = new TsmTransition[mNrTransitions];
			// Slot order matters because each trigger handler marks a fixed slot: slot 0 must stay
			// index 86, slot 1 index 91, slot 2 index 85 and slot 3 index 84.
			mTransitions[0] = new TsmTransition(86, "( HowlersFsm >> Active >> Busy ) => ( HowlersFsm >> Active >> Pausing ) : pp_howlers->Pause");
			mTransitions[1] = new TsmTransition(91, "( HowlersFsm >> Active >> Busy ) => ( HowlersFsm >> Active >> JuncState ) : pp_howlers->Slow");
			mTransitions[2] = new TsmTransition(85, "( HowlersFsm >> Active >> Busy ) => ( HowlersFsm >> Active >> Test ) : pp_howlers->Test");
			mTransitions[3] = new TsmTransition(84, "( HowlersFsm >> Active >> Busy ) => ( HowlersFsm >> Active >> OutSync ) : rp_slave->CbOutSync");
		}
		/// <summary>
		/// Reports OK so the handler stops in Busy. Pausing differs: its Initial requests
		/// transition 83 straight back here.
		/// </summary>
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.OK;
		}
		public void Tra_0073_0083(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}
		public void pp_howlers___Pause(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 86;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}
		public void pp_howlers___Slow(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 91;
			oHandler.bTaken = true;
			mTransitions[1].bVisit = true;
		}
		public void pp_howlers___Test(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 85;
			oHandler.bTaken = true;
			mTransitions[2].bVisit = true;
		}
		public void rp_slave___CbOutSync(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 84;
			oHandler.bTaken = true;
			mTransitions[3].bVisit = true;
		}
		public void Tra_0073_0087(TsmHandler oHandler)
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
						case 3:
							return TsmProspect.OK;
						case 4:
							return TsmProspect.OK;
						case 7:
							return TsmProspect.OK;
					}
					break;
				case 67:
					switch (Command)
					{
						case 8:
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
						case 3:
							pp_howlers___Pause(oHandler);
						break;
						case 4:
							pp_howlers___Slow(oHandler);
						break;
						case 7:
							pp_howlers___Test(oHandler);
						break;
						default:
							oHandler.Action = TsmHandlerAction.NOK;
						break;
					}
					break;
				case 67:
					switch (oHandler.Trigger.Command)
					{
						case 8:
							rp_slave___CbOutSync(oHandler);
						break;
						// Port 67 accepts only command 8 in this state; command 9, for example,
						// falls through to NOK.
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
				case 83:
					Tra_0073_0083(oHandler);
				break;
				case 86:
					bDelegated = true;
				break;
				case 91:
					bDelegated = true;
				break;
				case 85:
					bDelegated = true;
				break;
				case 84:
					bDelegated = true;
				break;
				case 87:
					Tra_0073_0087(oHandler);
				break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
