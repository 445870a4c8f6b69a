/*
 * Leaf state 'Slow', the target of the junction's transition 187. Handling index 187 runs AtEntry,
 * which sets the visit flag, then Initial, which sets OK. The false return makes ExecuteHandler
 * loop once more until it sees OK. It has no outgoing transitions, and other indices throw.
 */
using System;
using TsmRTE;

namespace Howlers
{
	public class Lea_0169_0172 : TsmLeaf
	{
		public Lea_0169_0172(TsmBase oParent)
		{
			TsmName = "Slow";
			TsmParent = oParent;
			mNrTransitions = 0;
		}
 
		// Entry default, TrId : 187.
		public void Tra_0165_0187(TsmHandler oHandler)
		{
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}
 
		// Initial.
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.OK;
		}

		// Entry of 'Slow'.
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
					this.Tra_0165_0187(oHandler);
					break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}

	}
}
