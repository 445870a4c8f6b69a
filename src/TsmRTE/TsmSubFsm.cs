/*
 * State that wraps a nested TsmFsm and forwards triggers, entry, exit, snapshots and visit checks
 * to it. After the inner machine runs, FINAL or QUIT becomes a triggerless step of this state. If
 * the inner machine did not take the trigger, the state's own ExecuteTriggerSubFsm gets it.
 */
namespace TsmRTE
{
	public class TsmSubFsm : TsmState
	{
		protected TsmFsm oFsm;

		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			TsmProspect iProspect = this.GetProspect(oHandler.Trigger.PortId, oHandler.Trigger.Command);
			oHandler.Prospect |= iProspect;
			oFsm.ExecuteTrigger(oHandler);
			oFsm.ExecuteHandler(oHandler);
			if (oHandler.Action == TsmHandlerAction.FINAL)
				ExecuteTriggerless(oHandler);
			else if (oHandler.Action == TsmHandlerAction.QUIT)
				ExecuteTriggerless(oHandler);
			else if (!oHandler.bTaken)
				ExecuteTriggerSubFsm(oHandler);
		}

		public virtual void ExecuteTriggerSubFsm(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.NOK;
		}

		/// <summary>
		/// Entering starts the nested machine with ENTER; FINAL or QUIT from it turns into one
		/// triggerless step, as in ExecuteTrigger.
		/// </summary>
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.ENTER;
			oFsm.ExecuteHandler(oHandler);
			if (oHandler.Action == TsmHandlerAction.FINAL)
				ExecuteTriggerless(oHandler);
			else if (oHandler.Action == TsmHandlerAction.QUIT)
				ExecuteTriggerless(oHandler);
		}

		public virtual void AtMyExit(TsmHandler oHandler)
		{
		}

		public override void AtExit(TsmHandler oHandler)
		{
			oFsm.AtExit(oHandler);
			AtMyExit(oHandler);
		}

		public TsmFsm SwapFsms(TsmFsm Target2Source)
		{
			// Exchanges the inner machine with the given one and swaps their parents, so each
			// takes the parent of the slot it now fills. The old inner machine is returned.
			TsmFsm Source2Target = oFsm;
			TsmBase SourceParent = oFsm.TsmParent;
			oFsm = Target2Source;
			Source2Target.TsmParent = Target2Source.TsmParent;
			oFsm.TsmParent = SourceParent;
			return Source2Target;
		}

		public override string TsmSnap()
		{
			return TsmName + "+" + oFsm.TsmSnap();
		}

		public override void TsmCheckVisit()
		{
			oFsm.TsmCheckVisit();
		}
	}
}
