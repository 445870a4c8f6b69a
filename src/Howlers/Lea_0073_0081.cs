/*
 * Leaf state Test, entered either by transition 85 from Busy or by 89 from Again, with no trigger
 * handling. Whichever entry runs, Initial sets transition 88 toward Again instead of reporting OK.
 * Test and Again have no other outgoing transitions of their own, so after 85 the state alternates
 * between them for as long as checker callbacks arrive.
 */
using System;
using TsmRTE;
namespace Howlers
{
	public class Lea_0073_0081 : TsmLeaf
	{
		public Lea_0073_0081(TsmBase oParent)
		{
			TsmName = "Test";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(88, "( HowlersFsm >> Active >> Test ) => ( HowlersFsm >> Active >> Again )");
		}
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 88;
			mTransitions[0].bVisit = true;
		}
		public void Tra_0073_0085(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}
		public void Tra_0073_0089(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}
		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bDelegated = false;
			switch (oHandler.Index)
			{
				case 88:
					bDelegated = true;
				break;
				case 85:
					Tra_0073_0085(oHandler);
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
