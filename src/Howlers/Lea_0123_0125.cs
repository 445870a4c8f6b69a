/*
 * Idle leaf of CheckerClientPsm. Entry and exit report its native list to the supervisor. While
 * current, it accepts only command 128 on NativePortId, which logs a Check() step and requests
 * transition 128. In ExecuteTransition, 127 and 129 are arrivals (entry, then Initial), while 128
 * is the departure: AtExit runs and true is returned. Reg_0122_0123 then calls Function_1006 and
 * enters Checking.
 */
namespace Howlers
{
	public class Lea_0123_0125 : TsmRTE.TsmLeaf
	{
		/// <summary>
		/// Holds the single value -128, which is passed unchanged to both NativeEntry and
		/// NativeExit.
		/// </summary>
		private int[] aNatives = new int[1] {
			-128 };
		public Lea_0123_0125(TsmRTE.TsmBase oParent)
		{
			TsmName = "Idle";
			TsmParent = oParent;
			
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(128, @"( CheckerClientPsm >> Idle ) => ( CheckerClientPsm >> Checking )");
			
		}
		
		/// <summary>
		/// Arrival from the initial pseudostate by transition 127: entry actions run before Initial
		/// reports OK.
		/// </summary>
		public void Tra_0123_0127(TsmRTE.TsmHandler oHandler)
		{
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}
		/// <summary>
		/// A leaf has no substate to enter, so Initial only reports OK.
		/// </summary>
		public override void Initial(TsmRTE.TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
			
		}
		
		/// <summary>
		/// Arrival back from Checking by transition 129 follows the same entry-then-Initial order
		/// as 127.
		/// </summary>
		public void Tra_0123_0129(TsmRTE.TsmHandler oHandler)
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
		/// Only reports whether a trigger would be handled, without changing state. It returns OK
		/// only for NativePortId with command 128; every other pair gives NOK.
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
						case 128:
						{
							// Logs the native step, then marks the trigger taken and the
							// transition visited, and sets index 128 for ExecuteTransition.
							TsmRTE.TsmRecorder.AddNative(@"( CheckerClientPsm >> Idle ) => ( CheckerClientPsm >> Checking ) # Check();");
							oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
							oHandler.Index = 128;
							oHandler.bTaken = true;
							mTransitions[0].bVisit = true;
							break;
							
						}
						default:
						{
							// For an unknown command, bTaken is left untouched and the action is
							// NOK.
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
				case 127:
				{
					this.Tra_0123_0127(oHandler);
					break;
					
				}
				case 128:
				{
					// Exit actions run before true is returned; the region's case 128 then sends
					// Check and makes Checking current.
					this.AtExit(oHandler);
					bDelegated = true ;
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
			return bDelegated;
		}
	}
}
