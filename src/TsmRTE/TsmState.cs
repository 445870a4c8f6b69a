/*
 * Base state types and the transition record used for visit coverage. TsmState.ExecuteHandler is
 * the engine every state shares: it loops on the handler's action and calls the overridable hooks
 * AtEntry, Initial, Entrypoint, ExecuteTransition and ExecuteTriggerless until a terminal action
 * is reached. Each state and transition sets its bVisit flag, so TsmCheckVisit can report what was
 * never exercised.
 */
namespace TsmRTE
{
	public class TsmTransition
	{
		public bool bVisit = false;

		public int Unr = -1;

		public string FromTo = "";

		public TsmTransition(int iUnr, string sFromTo)
		{
			Unr = iUnr;
			FromTo = sFromTo;
		}
	}

	public class TsmState : TsmBase
	{
		public bool bVisit = false;

		public int mNrTransitions = 0;

		public TsmTransition[] mTransitions = null;

		public virtual void AtEntry(TsmHandler oHandler)
		{
		}

		public virtual void AtExit(TsmHandler oHandler)
		{
		}

		public virtual void Initial(TsmHandler oHandler)
		{
		}

		public virtual void Entrypoint(TsmHandler oHandler)
		{
		}

		public virtual void ExecuteTrigger(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.NOK;
		}

		public virtual void ExecuteTriggerless(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.NOK;
		}

		public virtual bool ExecuteTransition(TsmHandler oHandler)
		{
			return true;
		}

		public void ExecuteHandler(TsmHandler oHandler)
		{
			bool bLoopend = false;
			do
			{
				switch (oHandler.Action)
				{
					case TsmHandlerAction.TRANSITION:
					case TsmHandlerAction.TACTRANSITION:
						// A false return means the transition set a new action, such as INITIAL or
						// another TRANSITION, and the loop must continue; true stops it.
						bLoopend = ExecuteTransition(oHandler);
						break;
					case TsmHandlerAction.EXITPOINT:
						// An exit point is turned back into a transition and handed to the caller
						// without running ExecuteTransition here.
						oHandler.Action = TsmHandlerAction.TRANSITION;
						bLoopend = true;
						break;
					case TsmHandlerAction.ENTER:
						// Neither ENTER nor INITIAL ends the loop; Initial is expected to set a
						// new action, and the loop stops only at a terminal one.
						AtEntry(oHandler);
						Initial(oHandler);
						break;
					case TsmHandlerAction.INITIAL:
						Initial(oHandler);
						break;
					case TsmHandlerAction.ENTRYPOINT:
						AtEntry(oHandler);
						Entrypoint(oHandler);
						break;
					case TsmHandlerAction.NOK:
					case TsmHandlerAction.GUARD:
					case TsmHandlerAction.OK:
						bLoopend = true;
						break;
					case TsmHandlerAction.FINAL:
					case TsmHandlerAction.QUIT:
						ExecuteTriggerless(oHandler);
						bLoopend = true;
						break;
					default:
						throw new TsmException(string.Format("TsmHandlerAction '{0}' @ '{1}", oHandler.Action, this));
				}
			} while (!bLoopend);
		}

		public virtual TsmProspect GetProspect(int PortId, int Command)
		{
			return TsmProspect.NOK;
		}

		public virtual string TsmSnap()
		{
			return TsmName;
		}

		public virtual void TsmCheckVisit()
		{
			if (!bVisit)
				TsmRecorder.UnvisitedState(FullName());
			// Each transition whose bVisit flag was never set is reported with its FromTo text.
			for (int i = 0; i < mNrTransitions; i++)
			{
				if (!mTransitions[i].bVisit)
					TsmRecorder.UnvisitedTransition(FullName(), mTransitions[i].FromTo);
			}
		}
	}

	public class TsmPseudo : TsmState
	{
	}

	public class TsmFinal : TsmPseudo
	{
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.FINAL;
		}

		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.FINAL;
		}

		public override void ExecuteTriggerless(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.FINAL;
		}
	}
}
