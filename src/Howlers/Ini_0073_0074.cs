/*
 * Initial pseudo-state inside HowlersFsm's Active state. Its Initial step requests transition 90
 * to Starting and marks it visited, and the Starting leaf's ExecuteTransition has a matching case
 * for 90. Only index 90 is accepted here, returned as delegated (true); any other index throws.
 */
namespace Howlers {

public class Ini_0073_0074 : TsmRTE.TsmPseudo
{

    public Ini_0073_0074(TsmRTE.TsmBase oParent)
    {
		TsmName = "InitialState";
		TsmParent = oParent;

		mNrTransitions = 1;
		mTransitions = new TsmRTE.TsmTransition[ 1 ];
		mTransitions[0] = new TsmRTE.TsmTransition( 90, "( HowlersFsm >> Active >> InitialState ) => ( HowlersFsm >> Active >> Starting )");
	}


	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
		oHandler.Index = 90;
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
			case 90:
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
