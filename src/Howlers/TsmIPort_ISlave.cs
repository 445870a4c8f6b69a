/*
 * Port object for ISlave. Start and Stop each build their own trigger (commands 12 and 13), log
 * the call with Source and Messager, copy this port's id, and pass the trigger to Messager. A null
 * Source marks the trigger as foreign.
 */
namespace Howlers
{
	public class TsmIPort_ISlave : TsmRTE.TsmInterfacePort, ISlave
	{
		public TsmIPort_ISlave(TsmRTE.TsmBase oParent)
		{
			TsmName = "ISlave";
			TsmParent = oParent;
		}
		
		public virtual void Start()
		{
			TsmTrigger_ISlave___Start oTrigger = new TsmTrigger_ISlave___Start();
			TsmRTE.TsmRecorder.AddCall("Start", this.Source, this.Messager);
			oTrigger.PortId = PortId;
			oTrigger.IsForeign = (this.Source == null);
			this.Messager.Handle(oTrigger);
		}
		
		public virtual void Stop()
		{
			TsmTrigger_ISlave___Stop oTrigger = new TsmTrigger_ISlave___Stop();
			TsmRTE.TsmRecorder.AddCall("Stop", this.Source, this.Messager);
			oTrigger.PortId = PortId;
			oTrigger.IsForeign = (this.Source == null);
			this.Messager.Handle(oTrigger);
		}
	}
}
