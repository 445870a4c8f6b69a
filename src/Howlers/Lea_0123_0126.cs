/*
 * Checking leaf of CheckerClientPsm, entered by transition 128 and left by transition 129 when a
 * CbChecked trigger arrives. It accepts only port id 121 with command 11. Those are the id
 * Cla_0109_0120 gives its provided port and the value the CbChecked trigger passes to its base.
 * Port___CbChecked requests transition 129, and ExecuteTransition delegates it so the region
 * re-enters Idle.
 */
namespace Howlers
{
	public class Lea_0123_0126 : TsmRTE.TsmLeaf
	{
		
		public Lea_0123_0126(TsmRTE.TsmBase oParent)
		{
			TsmName = "Checking";
			TsmParent = oParent;
			
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(129, @"( CheckerClientPsm >> Checking ) => ( CheckerClientPsm >> Idle ) : CbChecked");
			
		}
		
		public override void Initial(TsmRTE.TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
			
		}
		
		public void Tra_0123_0128(TsmRTE.TsmHandler oHandler)
		{
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}
		/// <summary>
		/// Requests transition 129 and flags the trigger as taken and the transition as visited.
		/// </summary>
		public void Port___CbChecked(TsmRTE.TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 129;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
			
		}
		public override void AtEntry(TsmRTE.TsmHandler oHandler)
		{
			bVisit = true;
			
		}
		
		
		/// <summary>
		/// For example, PortId 121 with Command 11 gives OK, while PortId 121 with Command 1 gives
		/// NOK.
		/// </summary>
		public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
		{
			switch (PortId)
			{
				case 121:
				{
					switch (Command)
					{
						case 11:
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
				case 121:
				{
					switch (oHandler.Trigger.Command)
					{
						case 11:
						{
							this.Port___CbChecked(oHandler);
							break;
							
						}
						default:
						{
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
				// Arrival from Idle by transition 128: entry, then Initial, which reports OK.
				case 128:
				{
					this.Tra_0123_0128(oHandler);
					break;
					
				}
				case 129:
				{
					// Unlike Idle's departure, no AtExit call is made here; the state only returns
					// true.
					bDelegated = true ;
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
