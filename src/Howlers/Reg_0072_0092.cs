/*
 * Second region of Active, with three states: its initial pseudostate, Wait and Info. Initial
 * clears mbFinal, sets ENTER and runs the pseudostate. The region turns that pseudostate's
 * transition 96 into Wait becoming current, and 97 makes Info current. Neither transition calls
 * the owner, and ExecuteTransition returns false for both.
 */
using System;
using TsmRTE;
namespace Howlers
{
	public class Reg_0072_0092 : TsmRegion
	{
		private Ini_0092_0093 oIni_0092_0093;
		private Lea_0092_0094 oLea_0092_0094;
		private Lea_0092_0095 oLea_0092_0095;
		public Reg_0072_0092(TsmBase oParent)
		{
			TsmName = "";
			TsmParent = oParent;
			oIni_0092_0093 = new Ini_0092_0093(this);
			oLea_0092_0094 = new Lea_0092_0094(this);
			oLea_0092_0095 = new Lea_0092_0095(this);
			mNrStates = 3;
			mStates = new TsmState[mNrStates];
			mStates[0] = oIni_0092_0093;
			mStates[1] = oLea_0092_0094;
			mStates[2] = oLea_0092_0095;
		}
		public override void Initial(TsmHandler oHandler)
		{
			mbFinal = false;
			oHandler.Action = TsmHandlerAction.ENTER;
			oIni_0092_0093.ExecuteHandler(oHandler);
		}
		public void Tra_0092_0096(TsmHandler oHandler)
		{
			mCurrentState = oLea_0092_0094;
			mCurrentState.ExecuteHandler(oHandler);
		}
		public void Tra_0092_0097(TsmHandler oHandler)
		{
			mCurrentState = oLea_0092_0095;
			mCurrentState.ExecuteHandler(oHandler);
		}
		/// <summary>
		/// Combines Info's pair, port 66 command 2, with Wait's pair, port 67 command 9, whichever
		/// state is current. For example, command 2 on port 66 yields OK even while Wait is
		/// current.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch (PortId)
			{
				case 66:
					switch (Command)
					{
						case 2:
							return TsmProspect.OK;
					}
					break;
				case 67:
					switch (Command)
					{
						case 9:
							return TsmProspect.OK;
					}
					break;
			}
			return TsmProspect.NOK;
		}
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bDelegated = false;
			switch (oHandler.Index)
			{
				case 96:
					Tra_0092_0096(oHandler);
				break;
				case 97:
					Tra_0092_0097(oHandler);
				break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
