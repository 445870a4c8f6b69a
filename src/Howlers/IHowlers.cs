/*
 * Howlers command set: five void commands, plus GetInfo, which returns an int.
 */
using TsmRTE;

namespace Howlers
{
    public interface IHowlers 
    {
	int GetInfo ();
	void Pause ();
	void Slow ();
	void Start ();
	void Stop ();
	void Test ();
    }
}
