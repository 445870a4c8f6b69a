/*
 * Idle leaf of SlaveServerPsm, reached either from the initial pseudo-state (155) or from Stopping
 * (159); both arrivals run the same AtEntry and Initial. It reacts only to Start, command 12 on
 * port 147, by requesting transition 156 to Starting and marking it visited. Any other trigger in
 * ExecuteTrigger sets NOK, and GetProspect reports OK for that one pair only.
 */
namespace Howlers {

public class Lea_0149_0151 : TsmRTE.TsmLeaf
{

    public Lea_0149_0151(TsmRTE.TsmBase oParent)
    {
		TsmName = "Idle";
		TsmParent = oParent;

		mNrTransitions = 1;
        mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmRTE.TsmTransition(156, "( SlaveServerPsm >> Idle ) => ( SlaveServerPsm >> Starting ) : Start");
	}


	public void Tra_0149_0155(TsmRTE.TsmHandler oHandler)
	{
		AtEntry(oHandler);
        Initial(oHandler);
	}

	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.OK;
	}
	
	public void Tra_0149_0159(TsmRTE.TsmHandler oHandler)
	{
		AtEntry(oHandler);
        Initial(oHandler);
	}

	public void Port___Start(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
		oHandler.Index = 156;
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
			case 147:  // SlaveProtocol.SlaveServer.Port
			{
				switch (Command)
				{
					case 12:  // SlaveProtocol.Start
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
			case 147:  // SlaveProtocol.SlaveServer.Port
			{
				switch (oHandler.Trigger.Command)
				{
					case 12:  // SlaveProtocol.Start
					{
						Port___Start(oHandler);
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
	/// Example: a Start call sets Index 156 in Port___Start. When that index comes back here, the
	/// method returns true and leaves the move to Starting to the region, whose ExecuteTransition
	/// also lists 156.
	/// </summary>
	public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
	{
		bool bDelegated = false;
		switch (oHandler.Index)
		{
			case 155:
			{
				Tra_0149_0155(oHandler);break;
			}
			case 159:
			{
				Tra_0149_0159(oHandler);break;
			}
			case 156:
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
