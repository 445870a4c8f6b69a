/*
 * Leaf state Pausing, entered by transition 86 from Busy, with no triggers of its own. Its Initial
 * sets transition 83 back to Busy, so entering through Tra_0073_0086 leaves the handler requesting
 * that return at once. ExecuteTransition treats 83 as outgoing by returning true.
 */
using System;
using TsmRTE;
namespace Howlers
{
	public class Lea_0073_0080 : TsmLeaf
	{
		public Lea_0073_0080(TsmBase oParent)
		{
			TsmName = "Pausing";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(83, "( HowlersFsm >> Active >> Pausing ) => ( HowlersFsm >> Active >> Busy )");
		}
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 83;
			mTransitions[0].bVisit = true;
		}
		public void Tra_0073_0086(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}
		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bDelegated = false;
			switch (oHandler.Index)
			{
				case 83:
					bDelegated = true;
				break;
				case 86:
					Tra_0073_0086(oHandler);
				break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
