/*
 * Initial pseudo-state of SlaveServerPsm. Its Initial step requests transition 155 to Idle and
 * marks it visited, and both the region and the Idle leaf list 155 in their ExecuteTransition.
 * Index 155 returns true, and any other index throws.
 */
namespace Howlers {

public class Ini_0149_0150 : TsmRTE.TsmPseudo
{

    public Ini_0149_0150(TsmRTE.TsmBase oParent)
    {
		TsmName = "InitialState";
		TsmParent = oParent;

		mNrTransitions = 1;
		mTransitions = new TsmRTE.TsmTransition[ 1 ];
		mTransitions[0] = new TsmRTE.TsmTransition( 155, "( SlaveServerPsm >> InitialState ) => ( SlaveServerPsm >> Idle )");
	}


	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
		oHandler.Index = 155;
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
			case 155:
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
