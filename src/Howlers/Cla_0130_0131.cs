/*
 * Implements the SlaveClient side of the slave protocol as a runtime class that owns one state
 * machine and two ports. "Port" is both the provided callback port, which receives triggers, and
 * the required ISlave port, which the machine drives. The runtime calls TsmInitialise, TsmConnect
 * and TsmPrepare to wire the messager and enter the machine. After that, each trigger passes
 * through ExecuteTrigger into the machine. Region transitions call back into Function_1007 and
 * Function_1008 to issue Start and Stop on the required port, so SetRequiredInterface must have
 * bound it before those transitions fire.
 */
using System;

using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// class SlaveClientPsm
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Cla_0130_0131 : TsmProtocolClass
    {
        /// <summary>
        /// The only state machine of this class, also stored as the sole element of oFsms.
        /// </summary>
        private Fsm_0131_0133 oFsm_0131_0133;

        /// <summary>
        /// Required slave interface. It stays null until SetRequiredInterface("Port") runs, and
        /// Function_1007 and Function_1008 dereference it.
        /// </summary>
        private TsmIPort_ISlave Port;

        /// <summary>
        /// Provided callback port handed out by GetProvidedInterface. The PortId 132 it receives in
        /// TsmInitialise is the port number the leaf states test in GetProspect and ExecuteTrigger.
        /// </summary>
        private TsmIPort_ICbSlave TsmPI__Port;

        /// <summary>
        /// Messager shared with the provided port. TsmInitialise attaches it to the port, and
        /// TsmConnect gives it this class as target and its internal queue.
        /// </summary>
        private TsmPCPort mPCMessager;

        // Constructor
        public Cla_0130_0131( TsmBase oParent, string sInstanceName )
        {
            TsmName = sInstanceName;
            TsmParent = oParent;
            oFsm_0131_0133 = new Fsm_0131_0133( this );

            TsmPI__Port = new TsmIPort_ICbSlave( this );

            mPCMessager = new TsmPCPort();

            oFsms = new TsmFsm[1];
            oFsms[0] = oFsm_0131_0133;
        }

        public override TsmInterfacePort GetProvidedInterface( string sPortName )
        {
            // Only the exact name "Port" is served. Any other name, null included, falls through
            // to the exception below.
            switch( sPortName )
            {
                case "Port":
                    return TsmPI__Port;

                default:
                    break;
            }

            throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > SlaveProtocol > SlaveClient )");
        }

        public override void SetRequiredInterface( string sPortName, TsmInterfacePort oProvidedInterface )
        {
            switch( sPortName )
            {
                case "Port":
                    // The cast throws if the supplied interface is not a TsmIPort_ISlave. Setting
                    // Source names this instance as the caller on that port.
                    Port = ( TsmIPort_ISlave )oProvidedInterface;
                    Port.Source = this;
                
                    return;

                default:
                    break;
            }

            throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > SlaveProtocol > SlaveClient )");
        }

        public override void ExecuteTrigger( TsmTrigger oTrigger )
        {
            // SnapCall holds the trigger snapshot only while the machine processes this trigger,
            // and it is cleared together with SnapState afterwards.
            SnapCall = oTrigger.Snap();

            TsmHandler oHandler = new TsmHandler( this, oTrigger );
            oFsm_0131_0133.ExecuteTriggerFsm( oHandler );
            SnapCall = "";
            SnapState = null;
        }

        /// <summary>
        /// Run by the region on transition 143, just before it enters Starting. The handler
        /// argument is not used.
        /// </summary>
        public void Function_1007( TsmHandler oHandler )
        {
            Port.Start();
        }

        /// <summary>
        /// Run by the region on transition 144, which leads from Busy to Stopping. The handler
        /// argument is not used.
        /// </summary>
        public void Function_1008( TsmHandler oHandler )
        {
            Port.Stop();
        }

        public override void TsmInitialise( object oObject )
        {
            // 132 is the port id that the leaf states match in GetProspect and ExecuteTrigger, so
            // these numbers must stay equal.
            TsmPI__Port.PortId = 132;
            TsmPI__Port.Messager = mPCMessager;
        }

        public override void TsmConnect( object oObject )
        {
            mPCMessager.Target = this;
            // The connect argument is cast to TsmIntQueue, so an object of any other type throws
            // here.
            mPCMessager.IntQueue = ( TsmIntQueue )oObject;
        }

        public override void TsmPrepare( object oObject )
        {
            // An ENTER action passed to the machine starts its initial entry, which reaches the
            // region and its initial pseudostate.
            TsmHandler oHandler = new TsmHandler( this );
            oHandler.Action = TsmHandlerAction.ENTER;
            oFsm_0131_0133.ExecuteHandler( oHandler );
        }
    }
}
