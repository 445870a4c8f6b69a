/*
 * Port object for ICbSlave whose three callbacks each build their own trigger, with commands 8, 9
 * and 10. Each one logs the call, stamps the trigger with this port's PortId, and passes it to
 * Messager. The trigger is marked foreign when no Source has been set.
 */
namespace Howlers
{
	public class TsmIPort_ICbSlave : TsmRTE.TsmInterfacePort, ICbSlave
	{
		public TsmIPort_ICbSlave(TsmRTE.TsmBase oParent)
		{
			TsmName = "ICbSlave";
			TsmParent = oParent;
		}
		
		public virtual void CbOutSync()
		{
			TsmTrigger_ICbSlave___CbOutSync oTrigger = new TsmTrigger_ICbSlave___CbOutSync();
			TsmRTE.TsmRecorder.AddCall("CbOutSync", this.Source, this.Messager);
			oTrigger.PortId = PortId;
			oTrigger.IsForeign = (this.Source == null);
			// Messager must be set beforehand, as Com_0018_0060.TsmInitialise does for its
			// rp_slave port object.
			this.Messager.Handle(oTrigger);
		}
		
		public virtual void CbStarted()
		{
			TsmTrigger_ICbSlave___CbStarted oTrigger = new TsmTrigger_ICbSlave___CbStarted();
			TsmRTE.TsmRecorder.AddCall("CbStarted", this.Source, this.Messager);
			oTrigger.PortId = PortId;
			oTrigger.IsForeign = (this.Source == null);
			this.Messager.Handle(oTrigger);
		}
		
		public virtual void CbStopped()
		{
			TsmTrigger_ICbSlave___CbStopped oTrigger = new TsmTrigger_ICbSlave___CbStopped();
			TsmRTE.TsmRecorder.AddCall("CbStopped", this.Source, this.Messager);
			oTrigger.PortId = PortId;
			oTrigger.IsForeign = (this.Source == null);
			this.Messager.Handle(oTrigger);
		}
	}
}
