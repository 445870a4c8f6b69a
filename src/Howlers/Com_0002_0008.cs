/*
 * Composite of three child components whose TsmConnect wires them in pairs: Ui with MySystem1 on
 * the howlers ports, and MySystem1 with Slave on the slave ports. The children are created in the
 * constructor and stored in fields that TsmConnect reads.
 */
namespace Howlers
{
	public class Com_0002_0008 : TsmRTE.TsmPComponent
	{
		
		public Com_0002_0008(TsmRTE.TsmBase oParent, string sInstanceName) : base()
		{
			TsmName = sInstanceName;
			TsmParent = oParent;
			
			MySystem1 = new Com_0018_0060(this, "MySystem1");
			Ui = new Com_0008_0007(this, "Ui");
			Slave = new Com_0008_0009(this, "Slave");
			
			// The count must match the entries filled below; the children are registered in the
			// order MySystem1, Ui, Slave.
			mNrComponents = 3;
			mComponents = new TsmRTE.TsmComponent[mNrComponents];
			mComponents[0] = MySystem1;
			mComponents[1] = Ui;
			mComponents[2] = Slave;
			
		}
		
		public override void TsmConnect(System.Object oObject)
		{
			// Each port pair appears twice with the roles swapped, once for each end of the link.
			this.DoAssembly(Ui, "rp_howlers", MySystem1, "pp_howlers");
			this.DoAssembly(MySystem1, "pp_howlers", Ui, "rp_howlers");
			this.DoAssembly(MySystem1, "rp_slave", Slave, "pp_slave");
			this.DoAssembly(Slave, "pp_slave", MySystem1, "rp_slave");
			
		}
		
		//--------------
		// Composition 
		//--------------
		private Com_0018_0060 MySystem1;
		private Com_0008_0007 Ui;
		private Com_0008_0009 Slave;
	}
}
