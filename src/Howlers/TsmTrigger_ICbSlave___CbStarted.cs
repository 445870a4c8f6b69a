/*
 * Trigger for CbStarted, passing command 9 to its base constructor.
 */
namespace Howlers
{
	public class TsmTrigger_ICbSlave___CbStarted : TsmRTE.TsmTrigger
	{
		public TsmTrigger_ICbSlave___CbStarted() : base(9)
		{
		}
	}
}
