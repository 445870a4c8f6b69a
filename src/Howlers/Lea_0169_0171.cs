/*
 * Leaf state 'OutSync' with no outgoing transitions. Its only accepted index is the default entry
 * 178, which runs AtEntry (setting the visit flag) and then Initial (setting OK). The false return
 * lets ExecuteHandler see OK and stop; any other index throws TsmException.
 */
using System;
using TsmRTE;

namespace Howlers
{
	public class Lea_0169_0171 : TsmLeaf
	{
		public Lea_0169_0171(TsmBase oParent)
		{
			TsmName = "OutSync";
			TsmParent = oParent;
			mNrTransitions = 0;
		}
 
		// Initial.
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.OK;
		}

		// Entry default, TrId : 178.
		public void Tra_0169_0178(TsmHandler oHandler)
		{
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

		// Entry of 'OutSync'.
		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}

		// Transition, TrId : 178.
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bDelegated = false;

			switch (oHandler.Index)
			{
				case 178:
					this.Tra_0169_0178(oHandler);
					break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}

	}
}
