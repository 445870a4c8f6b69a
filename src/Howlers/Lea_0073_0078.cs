/*
 * Slow leaf inside HowlersFsm's Active state, with no outgoing transitions. It is entered by
 * transition 105, the index the junction requests, which marks it visited and reports OK; any
 * other index throws.
 */
namespace Howlers {

public class Lea_0073_0078 : TsmRTE.TsmLeaf
{

    public Lea_0073_0078(TsmRTE.TsmBase oParent)
    {
		TsmName = "Slow";
		TsmParent = oParent;

		mNrTransitions = 0;
	}


	public void Tra_0070_0105(TsmRTE.TsmHandler oHandler)
	{
		AtEntry(oHandler);
        Initial(oHandler);
	}

	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.OK;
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
				Tra_0070_0105(oHandler);break;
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
