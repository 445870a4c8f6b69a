/*
 * Slave command contract with two parameterless operations, Start and Stop.
 */
using TsmRTE;

namespace Howlers
{
    // Interfaces
    public interface ISlave 
    {
	void Start ();
	void Stop ();
    }
}
