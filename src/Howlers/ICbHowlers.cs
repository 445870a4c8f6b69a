/*
 * Five parameterless callbacks: paused, slowed, started, stopped and out of sync.
 */
using TsmRTE;
namespace Howlers
{
    public interface ICbHowlers 
    {
	void CbPaused ();
	void CbSlowed ();
	void CbStarted ();
	void CbStopped ();
	void CbOutSync ();
    }
}
