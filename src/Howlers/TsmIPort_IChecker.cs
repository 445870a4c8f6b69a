/*
 * Port object for IChecker. Check builds a command-1 trigger, logs it, stamps this port's id, and
 * passes it to Messager. The trigger is foreign when Source is null.
 */
namespace Howlers
{
	public class TsmIPort_IChecker : TsmRTE.TsmInterfacePort, IChecker
	{
		public TsmIPort_IChecker(TsmRTE.TsmBase oParent)
		{
			TsmName = "IChecker";
			TsmParent = oParent;
		}
		
		public virtual void Check()
		{
			TsmTrigger_IChecker___Check oTrigger = new TsmTrigger_IChecker___Check();
			TsmRTE.TsmRecorder.AddCall("Check", this.Source, this.Messager);
			oTrigger.PortId = PortId;
			oTrigger.IsForeign = (this.Source == null);
			this.Messager.Handle(oTrigger);
		}
	}
}
