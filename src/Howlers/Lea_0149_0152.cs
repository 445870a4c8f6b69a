/*
 * Starting leaf of SlaveServerPsm, entered from Idle by transition 156. Native trigger 157 is
 * registered with the supervisor on entry and withdrawn on exit. When native 157 fires, the step
 * is recorded and transition 157 to Busy is requested. ExecuteTransition then runs AtExit before
 * returning true.
 */
namespace Howlers {

public class Lea_0149_0152 : TsmRTE.TsmLeaf
{
	/// <summary>
	/// Native trigger ids that this state registers on entry and withdraws on exit; 157 is also the
	/// index of its outgoing transition.
	/// </summary>
	private int[] aNatives = {157};


    public Lea_0149_0152(TsmRTE.TsmBase oParent)
    {
		TsmName = "Starting";
		TsmParent = oParent;

		mNrTransitions = 1;
        mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmRTE.TsmTransition(157, "( SlaveServerPsm >> Starting ) => ( SlaveServerPsm >> Busy )");
	}


	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.OK;
	}
	

	public void Tra_0149_0156(TsmRTE.TsmHandler oHandler)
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
					case 157: // SlaveProtocol.SlaveServer.CbStarted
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
			case TsmRTE.TsmClass.NativePortId:  // _Native
			{
				switch (oHandler.Trigger.Command)
				{
					case 157: // SlaveProtocol.SlaveServer.CbStarted
					{
                        // The recorded text names CbStarted; that callback is sent through the
                        // owner by the region when it handles 157.
                        TsmRTE.TsmRecorder.AddNative("( SlaveServerPsm >> Starting ) => ( SlaveServerPsm >> Busy ) # CbStarted();");
						oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
						oHandler.Index = 157;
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
			case 157:
			{
				AtExit(oHandler);
				bDelegated = true; break;
			}
			case 156:
			{
				Tra_0149_0156(oHandler);break;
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
