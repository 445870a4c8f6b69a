/*
 * Mutable record passed through the state tree for one step. It carries the trigger in, and brings
 * out the requested action, transition index, prospect, taken flag and TAC sub-machine.
 */
namespace TsmRTE
{
	public class TsmHandler
	{
		public TsmClass Owner;

		public TsmTrigger Trigger;

		public TsmHandlerAction Action = TsmHandlerAction.NONE;

		public int Index = -1;

		public TsmProspect Prospect = TsmProspect.NOK;

		public bool bTaken = false;

		public TsmSubFsm TacSubFsm;

		public TsmHandler()
		{
		}

		public TsmHandler(TsmClass oOwner)
		{
			Owner = oOwner;
		}

		public TsmHandler(TsmClass oOwner, TsmTrigger oTrigger)
		{
			Owner = oOwner;
			Trigger = oTrigger;
		}
	}
}
