/*
 * First region of Active. It holds nine states in mStates, from the initial pseudostate at slot 0
 * to Busy, Pausing, Test and Again at slots 5 to 8. Each Tra_ method is the region's half of a
 * transition: some first call a numbered function on the handler's Owner, cast to Cla_0063_0065,
 * and each then makes the target state current and runs its handler. ExecuteTransition routes
 * indices 83 to 91 and 105 to those methods and returns false for all of them.
 */
using System;
using TsmRTE;
namespace Howlers
{
	public class Reg_0072_0073 : TsmRegion
	{
		private Ini_0073_0074 oIni_0073_0074;
		private Jun_0073_0075 oJun_0073_0075;
		private Lea_0073_0076 oLea_0073_0076;
		private Lea_0073_0077 oLea_0073_0077;
		private Lea_0073_0078 oLea_0073_0078;
		private Lea_0073_0079 oLea_0073_0079;
		private Lea_0073_0080 oLea_0073_0080;
		private Lea_0073_0081 oLea_0073_0081;
		private Lea_0073_0082 oLea_0073_0082;
		public Reg_0072_0073(TsmBase oParent)
		{
			TsmName = "";
			TsmParent = oParent;
			oIni_0073_0074 = new Ini_0073_0074(this);
			oJun_0073_0075 = new Jun_0073_0075(this);
			oLea_0073_0076 = new Lea_0073_0076(this);
			oLea_0073_0077 = new Lea_0073_0077(this);
			oLea_0073_0078 = new Lea_0073_0078(this);
			oLea_0073_0079 = new Lea_0073_0079(this);
			oLea_0073_0080 = new Lea_0073_0080(this);
			oLea_0073_0081 = new Lea_0073_0081(this);
			oLea_0073_0082 = new Lea_0073_0082(this);
			mNrStates = 9;
			mStates = new TsmState[mNrStates];
			mStates[0] = oIni_0073_0074;
			mStates[1] = oJun_0073_0075;
			mStates[2] = oLea_0073_0076;
			mStates[3] = oLea_0073_0077;
			mStates[4] = oLea_0073_0078;
			mStates[5] = oLea_0073_0079;
			mStates[6] = oLea_0073_0080;
			mStates[7] = oLea_0073_0081;
			mStates[8] = oLea_0073_0082;
		}
		/// <summary>
		/// Clears mbFinal first, then enters through oIni_0073_0074 with Action ENTER, without
		/// setting mCurrentState here.
		/// </summary>
		public override void Initial(TsmHandler oHandler)
		{
			mbFinal = false;
			oHandler.Action = TsmHandlerAction.ENTER;
			oIni_0073_0074.ExecuteHandler(oHandler);
		}
		/// <summary>
		/// Makes the state at slot 2 current, with no owner call.
		/// </summary>
		public void Tra_0073_0090(TsmHandler oHandler)
		{
			mCurrentState = oLea_0073_0076;
			mCurrentState.ExecuteHandler(oHandler);
		}
		public void Tra_0070_0105(TsmHandler oHandler)
		{
			((Cla_0063_0065)oHandler.Owner).Function_1002(oHandler);
			mCurrentState = oLea_0073_0078;
			mCurrentState.ExecuteHandler(oHandler);
		}
		/// <summary>
		/// Transition 83, from Pausing back to Busy. Function_1003 runs before Busy becomes
		/// current, so during that call mCurrentState still refers to the previous state.
		/// </summary>
		public void Tra_0073_0083(TsmHandler oHandler)
		{
			((Cla_0063_0065)oHandler.Owner).Function_1003(oHandler);
			mCurrentState = oLea_0073_0079;
			mCurrentState.ExecuteHandler(oHandler);
		}
		/// <summary>
		/// Transition 88, from Test to Again, calls Function_1004 on every pass. Again's callback
		/// 89 leads back to Test, whose Initial requests 88 again, so this call can repeat once per
		/// CbChecked.
		/// </summary>
		public void Tra_0073_0088(TsmHandler oHandler)
		{
			((Cla_0063_0065)oHandler.Owner).Function_1004(oHandler);
			mCurrentState = oLea_0073_0082;
			mCurrentState.ExecuteHandler(oHandler);
		}
		public void Tra_0073_0086(TsmHandler oHandler)
		{
			mCurrentState = oLea_0073_0080;
			mCurrentState.ExecuteHandler(oHandler);
		}
		/// <summary>
		/// Transition 91, on Slow, runs Function_1022 and then hands control to the junction at
		/// slot 1, which decides where control goes next.
		/// </summary>
		public void Tra_0073_0091(TsmHandler oHandler)
		{
			((Cla_0063_0065)oHandler.Owner).Function_1022(oHandler);
			mCurrentState = oJun_0073_0075;
			mCurrentState.ExecuteHandler(oHandler);
		}
		public void Tra_0073_0085(TsmHandler oHandler)
		{
			mCurrentState = oLea_0073_0081;
			mCurrentState.ExecuteHandler(oHandler);
		}
		public void Tra_0073_0084(TsmHandler oHandler)
		{
			((Cla_0063_0065)oHandler.Owner).Function_1025(oHandler);
			mCurrentState = oLea_0073_0077;
			mCurrentState.ExecuteHandler(oHandler);
		}
		/// <summary>
		/// Transition 87 also ends in Busy, as 83 does, but it runs Function_1026 instead of
		/// Function_1003. The function run here is the only difference between the two entries into
		/// Busy.
		/// </summary>
		public void Tra_0073_0087(TsmHandler oHandler)
		{
			((Cla_0063_0065)oHandler.Owner).Function_1026(oHandler);
			mCurrentState = oLea_0073_0079;
			mCurrentState.ExecuteHandler(oHandler);
		}
		public void Tra_0073_0089(TsmHandler oHandler)
		{
			mCurrentState = oLea_0073_0081;
			mCurrentState.ExecuteHandler(oHandler);
		}
		/// <summary>
		/// Returns OK for the pairs Busy and Again accept, plus port 67 command 9. Every pair not
		/// listed, on any port, yields NOK.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch (PortId)
			{
				case 66:
					switch (Command)
					{
						case 3:
							return TsmProspect.OK;
						case 4:
							return TsmProspect.OK;
						case 7:
							return TsmProspect.OK;
					}
					break;
				case 67:
					switch (Command)
					{
						case 8:
							return TsmProspect.OK;
						case 9:
							return TsmProspect.OK;
					}
					break;
				case 68:
					switch (Command)
					{
						case 11:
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
				case 90:
					Tra_0073_0090(oHandler);
				break;
				case 105:
					Tra_0070_0105(oHandler);
				break;
				case 83:
					Tra_0073_0083(oHandler);
				break;
				case 88:
					Tra_0073_0088(oHandler);
				break;
				case 86:
					Tra_0073_0086(oHandler);
				break;
				case 91:
					Tra_0073_0091(oHandler);
				break;
				case 85:
					Tra_0073_0085(oHandler);
				break;
				case 84:
					Tra_0073_0084(oHandler);
				break;
				case 87:
					Tra_0073_0087(oHandler);
				break;
				case 89:
					Tra_0073_0089(oHandler);
				break;
				default:
					throw new TsmException("Unknown Index " + oHandler.Index);
			}
			return bDelegated;
		}
	}
}
