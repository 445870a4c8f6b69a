/*
 * Idle leaf of SlaveClientPsm. Entry and exit pass its native list to the supervisor. While
 * current, it accepts only command 143 on NativePortId, which logs a Start() step and requests
 * transition 143 to Starting. In ExecuteTransition, indices 140 and 145 are arrivals (entry, then
 * Initial), 143 is the departure (AtExit, then return true), and anything else throws.
 */
namespace Howlers
{
	public class Lea_0134_0136 : TsmRTE.TsmLeaf
	{
		/// <summary>
		/// Holds the single value -143, passed as-is to NativeEntry and NativeExit.
		/// </summary>
		private int[] aNatives = new int[1] {
			-143 };
		public Lea_0134_0136(TsmRTE.TsmBase oParent)
		{
			TsmName = "Idle";
			TsmParent = oParent;
			
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(143, @"( SlaveClientPsm >> Idle ) => ( SlaveClientPsm >> Starting )");
			
		}
		
		/// <summary>
		/// Arrival from the initial pseudostate by transition 140: entry runs before Initial
		/// reports OK.
		/// </summary>
		public void Tra_0134_0140(TsmRTE.TsmHandler oHandler)
		{
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}
		public override void Initial(TsmRTE.TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
			
		}
		
		/// <summary>
		/// Arrival by transition 145 repeats the same entry-then-Initial order.
		/// </summary>
		public void Tra_0134_0145(TsmRTE.TsmHandler oHandler)
		{
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}
		public override void AtEntry(TsmRTE.TsmHandler oHandler)
		{
			bVisit = true;
			TsmRTE.TsmSupervisor.NativeEntry(oHandler.Owner, aNatives);
			
		}
		
		public override void AtExit(TsmRTE.TsmHandler oHandler)
		{
			TsmRTE.TsmSupervisor.NativeExit(oHandler.Owner, aNatives);
			
		}
		
		/// <summary>
		/// Answers without side effects: OK only for NativePortId with command 143, NOK for every
		/// other pair.
		/// </summary>
		public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
		{
			switch (PortId)
			{
				case TsmRTE.TsmClass.NativePortId:
				{
					switch (Command)
					{
						case 143:
						{
							return TsmRTE.TsmProspect.OK;
							
						}
						default:
						{
							return TsmRTE.TsmProspect.NOK;
						}
					}
					
				}
				default:
				{
					return TsmRTE.TsmProspect.NOK;
				}
			}
		}
		
		public override void ExecuteTrigger(TsmRTE.TsmHandler oHandler)
		{
			switch (oHandler.Trigger.PortId)
			{
				case TsmRTE.TsmClass.NativePortId:
				{
					switch (oHandler.Trigger.Command)
					{
						case 143:
						{
							// The step is logged first, then the handler is set to take transition
							// 143 and the transition is flagged as visited.
							TsmRTE.TsmRecorder.AddNative(@"( SlaveClientPsm >> Idle ) => ( SlaveClientPsm >> Starting ) # Start();");
							oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
							oHandler.Index = 143;
							oHandler.bTaken = true;
							mTransitions[0].bVisit = true;
							break;
							
						}
						default:
						{
							// An unmatched command sets NOK and leaves bTaken as it was.
							oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
							
							break;
						}
					}
					
					break;
					
				}
				default:
				{
					oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
					
					break;
				}
			}
		}
		
		public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
		{
			bool bDelegated = false;
			
			switch (oHandler.Index)
			{
				case 140:
				{
					this.Tra_0134_0140(oHandler);
					break;
					
				}
				case 143:
				{
					// Exit actions run, then true hands the move to Starting outward.
					this.AtExit(oHandler);
					bDelegated = true ;
					break;
					
				}
				case 145:
				{
					this.Tra_0134_0145(oHandler);
					break;
					
				}
				default:
				{
					throw new TsmRTE.TsmException("Unknown Index " + oHandler.Index);
				}
			}
			return bDelegated;
		}
	}
}
