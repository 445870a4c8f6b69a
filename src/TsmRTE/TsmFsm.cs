/*
 * State machine built on TsmCompound. ExecuteTriggerFsm reports a trigger nobody took to
 * TsmRecorder, and triggerless steps answer QUIT. A reset is AtExit (TsmReset1) followed by
 * Initial (TsmReset2).
 */
namespace TsmRTE
{
	public class TsmFsm : TsmCompound
	{
		public void ExecuteTriggerFsm(TsmHandler oHandler)
		{
			this.ExecuteTrigger(oHandler);
			if (!oHandler.bTaken)
				TsmRecorder.UnhandledFunction(oHandler.Trigger.ToString() + " @ " + this.TsmName + " (" + this.ToString() + ")");
		}

		public override void ExecuteTriggerless(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.QUIT;
		}

		public void TsmReset1(TsmHandler oHandler)
		{
			this.AtExit(oHandler);
		}

		public void TsmReset2(TsmHandler oHandler)
		{
			this.Initial(oHandler);
		}

		public override string TsmSnap()
		{
			return ":" + base.TsmSnap();
		}
	}
}
