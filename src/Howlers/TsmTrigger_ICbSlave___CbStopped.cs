/*
 * Trigger for CbStopped, passing command 10 to its base constructor.
 */
namespace Howlers
{
	public class TsmTrigger_ICbSlave___CbStopped : TsmRTE.TsmTrigger
	{
		public TsmTrigger_ICbSlave___CbStopped() : base(10)
		{
		}
	}
}
