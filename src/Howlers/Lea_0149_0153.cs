/*
 * Busy leaf of SlaveServerPsm, entered from Starting by transition 157. It has two ways out.
 * Native trigger 160 is a self-transition that stays in Busy, and Stop (command 13 on port 147)
 * requests transition 158 to Stopping. Native 160 is registered with the supervisor on every entry
 * and withdrawn on every exit, including the exit and re-entry of the self-transition.
 */
namespace Howlers {

public class Lea_0149_0153 : TsmRTE.TsmLeaf
{
	private int[] aNatives = {160};


    public Lea_0149_0153(TsmRTE.TsmBase oParent)
    {
		TsmName = "Busy";
		TsmParent = oParent;

		mNrTransitions = 2;
        mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmRTE.TsmTransition(160, "( SlaveServerPsm >> Busy ) => ( SlaveServerPsm >> Busy )");
        mTransitions[1] = new TsmRTE.TsmTransition(158, "( SlaveServerPsm >> Busy ) => ( SlaveServerPsm >> Stopping ) : Stop");
	}


	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.OK;
	}
	

	public void Tra_0149_0157(TsmRTE.TsmHandler oHandler)
	{
		AtEntry(oHandler);
        Initial(oHandler);
	}

	/// <summary>
	/// The self-transition is handled entirely here, not by the region. Exit withdraws native 160,
	/// the owner's Function_1010 sends CbOutSync on the callback port, entry registers 160 again,
	/// and the action becomes INITIAL instead of TRANSITION. ExecuteTransition returns false for
	/// 160.
	/// </summary>
	public void Tra_0149_0160(TsmRTE.TsmHandler oHandler)
	{
		AtExit(oHandler);
		((Cla_0130_0146)(oHandler.Owner)).Function_1010(oHandler);
		AtEntry(oHandler);
		oHandler.bTaken = true;
		oHandler.Action = TsmRTE.TsmHandlerAction.INITIAL;
	}
	
	public void Port___Stop(TsmRTE.TsmHandler oHandler)
	{
		oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
		oHandler.Index = 158;
		oHandler.bTaken = true;
		// Index 1 of mTransitions is the Stop transition; index 0 is the self-transition.
		mTransitions[1].bVisit = true;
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

	/// <summary>
	/// Answers OK for native 160 and for Stop on port 147, exactly the pairs ExecuteTrigger
	/// handles.
	/// </summary>
	public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
	{
		switch (PortId)
		{
			case TsmRTE.TsmClass.NativePortId:  // _Native
			{
				switch (Command)
				{
					case 160: // SlaveProtocol.SlaveServer.CbOutSync
					{
						return TsmRTE.TsmProspect.OK;
					}
				}
				break;
			}
			case 147:  // SlaveProtocol.SlaveServer.Port
			{
				switch (Command)
				{
					case 13:  // SlaveProtocol.Stop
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
					case 160: // SlaveProtocol.SlaveServer.CbOutSync
					{
                        TsmRTE.TsmRecorder.AddNative("( SlaveServerPsm >> Busy ) => ( SlaveServerPsm >> Busy ) # CbOutSync();");
						oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
						oHandler.Index = 160;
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
			case 147:  // SlaveProtocol.SlaveServer.Port
			{
				switch (oHandler.Trigger.Command)
				{
					case 13:  // SlaveProtocol.Stop
					{
						Port___Stop(oHandler);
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
				Tra_0149_0157(oHandler);break;
			}
			case 160:
			{
				Tra_0149_0160(oHandler);break;
			}
			case 158:
			{
				// Exit runs before delegating, so native 160 is withdrawn before the region makes
				// Stopping current.
				AtExit(oHandler);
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
