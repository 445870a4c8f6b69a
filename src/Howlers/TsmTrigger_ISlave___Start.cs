/*
 * Trigger for Start, passing command 12 to its base constructor.
 */
namespace Howlers
{
	public class TsmTrigger_ISlave___Start : TsmRTE.TsmTrigger
	{
		public TsmTrigger_ISlave___Start() : base(12)
		{
		}
	}
}
