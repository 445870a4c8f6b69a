/*
 * Initial pseudostate of SlaveClientPsm, with one outgoing transition, index 140, to Idle. Initial
 * asks the handler to take that transition and marks it visited. ExecuteTransition returns true
 * only for 140, which delegates the move outward. Every other index throws a TsmException.
 */
namespace Howlers
{
	public class Ini_0134_0135 : TsmRTE.TsmPseudo
	{
		public Ini_0134_0135(TsmRTE.TsmBase oParent)
		{
			TsmName = "InitialState";
			TsmParent = oParent;
			
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(140, @"( SlaveClientPsm >> InitialState ) => ( SlaveClientPsm >> Idle )");
			
		}
		
		public override void Initial(TsmRTE.TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 140;
			// Marks the outgoing transition visited at the moment it is chosen.
			mTransitions[0].bVisit = true;
			
		}
		
		public override void AtEntry(TsmRTE.TsmHandler oHandler)
		{
			bVisit = true;
			
		}
		
		public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
		{
			bool bDelegated = false;
			
			switch (oHandler.Index)
			{
				case 140:
				{
					bDelegated = true ;
					break;
					
				}
				default:
				{
					throw new TsmRTE.TsmException("Unknown Index " + oHandler.Index);
				}
			}
			return bDelegated;
		}
	}
}
