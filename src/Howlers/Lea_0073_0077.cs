/*
 * OutSync leaf inside HowlersFsm's Active state, with no outgoing transitions. It can only be
 * entered, by transition 84, which marks it visited and reports OK; any other transition index
 * throws.
 */
namespace Howlers {

public class Lea_0073_0077 : TsmRTE.TsmLeaf
{

    public Lea_0073_0077(TsmRTE.TsmBase oParent)
    {
		TsmName = "OutSync";
		TsmParent = oParent;

		mNrTransitions = 0;
	}


	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.OK;
	}
	
	public void Tra_0073_0084(TsmRTE.TsmHandler oHandler)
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
			case 84:
			{
				Tra_0073_0084(oHandler);break;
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
