/*
 * Three parameterless callbacks for the slave side: out of sync, started, stopped.
 */
using TsmRTE;

namespace Howlers
{
    // Interfaces
    public interface ICbSlave 
    {
	void CbOutSync ();
	void CbStarted ();
	void CbStopped ();
    }
}
