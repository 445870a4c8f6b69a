/*
 * Hosts the HowlersServer protocol instance: it owns one state machine, Fsm_0190_0192, a provided
 * port that receives Howlers commands, and a required callback port that the machine's transitions
 * report through. ExecuteTrigger wraps each incoming trigger in a TsmHandler and runs the machine.
 * Region transitions cast the handler's Owner back to this class and call Function_1018 to
 * Function_1021 to send callbacks. The messager is created in the constructor, attached to the
 * provided port in TsmInitialise, and given this object as Target in TsmConnect.
 */
using System;
using TsmRTE;
namespace Howlers {
    public class Cla_0161_0190 : TsmProtocolClass 
    {
	private Fsm_0190_0192 oFsm_0190_0192;
	private TsmIPort_IHowlers TsmPI__Port;
	/// <summary>
	/// Null until SetRequiredInterface("Port") runs, so reaching any Function_10xx before then
	/// throws NullReferenceException.
	/// </summary>
	private TsmIPort_ICbHowlers Port;
	private TsmPSPort mPSMessager;

	public Cla_0161_0190 (TsmBase oParent, string sInstanceName) 
        {
	    TsmName   = sInstanceName;
	    TsmParent = oParent;

	    oFsm_0190_0192 = new Fsm_0190_0192 (this);
	    TsmPI__Port    = new TsmIPort_IHowlers (this);
	    mPSMessager = new TsmPSPort ();

	    oFsms = new TsmFsm[1];
	    oFsms[0] = oFsm_0190_0192;
	    
	}

	public override TsmInterfacePort GetProvidedInterface (string sPortName) 
        {
	    switch (sPortName) 
            {
	    case "Port":
		return TsmPI__Port;
	    default:
		break;
	    }
	    throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > HowlersProtocol > HowlersServer )");
	}

	public override void SetRequiredInterface (string sPortName, TsmInterfacePort oProvidedInterface) 
        {
	    switch (sPortName) 
            {
	    case "Port":
		// The cast throws InvalidCastException if the connected port is of any other type.
		Port = (TsmIPort_ICbHowlers )oProvidedInterface;
		Port.Source = this;
		return;
	    default:
		break;
	    }
	    throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > HowlersProtocol > HowlersServer )");
	}

	public override void ExecuteTrigger (TsmTrigger oTrigger) 
        {
	    SnapCall = oTrigger.Snap ();
	    TsmHandler oHandler = new TsmHandler (this, oTrigger);
	    oFsm_0190_0192.ExecuteTriggerFsm (oHandler);

	    // Reset after the run so one trigger's snapshot does not carry into the next.
	    SnapCall  = "";
	    SnapState = null;
	}
	public void Function_1018 (TsmHandler oHandler) {
	    Port.CbStarted ();
	}
	public void Function_1019 (TsmHandler oHandler) {
	    Port.CbOutSync ();
	}
	public void Function_1020 (TsmHandler oHandler) {
	    Port.CbPaused ();
	}
	public void Function_1021 (TsmHandler oHandler) {
	    Port.CbStopped ();
	}

	public override void TsmInitialise (Object oObject) 
        {
	    // 191 is the PortId that the states' GetProspect and ExecuteTrigger methods match for the
	    // Start, Stop, Pause, Slow and Test commands.
	    TsmPI__Port.PortId = 191;
	    TsmPI__Port.Messager = mPSMessager;
	}
	public override void TsmConnect (Object oObject) 
	{
	    mPSMessager.Target   = this;
	}
	public override void TsmPrepare(Object oObject) 
        {
	    TsmHandler oHandler = new TsmHandler(this);

	    // The handler carries no trigger, and its Action is ENTER, the same action
	    // Reg_0192_0193.Initial uses to enter its initial node.
	    oHandler.Action = TsmHandlerAction.ENTER;
	    oFsm_0190_0192.ExecuteHandler(oHandler);
	}
}
}
