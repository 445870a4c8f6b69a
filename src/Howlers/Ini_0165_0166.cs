/*
 * Initial pseudo-state of the client machine: Initial requests transition 185 and marks it
 * visited. ExecuteTransition accepts only that index and returns true, which ends ExecuteHandler's
 * loop with the action still TRANSITION and the index 185.
 */
using System;
using TsmRTE;

namespace Howlers
{
	public class Ini_0165_0166 : TsmPseudo
	{
		public Ini_0165_0166(TsmBase oParent)
		{
			TsmName = "InitialState";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(185, "( HowlersClientPsm >> InitialState ) => ( HowlersClientPsm >> Idle )");
		}

		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 185;
			mTransitions[0].bVisit = true;
		}

		// Entry of 'InitialState'.
		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}

		// Transition, TrId : 185.
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bDelegated = false;

			switch (oHandler.Index)
			{
				case 185:
					bDelegated = true;
					break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
