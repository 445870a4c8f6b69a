/*
 * Initial pseudo-state at the top level of HowlersFsm. Its Initial step requests transition 101 to
 * Idle and marks that transition visited. ExecuteTransition accepts only index 101, returning true
 * so the move is not performed here, and throws for any other index.
 */
namespace Howlers {

public class Ini_0070_0071 : TsmRTE.TsmPseudo
{

    public Ini_0070_0071(TsmRTE.TsmBase oParent)
    {
		TsmName = "InitialState";
		TsmParent = oParent;

		mNrTransitions = 1;
		mTransitions = new TsmRTE.TsmTransition[ 1 ];
		mTransitions[0] = new TsmRTE.TsmTransition( 101, "( HowlersFsm >> InitialState ) => ( HowlersFsm >> Idle )");
	}


	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
		oHandler.Index = 101;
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
			case 101:
			{
				bDelegated = true; break;
			}
			default:
			{
				throw new TsmRTE.TsmException("Unknown Index " + oHandler.Index);
			}
		}
		return bDelegated;
	}

}

} // namespace Howlers
