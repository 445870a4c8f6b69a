/*
 * Trigger for Stop, passing command 13 to its base constructor.
 */
namespace Howlers
{
	public class TsmTrigger_ISlave___Stop : TsmRTE.TsmTrigger
	{
		public TsmTrigger_ISlave___Stop() : base(13)
		{
		}
	}
}
