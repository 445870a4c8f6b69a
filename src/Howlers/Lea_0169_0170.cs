/*
 * Leaf state 'Starting' with two outgoing transitions. The native trigger 182 drives a
 * self-transition, and command 16 on port 163 drives transition 181 to Busy. GetProspect answers
 * OK only for those two port/command pairs, and ExecuteTrigger turns them into handler settings.
 * ExecuteTransition carries out 182 locally with exit, the owner call, re-entry and INITIAL. For
 * 181 it only exits and returns true.
 */
using System;
using TsmRTE;

namespace Howlers
{
	public class Lea_0169_0170 : TsmLeaf
	{
		/// <summary>
		/// Passed to TsmSupervisor.NativeEntry and NativeExit; the id is stored negated here, while
		/// GetProspect and ExecuteTrigger match positive 182.
		/// </summary>
		private int[] aNatives = {-182};

		public Lea_0169_0170(TsmBase oParent)
		{
			TsmName = "Starting";
			TsmParent = oParent;
			mNrTransitions = 2;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(182, "( HowlersClientPsm >> Active >> Starting ) => ( HowlersClientPsm >> Active >> Starting )");
			mTransitions[1] = new TsmTransition(181, "( HowlersClientPsm >> Active >> Starting ) => ( HowlersClientPsm >> Active >> Busy ) : CbStarted");
		}
 
		// Initial.
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.OK;
		}
 
		// Transition, TrId : 182

		public void Tra_0169_0182(TsmHandler oHandler)
		{
			// Exit runs before the owner's Function_1013 and entry after it. INITIAL then makes
			// ExecuteHandler call Initial, which sets OK, and the next pass of the loop stops.
			this.AtExit(oHandler);
			((Cla_0161_0162)(oHandler.Owner)).Function_1013(oHandler);
			this.AtEntry(oHandler);
			oHandler.bTaken = true;
			oHandler.Action = TsmHandlerAction.INITIAL;
		}

		// Entry default, TrId : 186.
		public void Tra_0165_0186(TsmHandler oHandler)
		{
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

		// Transition, TrId : 181.
		public void Port___CbStarted(TsmHandler oHandler)
		{
			// This only selects the move. The exit of 'Starting' happens later, when
			// ExecuteTransition sees index 181.
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 181;
			oHandler.bTaken = true;
			mTransitions[1].bVisit = true;
		}

		// Entry of 'Starting'.
		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
			TsmSupervisor.NativeEntry(oHandler.Owner, aNatives);
		}
 
		// Exit of 'Starting'.
		public override void AtExit(TsmHandler oHandler)
		{
			TsmSupervisor.NativeExit(oHandler.Owner, aNatives);
		}

		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch (PortId)
			{
				case TsmClass.NativePortId:
					switch (Command)
					{
						case 182:
							return TsmProspect.OK;
					}
					break;
				case 163:
					switch (Command)
					{
						case 16:
							return TsmProspect.OK;
					}
					break;
			}
			return TsmProspect.NOK;
		}

		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			// Any unmatched port or command leaves the action NOK, so callers see the trigger as
			// not handled by this state.
			switch (oHandler.Trigger.PortId)
			{
				case TsmClass.NativePortId:
					switch (oHandler.Trigger.Command)
					{
						case 182:
							TsmRecorder.AddNative("( HowlersClientPsm >> Active >> Starting ) => ( HowlersClientPsm >> Active >> Starting ) # GetInfo();");
							oHandler.Action = TsmHandlerAction.TRANSITION;
							oHandler.Index = 182;
							oHandler.bTaken = true;
							mTransitions[0].bVisit = true;
							break;
						default:
							oHandler.Action = TsmHandlerAction.NOK;
							break;
					}
					break;
				case 163:
					switch (oHandler.Trigger.Command)
					{
						case 16:
							this.Port___CbStarted(oHandler);
							break;
						default:
							oHandler.Action = TsmHandlerAction.NOK;
							break;
					}
					break;
				default:
					oHandler.Action = TsmHandlerAction.NOK;
					break;
			}
		}

		// Transition, TrId : 182.
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bDelegated = false;

			switch (oHandler.Index)
			{
				case 182:
					this.Tra_0169_0182(oHandler);
					break;
				case 186:
					this.Tra_0165_0186(oHandler);
					break;
				case 181:
					AtExit(oHandler);
					bDelegated = true;
					break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}

	}
}
