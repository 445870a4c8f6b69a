/*
 * Trigger for CbOutSync, passing command 8 to its base constructor.
 */
namespace Howlers
{
	public class TsmTrigger_ICbSlave___CbOutSync : TsmRTE.TsmTrigger
	{
		public TsmTrigger_ICbSlave___CbOutSync() : base(8)
		{
		}
	}
}
