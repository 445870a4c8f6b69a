/*
 * One region of a compound. It forwards triggers to its current substate and remembers when it
 * reached a final state, so later triggers answer FINAL without reaching the substates. Exit
 * leaves the current substate and clears both the current state and the final flag.
 */
namespace TsmRTE
{
	public class TsmRegion : TsmState
	{
		protected int mNrStates = 0;

		protected TsmState[] mStates = null;

		protected TsmState mCurrentState = null;

		protected bool mbFinal = false;

		public override void Initial(TsmHandler oHandler)
		{
			throw new TsmException(string.Format("9600: Region without Initial state @ {0}", this));
		}

		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			if (mbFinal)
			{
				oHandler.Action = TsmHandlerAction.FINAL;
				return;
			}
			switch (this.GetProspect(oHandler.Trigger.PortId, oHandler.Trigger.Command))
			{
				case TsmProspect.NOK:
					oHandler.Action = TsmHandlerAction.NOK;
					return;
				case TsmProspect.ANY:
					// An ANY prospect yields to a parent that already reports OK for this trigger.
					if ((oHandler.Prospect & TsmProspect.OK) != 0)
					{
						oHandler.Action = TsmHandlerAction.NOK;
						return;
					}
					break;
				default:
					break;
			}
			// The substate handles the trigger and runs its own handler loop, then the region's
			// loop runs on the same handler.
			mCurrentState.ExecuteTrigger(oHandler);
			mCurrentState.ExecuteHandler(oHandler);
			this.ExecuteHandler(oHandler);
			mbFinal = (oHandler.Action == TsmHandlerAction.FINAL);
		}

		public override void ExecuteTriggerless(TsmHandler oHandler)
		{
		}

		public override void AtExit(TsmHandler oHandler)
		{
			if (null != mCurrentState)
			{
				mCurrentState.AtExit(oHandler);
				this.Reset();
			}
		}

		public void Reset()
		{
			mCurrentState = null;
			mbFinal = false;
		}

		public override string TsmSnap()
		{
			if (null == mCurrentState)
				return "";
			return mCurrentState.TsmSnap();
		}

		public override void TsmCheckVisit()
		{
			for (int i = 0; i < mNrStates; i++)
			{
				mStates[i].TsmCheckVisit();
			}
		}
	}
}
