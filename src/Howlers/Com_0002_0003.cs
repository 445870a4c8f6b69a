namespace Howlers
{
	/// <summary>
	/// Second deployment that builds the system, the UI stub, the slave stub and the checker stub
	/// and wires them together.
	/// </summary>
	public class Com_0002_0003 : TsmRTE.TsmPComponent
	{
		
		public Com_0002_0003(TsmRTE.TsmBase oParent, string sInstanceName) : base()
		{
			TsmName = sInstanceName;
			TsmParent = oParent;
			
			MySystem2 = new Com_0018_0106(this, "MySystem2");
			Ui = new Com_0003_0001(this, "Ui");
			Slave = new Com_0003_0003(this, "Slave");
			Checker = new Com_0003_0005(this, "Checker");
			
			mNrComponents = 4;
			mComponents = new TsmRTE.TsmComponent[mNrComponents];
			mComponents[0] = MySystem2;
			mComponents[1] = Ui;
			mComponents[2] = Slave;
			mComponents[3] = Checker;
			
		}
		
		public override void TsmConnect(System.Object oObject)
		{
			// Each link is assembled both ways so both ends receive the other's provided
			// interface.
			this.DoAssembly(Ui, "rp_howlers", MySystem2, "pp_howlers");
			this.DoAssembly(MySystem2, "pp_howlers", Ui, "rp_howlers");
			this.DoAssembly(MySystem2, "rp_slave", Slave, "pp_slave");
			this.DoAssembly(Slave, "pp_slave", MySystem2, "rp_slave");
			this.DoAssembly(MySystem2, "rp_checker", Checker, "pp_checker");
			this.DoAssembly(Checker, "pp_checker", MySystem2, "rp_checker");
			
		}
		
		//--------------
		// Composition 
		//--------------
		private Com_0018_0106 MySystem2;
		private Com_0003_0001 Ui;
		private Com_0003_0003 Slave;
		private Com_0003_0005 Checker;
	}
}
