/*
 * Region holding CheckerClientPsm's three states: the initial pseudostate, Idle and Checking.
 * Initial clears mbFinal and sends an ENTER handler to the pseudostate. Transitions delegated by
 * the states arrive at ExecuteTransition, which sets mCurrentState to the target and has it
 * process the same handler. Transition 128 first calls Function_1006 on the owning class, so Check
 * is sent before Checking is entered.
 */
namespace Howlers
{
	public class Reg_0122_0123 : TsmRTE.TsmRegion
	{
		
		private Ini_0123_0124 oIni_0123_0124;
		private Lea_0123_0125 oLea_0123_0125;
		private Lea_0123_0126 oLea_0123_0126;
		public Reg_0122_0123(TsmRTE.TsmBase oParent)
		{
			TsmName = "";
			TsmParent = oParent;
			
			oIni_0123_0124 = new Ini_0123_0124(this);
			oLea_0123_0125 = new Lea_0123_0125(this);
			oLea_0123_0126 = new Lea_0123_0126(this);
			
			// The count must equal the three entries assigned below.
			mNrStates = 3;
			mStates = new TsmRTE.TsmState[mNrStates];
			mStates[0] = oIni_0123_0124;
			mStates[1] = oLea_0123_0125;
			mStates[2] = oLea_0123_0126;
			
		}
		
		public override void Initial(TsmRTE.TsmHandler oHandler)
		{
			mbFinal = false;
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oIni_0123_0124.ExecuteHandler(oHandler);
			
		}
		
		public void Tra_0123_0127(TsmRTE.TsmHandler oHandler)
		{
			// The move to Idle from the initial pseudostate runs Idle's own case 127, which
			// performs its entry.
			mCurrentState = oLea_0123_0125;
			mCurrentState.ExecuteHandler(oHandler);
		}
		/// <summary>
		/// The handler's Owner must be a Cla_0109_0120 or the cast throws. Check is sent before
		/// mCurrentState changes.
		/// </summary>
		public void Tra_0123_0128(TsmRTE.TsmHandler oHandler)
		{
			((Cla_0109_0120)oHandler.Owner).Function_1006(oHandler);
			mCurrentState = oLea_0123_0126;
			mCurrentState.ExecuteHandler(oHandler);
		}
		public void Tra_0123_0129(TsmRTE.TsmHandler oHandler)
		{
			mCurrentState = oLea_0123_0125;
			mCurrentState.ExecuteHandler(oHandler);
		}
		
		/// <summary>
		/// This is the union of its states' prospects: native command 128 and port 121 with command
		/// 11. It does not check which state is current.
		/// </summary>
		public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
		{
			switch (PortId)
			{
				case TsmRTE.TsmClass.NativePortId:
				{
					switch (Command)
					{
						case 128:
						{
							return TsmRTE.TsmProspect.OK;
							
						}
					}
					
					// This is a break rather than a return, so an unmatched command falls through
					// to NOK at the end.
					break;
					
				}
				case 121:
				{
					switch (Command)
					{
						case 11:
						{
							return TsmRTE.TsmProspect.OK;
							
						}
					}
					
					break;
					
				}
			}
			return TsmRTE.TsmProspect.NOK;
		}
		
		
		public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
		{
			bool bDelegated = false;
			
			switch (oHandler.Index)
			{
				case 127:
				{
					this.Tra_0123_0127(oHandler);
					break;
					
				}
				case 128:
				{
					this.Tra_0123_0128(oHandler);
					break;
					
				}
				case 129:
				{
					this.Tra_0123_0129(oHandler);
					break;
					
				}
				default:
				{
					throw new TsmRTE.TsmException("Unknown Index " + oHandler.Index);
				}
			}
			// Always false here, because the region completes each transition itself.
			return bDelegated;
		}
	}
}
