/*
 * Junction inside HowlersFsm's Active state that passes straight through to Slow. Arriving by
 * transition 91 runs AtEntry and then Initial, which at once sets the handler to TRANSITION with
 * index 105. For 91, ExecuteTransition returns false; a later call with 105 returns true, and any
 * other index throws.
 */
namespace Howlers {

public class Jun_0073_0075 : TsmRTE.TsmPseudo
{

    public Jun_0073_0075(TsmRTE.TsmBase oParent)
    {
		TsmName = "JuncState";
		TsmParent = oParent;

		mNrTransitions = 1;
		mTransitions = new TsmRTE.TsmTransition[ 1 ];
		mTransitions[0] = new TsmRTE.TsmTransition( 105, "( HowlersFsm >> Active >> JuncState ) => ( HowlersFsm >> Active >> Slow )");
	}


	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
		oHandler.Index = 105;
		mTransitions[0].bVisit = true;
	}

	public void Tra_0073_0091(TsmRTE.TsmHandler oHandler)
	{
		AtEntry(oHandler);
        Initial(oHandler);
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
			case 105:
			{
				bDelegated = true; break;
			}
			case 91:
			{
				Tra_0073_0091(oHandler);break;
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
