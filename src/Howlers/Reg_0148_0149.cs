/*
 * The single region of SlaveServerPsm, holding the initial pseudo-state and the Idle, Starting,
 * Busy and Stopping leaves. ExecuteTransition handles the indices the leaves return as delegated
 * (155 to 159). Each case sets the new current state and passes the same handler, still carrying
 * that index, to it. The target leaf's ExecuteTransition has a case for that index that runs its
 * entry. Cases 157 and 159 also send CbStarted and CbStopped through the owner before switching.
 * GetProspect is the union of the pairs its leaves accept.
 */
namespace Howlers {

public class Reg_0148_0149 : TsmRTE.TsmRegion
{
	private Ini_0149_0150 oIni_0149_0150;
	private Lea_0149_0151 oLea_0149_0151;
	private Lea_0149_0152 oLea_0149_0152;
	private Lea_0149_0153 oLea_0149_0153;
	private Lea_0149_0154 oLea_0149_0154;


    public Reg_0148_0149(TsmRTE.TsmBase oParent)
    {
		TsmName = "";
		TsmParent = oParent;

		oIni_0149_0150 = new Ini_0149_0150(this);
		oLea_0149_0151 = new Lea_0149_0151(this);
		oLea_0149_0152 = new Lea_0149_0152(this);
		oLea_0149_0153 = new Lea_0149_0153(this);
		oLea_0149_0154 = new Lea_0149_0154(this);
		mNrStates = 5;
		mStates = new TsmRTE.TsmState[mNrStates];
		mStates[0] = oIni_0149_0150;
		mStates[1] = oLea_0149_0151;
		mStates[2] = oLea_0149_0152;
		mStates[3] = oLea_0149_0153;
		mStates[4] = oLea_0149_0154;
	}


	public override void Initial(TsmRTE.TsmHandler oHandler)
	{
		// Clears the final flag and enters the initial pseudo-state, whose Initial requests
		// transition 155 to Idle.
		mbFinal = false;
		oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
		oIni_0149_0150.ExecuteHandler(oHandler);
	}
	

	public void Tra_0149_0155(TsmRTE.TsmHandler oHandler)
	{
		mCurrentState = oLea_0149_0151;
		mCurrentState.ExecuteHandler(oHandler);
	}

	public void Tra_0149_0157(TsmRTE.TsmHandler oHandler)
	{
		((Cla_0130_0146)(oHandler.Owner)).Function_1009(oHandler);
		mCurrentState = oLea_0149_0153;
		mCurrentState.ExecuteHandler(oHandler);
	}

	public void Tra_0149_0159(TsmRTE.TsmHandler oHandler)
	{
		((Cla_0130_0146)(oHandler.Owner)).Function_1011(oHandler);
		mCurrentState = oLea_0149_0151;
		mCurrentState.ExecuteHandler(oHandler);
	}

	public void Tra_0149_0156(TsmRTE.TsmHandler oHandler)
	{
		mCurrentState = oLea_0149_0152;
		mCurrentState.ExecuteHandler(oHandler);
	}

	public void Tra_0149_0158(TsmRTE.TsmHandler oHandler)
	{
		mCurrentState = oLea_0149_0154;
		mCurrentState.ExecuteHandler(oHandler);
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
					case 160: // SlaveProtocol.SlaveServer.CbOutSync
					{
						return TsmRTE.TsmProspect.OK;
					}
					case 159: // SlaveProtocol.SlaveServer.CbStopped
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
					case 12:  // SlaveProtocol.Start
					{
						return TsmRTE.TsmProspect.OK;
					}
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

	/// <summary>
	/// Example: Stop while Busy gives index 158. Busy runs its exit and returns true, then case 158
	/// here makes Stopping current and hands it the handler. There, 158 runs its entry and
	/// registers native 159. The return value here stays false in every case.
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
			case 157:
			{
				Tra_0149_0157(oHandler);break;
			}
			case 159:
			{
				Tra_0149_0159(oHandler);break;
			}
			case 156:
			{
				Tra_0149_0156(oHandler);break;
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
