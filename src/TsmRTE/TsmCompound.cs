/*
 * Composite state made of parallel regions. Entering sends ENTER to each region, and a trigger is
 * offered to each region before the compound's own handling runs. Each region works on its own
 * TsmHandler; the results are OR-merged into one summary handler and reduced to a single action on
 * the caller's handler. At most one region may request a transition. Exit closes all regions
 * before the compound's own exit hook.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TsmRTE
{
	public class TsmCompound : TsmState
	{
		protected List<TsmRegion> mRegions = new List<TsmRegion>();

		public override void Initial(TsmHandler oHandler)
		{
			ExecuteRegions(oHandler, false);
		}

		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			TsmProspect iProspect = GetProspect(oHandler.Trigger.PortId, oHandler.Trigger.Command);
			// The compound's own prospect is ORed in before the regions run, so a region with an
			// ANY prospect can see that a parent already claims this trigger.
			oHandler.Prospect |= iProspect;
			ExecuteTriggerRegions(oHandler);
			// Own transitions are tried only when no region took the trigger, so inner states take
			// precedence.
			if (!oHandler.bTaken)
				ExecuteTriggerCompound(oHandler);
		}

		private void ExecuteTriggerRegions(TsmHandler oHandler)
		{
			ExecuteRegions(oHandler, true);
		}

		private void ExecuteRegions(TsmHandler oHandler, bool bTrigger)
		{
			// Summary handler; each region's action is ORed into it, and the bitwise tests below
			// treat TsmHandlerAction values as flags.
			TsmHandler hAll = new TsmHandler();
			TsmHandler hRegion;
			foreach (TsmRegion oRegion in mRegions)
			{
				if (bTrigger)
				{
					hRegion = new TsmHandler(oHandler.Owner, oHandler.Trigger);
					hRegion.Prospect = oHandler.Prospect;
					oRegion.ExecuteTrigger(hRegion);
				}
				else
				{
					hRegion = new TsmHandler(oHandler.Owner);
					hRegion.Action = TsmHandlerAction.ENTER;
					oRegion.ExecuteHandler(hRegion);
				}
				switch (hRegion.Action)
				{
					case TsmHandlerAction.TRANSITION:
						// A second region asking for any transition, plain or TAC, throws, because
						// only one Index can be carried up.
						if ((hAll.Action & (TsmHandlerAction.TRANSITION | TsmHandlerAction.TACTRANSITION)) != 0)
							throw new TsmException(string.Format("9610: Multiple region transitions @ {0}", this));
						hAll.Index = hRegion.Index;
						break;
					case TsmHandlerAction.TACTRANSITION:
						if ((hAll.Action & (TsmHandlerAction.TRANSITION | TsmHandlerAction.TACTRANSITION)) != 0)
							throw new TsmException(string.Format("9611: Multiple region transitions @ {0}", this));
						hAll.Index = hRegion.Index;
						hAll.TacSubFsm = hRegion.TacSubFsm;
						break;
				}
				// Example: regions returning OK and NOK give OK|NOK, which HandlerTakeOver reduces
				// to OK.
				hAll.Action |= hRegion.Action;
				hAll.bTaken |= hRegion.bTaken;
			}
			HandlerTakeOver(oHandler, hAll);
			oHandler.bTaken |= hAll.bTaken;
		}

		private void HandlerTakeOver(TsmHandler oHandler, TsmHandler hAll)
		{
			// Priority is TAC transition, then transition, OK and GUARD. FINAL or NOK pass only
			// when nothing else is set, and NOK|FINAL becomes NOK; any other combination throws.
			if ((hAll.Action & TsmHandlerAction.TACTRANSITION) != 0)
			{
				oHandler.Action = TsmHandlerAction.TACTRANSITION;
				oHandler.Index = hAll.Index;
				oHandler.TacSubFsm = hAll.TacSubFsm;
			}
			else if ((hAll.Action & TsmHandlerAction.TRANSITION) != 0)
			{
				oHandler.Action = TsmHandlerAction.TRANSITION;
				oHandler.Index = hAll.Index;
			}
			else if ((hAll.Action & TsmHandlerAction.OK) != 0)
			{
				oHandler.Action = TsmHandlerAction.OK;
			}
			else if ((hAll.Action & TsmHandlerAction.GUARD) != 0)
			{
				oHandler.Action = TsmHandlerAction.GUARD;
			}
			else if (TsmHandlerAction.FINAL == hAll.Action)
			{
				oHandler.Action = TsmHandlerAction.FINAL;
			}
			else if (TsmHandlerAction.NOK == hAll.Action)
			{
				oHandler.Action = TsmHandlerAction.NOK;
			}
			else if ((TsmHandlerAction.NOK | TsmHandlerAction.FINAL) == hAll.Action)
			{
				oHandler.Action = TsmHandlerAction.NOK;
			}
			else
			{
				oHandler.Action = TsmHandlerAction.NOK;
				throw new TsmException(string.Format("ObreraBUG, HandlerTakeOver action @ {0}", this));
			}
		}

		public virtual void ExecuteTriggerCompound(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.NOK;
		}

		public virtual void AtMyExit(TsmHandler oHandler)
		{
		}

		public void ExitRegions(TsmHandler oHandler)
		{
			foreach (TsmRegion oRegion in mRegions)
			{
				oRegion.AtExit(oHandler);
			}
		}

		public override void AtExit(TsmHandler oHandler)
		{
			ExitRegions(oHandler);
			AtMyExit(oHandler);
		}

		public override string TsmSnap()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("[" + this.TsmName + ":");
			foreach (TsmRegion oRegion in mRegions)
			{
				sb.Append("|" + oRegion.TsmSnap());
			}
			return sb.ToString() + "]";
		}

		public override void TsmCheckVisit()
		{
			foreach (TsmRegion oRegion in mRegions)
			{
				oRegion.TsmCheckVisit();
			}
		}
	}
}
