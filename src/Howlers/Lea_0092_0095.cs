/*
 * Leaf state Info, entered by transition 97 from Wait, with a self-transition 98 triggered by port
 * 66 command 2. Unlike the other leaves, its ExecuteTransition returns false for every index it
 * accepts, since both 97 and 98 end in this class. The self-transition path, Tra_0092_0098, reruns
 * AtEntry but then sets bTaken and Action INITIAL instead of calling Initial. The entry from Wait
 * calls Initial, which reports OK.
 */
using System;
using TsmRTE;
namespace Howlers
{
	public class Lea_0092_0095 : TsmLeaf
	{
		public Lea_0092_0095(TsmBase oParent)
		{
			TsmName = "Info";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(98, "( HowlersFsm >> Active >> Info ) => ( HowlersFsm >> Active >> Info ) : pp_howlers->GetInfo");
		}
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.OK;
		}
		/// <summary>
		/// For 98, Info is both source and target, so this method carries out the whole transition.
		/// The handler is left at INITIAL with bTaken set, rather than at OK.
		/// </summary>
		public void Tra_0092_0098(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			oHandler.bTaken = true;
			oHandler.Action = TsmHandlerAction.INITIAL;
		}
		public void pp_howlers___GetInfo(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 98;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}
		public void Tra_0092_0097(TsmHandler oHandler)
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
						case 2:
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
						case 2:
							pp_howlers___GetInfo(oHandler);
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
				case 98:
					Tra_0092_0098(oHandler);
				break;
				case 97:
					Tra_0092_0097(oHandler);
				break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
