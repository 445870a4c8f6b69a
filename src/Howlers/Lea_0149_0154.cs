/*
 * Stopping leaf of SlaveServerPsm, entered from Busy by transition 158. Entry registers native
 * trigger 159 with the supervisor and exit withdraws it. When native 159 fires, the step is
 * recorded as CbStopped and transition 159 back to Idle is requested. ExecuteTransition runs
 * AtExit and returns true, and the region's case for 159 calls the owner's Function_1011 before
 * Idle becomes current.
 */
namespace Howlers {

public class Lea_0149_0154 : TsmRTE.TsmLeaf
{
	private int[] aNatives = {159};


    public Lea_0149_0154(TsmRTE.TsmBase oParent)
    {
		TsmName = "Stopping";
		TsmParent = oParent;

		mNrTransitions = 1;
        mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmRTE.TsmTransition(159, "( SlaveServerPsm >> Stopping ) => ( SlaveServerPsm >> Idle )");
	}


	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.OK;
	}
	

	public void Tra_0149_0158(TsmRTE.TsmHandler oHandler)
	{
		AtEntry(oHandler);
        Initial(oHandler);
	}

	public override void AtEntry(TsmRTE.TsmHandler oHandler)
	{
		bVisit = true;
		TsmRTE.TsmSupervisor.NativeEntry(oHandler.Owner , aNatives);
	}

	public override void AtExit(TsmRTE.TsmHandler oHandler)
	{
		TsmRTE.TsmSupervisor.NativeExit(oHandler.Owner , aNatives);
	}

	public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
	{
		switch (PortId)
		{
			case TsmRTE.TsmClass.NativePortId:  // _Native
			{
				switch (Command)
				{
					case 159: // SlaveProtocol.SlaveServer.CbStopped
					{
						return TsmRTE.TsmProspect.OK;
					}
				}
				break;
			}
		}
		return TsmRTE.TsmProspect.NOK;
	}

	/// <summary>
	/// Only the native port is accepted here; a Start or Stop arriving on port 147 while stopping
	/// gives NOK, which GetProspect also reports.
	/// </summary>
	public override void ExecuteTrigger(TsmRTE.TsmHandler oHandler)
	{
		switch (oHandler.Trigger.PortId)
		{
			case TsmRTE.TsmClass.NativePortId:  // _Native
			{
				switch (oHandler.Trigger.Command)
				{
					case 159: // SlaveProtocol.SlaveServer.CbStopped
					{
                        TsmRTE.TsmRecorder.AddNative("( SlaveServerPsm >> Stopping ) => ( SlaveServerPsm >> Idle ) # CbStopped();");
						oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
						oHandler.Index = 159;
						oHandler.bTaken = true;
				        mTransitions[0].bVisit = true;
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

	public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
	{
		bool bDelegated = false;
		switch (oHandler.Index)
		{
			// Exiting before delegating keeps native 159 from staying registered once this state
			// is left.
			case 159:
			{
				AtExit(oHandler);
				bDelegated = true; break;
			}
			case 158:
			{
				Tra_0149_0158(oHandler);break;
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
