/*
 * Starting leaf inside HowlersFsm's Active state, entered by transition 90. It leaves for Busy by
 * transition 87 when CbStarted (command 9) arrives on port 67. GetProspect and ExecuteTrigger
 * agree on that single port and command pair, and any other trigger gives NOK.
 */
namespace Howlers {

public class Lea_0073_0076 : TsmRTE.TsmLeaf
{

    public Lea_0073_0076(TsmRTE.TsmBase oParent)
    {
		TsmName = "Starting";
		TsmParent = oParent;

		mNrTransitions = 1;
        mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmRTE.TsmTransition(87, "( HowlersFsm >> Active >> Starting ) => ( HowlersFsm >> Active >> Busy ) : rp_slave->CbStarted");
	}


	public void Tra_0073_0090(TsmRTE.TsmHandler oHandler)
	{
		AtEntry(oHandler);
        Initial(oHandler);
	}

	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		// A leaf has nothing further to enter, so Initial only reports OK.
		oHandler.Action = TsmRTE.TsmHandlerAction.OK;
	}
	
	public void rp_slave___CbStarted(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
		oHandler.Index = 87;
		oHandler.bTaken = true;
		mTransitions[0].bVisit = true;
	}

	public override void AtEntry(TsmRTE.TsmHandler oHandler)
	{
		bVisit = true;
	}

	public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
	{
		switch (PortId)
		{
			case 67:  // rp_slave
			{
				switch (Command)
				{
					case 9:  // CbStarted
					{
						return TsmRTE.TsmProspect.OK;
					}
				}
				break;
			}
		}
		return TsmRTE.TsmProspect.NOK;
	}

	public override void ExecuteTrigger(TsmRTE.TsmHandler oHandler)
	{
		switch (oHandler.Trigger.PortId)
		{
			case 67:  // rp_slave
			{
				switch (oHandler.Trigger.Command)
				{
					case 9:  // CbStarted
					{
						rp_slave___CbStarted(oHandler);
						break;
					}
					default:
					{
						oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
						break;
					}
				}
				break;
			}
			default:
			{
				oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
				break;
			}
		}
	}

	/// <summary>
	/// 90 is the incoming transition and is completed here by entering this leaf; 87 is the
	/// outgoing one and is returned as delegated (true) instead of being handled here.
	/// </summary>
	public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
	{
		bool bDelegated = false;
		switch (oHandler.Index)
		{
			case 90:
			{
				Tra_0073_0090(oHandler);break;
			}
			case 87:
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
