/*
 * Composite with two children, Howlers and Checker, that also owns its own interface objects for
 * the external ports pp_howlers and rp_slave, each paired with a messager. The constructor creates
 * the children and the port objects. TsmInitialise then binds each messager to this component's
 * Thread and attaches it to its port. TsmConnect copies the id and messager Target from the
 * Howlers child's matching d_ port, and wires Howlers to Checker on the checker ports.
 */
namespace Howlers
{
	public class Com_0018_0060 : TsmRTE.TsmAComponent
	{
		
		
		//-------------
		// Interaction
		//-------------
		//
		// Required ports
		//
		private TsmIPort_ICbSlave TsmPI__rp_slave;
		/// <summary>
		/// This is the messager for rp_slave; it gets its Thread in TsmInitialise and its Target in
		/// TsmConnect.
		/// </summary>
		private TsmRTE.TsmACPort TsmMr__rp_slave;
		//
		// Provided ports
		//
		private TsmIPort_IHowlers TsmPI__pp_howlers;
		/// <summary>
		/// This is the messager for pp_howlers, configured in the same two steps as the rp_slave
		/// messager.
		/// </summary>
		private TsmRTE.TsmASPort TsmMr__pp_howlers;
		public Com_0018_0060(TsmRTE.TsmBase oParent, string sInstanceName) : base()
		{
			TsmName = sInstanceName;
			TsmParent = oParent;
			
			this.Howlers = new Com_0018_0063(this, "Howlers");
			Checker = new Com_0018_0019(this, "Checker");
			
			mNrComponents = 2;
			mComponents = new TsmRTE.TsmComponent[mNrComponents];
			mComponents[0] = this.Howlers;
			mComponents[1] = Checker;
			
			TsmPI__pp_howlers = new TsmIPort_IHowlers(this);
			TsmMr__pp_howlers = new TsmRTE.TsmASPort();
			TsmPI__rp_slave = new TsmIPort_ICbSlave(this);
			TsmMr__rp_slave = new TsmRTE.TsmACPort();
		}
		
		public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName)
		{
			switch (sPortName)
			{
				case "pp_howlers":
				// This returns this component's own port object rather than the child's, so
				// callers go through the messager set up in TsmInitialise.
				return TsmPI__pp_howlers;
				case "rp_slave":
				return TsmPI__rp_slave;
				default:
				{
					throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > System1 )");
				}
			}
		}
		
		public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface)
		{
			switch (sPortName)
			{
				case "pp_howlers":
				// Incoming interfaces are passed down to Howlers under its d_ port names, unlike
				// GetProvidedInterface, which answers from local port objects.
				this.Howlers.SetRequiredInterface(@"d_pp_howlers", oProvidedInterface);
				break;
				case "rp_slave":
				this.Howlers.SetRequiredInterface(@"d_rp_slave", oProvidedInterface);
				break;
				default:
				{
					throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > System1 )");
				}
			}
		}
		
		
		
		
		public override void TsmInitialise(System.Object oObject)
		{
			// The base initialisation runs before this.Thread is read below.
			base.TsmInitialise(oObject);
			
			TsmMr__pp_howlers.Thread = this.Thread;
			TsmPI__pp_howlers.Messager = this.TsmMr__pp_howlers;
			
			TsmMr__rp_slave.Thread = this.Thread;
			TsmPI__rp_slave.Messager = this.TsmMr__rp_slave;
			
		}
		
		public override void TsmConnect(System.Object oObject)
		{
			TsmRTE.TsmInterfacePort rpPort;
			
			rpPort = Howlers.GetProvidedInterface("d_pp_howlers");
			
			// The child's port id is copied so that triggers raised through this port object carry
			// the child's id.
			this.TsmPI__pp_howlers.PortId = rpPort.PortId;
			// rpPort.Messager is dereferenced here, so the child's port must already have a
			// messager when TsmConnect runs.
			this.TsmMr__pp_howlers.Target = rpPort.Messager.Target;
			
			rpPort = Howlers.GetProvidedInterface("d_rp_slave");
			
			this.TsmPI__rp_slave.PortId = rpPort.PortId;
			this.TsmMr__rp_slave.Target = rpPort.Messager.Target;
			
			// The checker link is registered in both directions, with the roles swapped in the
			// second call.
			this.DoAssembly(Howlers, "d_rp_checker", Checker, "d_pp_checker");
			this.DoAssembly(Checker, "d_pp_checker", Howlers, "d_rp_checker");
			
		}
		
		private Com_0018_0063 Howlers;
		private Com_0018_0019 Checker;
	}
}
