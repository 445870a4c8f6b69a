/*
 * Port object for ICbChecker. CbChecked builds a trigger with command 11, logs the call, stamps it
 * with this port's id, and hands it to Messager. The trigger is marked foreign when Source is
 * null.
 */
namespace Howlers
{
	public class TsmIPort_ICbChecker : TsmRTE.TsmInterfacePort, ICbChecker
	{
		public TsmIPort_ICbChecker(TsmRTE.TsmBase oParent)
		{
			TsmName = "ICbChecker";
			TsmParent = oParent;
		}
		
		public virtual void CbChecked()
		{
			TsmTrigger_ICbChecker___CbChecked oTrigger = new TsmTrigger_ICbChecker___CbChecked();
			TsmRTE.TsmRecorder.AddCall("CbChecked", this.Source, this.Messager);
			oTrigger.PortId = PortId;
			oTrigger.IsForeign = (this.Source == null);
			this.Messager.Handle(oTrigger);
		}
	}
}
