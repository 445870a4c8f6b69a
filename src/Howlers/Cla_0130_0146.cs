/*
 * Runs the SlaveServer protocol class. It owns one state machine, a provided port numbered 147 on
 * which Start and Stop calls arrive, and a required callback port that transitions report back
 * through. ExecuteTrigger wraps each trigger in a handler and passes it to the machine, and the
 * Function_ methods are called by transitions to send CbStarted, CbOutSync and CbStopped.
 * TsmInitialise sets the port id and messager, TsmConnect points the messager back at this
 * instance, and TsmPrepare enters the machine.
 */
namespace Howlers {

public class Cla_0130_0146 : TsmRTE.TsmProtocolClass
{
	private Fsm_0146_0148 oFsm_0146_0148;
	private TsmIPort_ISlave TsmPI__Port;
	/// <summary>
	/// Stays null until SetRequiredInterface binds "Port"; the three Function_ methods dereference
	/// it, so it must be bound before any transition that calls them.
	/// </summary>
	private TsmIPort_ICbSlave Port;
	private TsmRTE.TsmPSPort mPSMessager;


    public Cla_0130_0146(TsmRTE.TsmBase oParent , string sInstanceName)
    {
		TsmName = sInstanceName;
		TsmParent = oParent;

		oFsm_0146_0148 = new Fsm_0146_0148(this);

		TsmPI__Port = new TsmIPort_ISlave(this);
		mPSMessager = new TsmRTE.TsmPSPort();

        oFsms = new TsmRTE.TsmFsm[1];
        oFsms[0] = oFsm_0146_0148;
	}


    public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName)
    {
        switch(sPortName)
        {
            case "Port" :  // Xmi > Data > Protocols > SlaveProtocol > SlaveServer.Port
            {
			    return TsmPI__Port;
            }
            default:
            {
				throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > SlaveProtocol > SlaveServer )");
			}
		}
	}

	public override void SetRequiredInterface(string sPortName,  TsmRTE.TsmInterfacePort oProvidedInterface)
	{
		switch(sPortName)
		{
			case "Port" :  // Xmi > Data > Protocols > SlaveProtocol > SlaveServer.Port
			{
				Port = (TsmIPort_ICbSlave)oProvidedInterface;
				// Gives the callback port a back-reference to this instance.
				Port.Source = this;
				break;
			}
			default:
			{
				throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > SlaveProtocol > SlaveServer )");
			}
		}
	}

	public override void ExecuteTrigger(TsmRTE.TsmTrigger oTrigger)
	{
		// The snapshot exists only while one trigger runs and is cleared afterwards, so SnapCall
		// and SnapState are empty between triggers.
		SnapCall = oTrigger.Snap();
	    TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler(this, oTrigger);
		oFsm_0146_0148.ExecuteTriggerFsm(oHandler);
	    SnapCall = "";
	    SnapState = null;
	}


	public void Function_1009(TsmRTE.TsmHandler oHandler)
	{
		Port.CbStarted();
	}

	public void Function_1010(TsmRTE.TsmHandler oHandler)
	{
		Port.CbOutSync();
	}

	public void Function_1011(TsmRTE.TsmHandler oHandler)
	{
		Port.CbStopped();
	}

	public override void TsmInitialise(object oObject)
	{
		// 147 is the port id that the leaf states match in GetProspect and ExecuteTrigger for
		// Start (12) and Stop (13).
		TsmPI__Port.PortId = 147;  // SlaveProtocol.SlaveServer.Port
		TsmPI__Port.Messager = mPSMessager;
	}

	public override void TsmConnect(object oObject)
	{
		mPSMessager.Target = this;
	}

	public override void TsmPrepare(object oObject)
	{
		// The handler carries no trigger here, only the ENTER action.
		TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler(this);
		oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
		oFsm_0146_0148.ExecuteHandler(oHandler);
	}

}

} // namespace Howlers
