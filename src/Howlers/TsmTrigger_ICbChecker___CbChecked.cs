/*
 * Trigger for CbChecked, passing command 11 to its base constructor.
 */
namespace Howlers
{
	public class TsmTrigger_ICbChecker___CbChecked : TsmRTE.TsmTrigger
	{
		public TsmTrigger_ICbChecker___CbChecked() : base(11)
		{
		}
	}
}
