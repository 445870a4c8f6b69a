using TsmRTE;
namespace Howlers {
    /// <summary>
    /// Root component "Xmi" owning two execution environments; mNrComponents must equal the array
    /// length.
    /// </summary>
    public class TsmSystem : TsmExecComponent 
    {
	private Com_0002_0008 ExecEnv1;
	private Com_0002_0003 ExecEnv2;

	public TsmSystem (TsmBase oParent) 
        {
	    TsmName   = "Xmi";
	    TsmParent = oParent;

	    mNrComponents = 2;
	    mComponents   = new TsmComponent[mNrComponents];

	    ExecEnv1 = new Com_0002_0008 (this, "ExecEnv1");
	    mComponents[0] = ExecEnv1;

	    ExecEnv2 = new Com_0002_0003 (this, "ExecEnv2");
	    mComponents[1] = ExecEnv2;
	}
}
}
