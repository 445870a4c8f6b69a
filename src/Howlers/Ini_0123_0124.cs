/*
 * Initial pseudostate of CheckerClientPsm, with one outgoing transition, index 127, to Idle.
 * Initial sets the handler to take that transition and marks it visited. ExecuteTransition accepts
 * only 127 and returns true for it. Reg_0122_0123's case 127 then makes Idle current. Any other
 * index throws.
 */
namespace Howlers
{
	public class Ini_0123_0124 : TsmRTE.TsmPseudo
	{
		public Ini_0123_0124(TsmRTE.TsmBase oParent)
		{
			TsmName = "InitialState";
			TsmParent = oParent;
			
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(127, @"( CheckerClientPsm >> InitialState ) => ( CheckerClientPsm >> Idle )");
			
		}
		
		public override void Initial(TsmRTE.TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 127;
			// The visit flag is set on the transition object, separately from the state's own
			// bVisit set in AtEntry.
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
				case 127:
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
