/*
 * Trigger for Check, passing command 1 to its base constructor.
 */
namespace Howlers
{
	public class TsmTrigger_IChecker___Check : TsmRTE.TsmTrigger
	{
		public TsmTrigger_IChecker___Check() : base(1)
		{
		}
	}
}
