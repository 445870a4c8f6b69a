/*
 * Junction pseudo-state leading to Slow. Index 176 runs AtEntry then Initial; Initial sets
 * TRANSITION 187 and marks it visited. The false return keeps ExecuteHandler looping, so it next
 * handles TRANSITION 187. That index returns true and ends the loop.
 */
using System;
using TsmRTE;

namespace Howlers
{
	// Junction state.
	public class Jun_0165_0167 : TsmPseudo
	{
		public Jun_0165_0167(TsmBase oParent)
		{
			TsmName = "JuncState";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(187, "( HowlersClientPsm >> JuncState ) => ( HowlersClientPsm >> Active >> Slow )");
		}

		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 187;
			mTransitions[0].bVisit = true;
		}

		// Entry default, TrId : 176.
		public void Tra_0169_0176(TsmHandler oHandler)
		{
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

		// Entry of 'JuncState'.
		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}

		// Transition, TrId : 187.
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bDelegated = false;

			switch (oHandler.Index)
			{
				case 187:
					bDelegated = true;
					break;
				case 176:
					this.Tra_0169_0176(oHandler);
					break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
