/*
 * Initial pseudostate of the second region. Its Initial sets the handler to take transition 96 to
 * Wait and marks that transition visited. ExecuteTransition treats 96 as outgoing by returning
 * true, and any other index throws TsmException.
 */
using System;
using TsmRTE;
namespace Howlers
{
	public class Ini_0092_0093 : TsmPseudo
	{
		public Ini_0092_0093(TsmBase oParent)
		{
			TsmName = "InitialState";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(96, "( HowlersFsm >> Active >> InitialState ) => ( HowlersFsm >> Active >> Wait )");
		}
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 96;
			mTransitions[0].bVisit = true;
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
				case 96:
					bDelegated = true;
				break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
