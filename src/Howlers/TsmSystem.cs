using TsmRTE;
namespace Howlers {
    /// <summary>
    /// Root component "Xmi" owning one execution environment; mNrComponents must equal the array
    /// length.
    /// </summary>
    public class TsmSystem : TsmExecComponent 
    {
	private Com_0002_0008 ExecEnv1;

	public TsmSystem (TsmBase oParent) 
        {
	    TsmName   = "Xmi";
	    TsmParent = oParent;

	    mNrComponents = 1;
	    mComponents   = new TsmComponent[1];

	    ExecEnv1 = new Com_0002_0008 (null, "ExecEnv1");
	    mComponents[0] = ExecEnv1;
	}
}
}
