/*
 * Defines one trigger type for each ICbHowlers callback, each with a fixed command number from 14
 * to 18, and a port class that implements ICbHowlers. Each callback on the port follows the same
 * steps. It builds its trigger, records the call with TsmRecorder, stamps the trigger with this
 * port's PortId, and marks it foreign when no Source is set. It then hands the trigger to
 * Messager.Handle. PortId and Messager must be assigned before any callback, since every method
 * reads PortId and calls Handle on Messager.
 */
using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// Command 14; the constructor passes it to the TsmTrigger base.
    /// </summary>
    public class TsmTrigger_ICbHowlers___CbPaused : TsmTrigger
    {
        public TsmTrigger_ICbHowlers___CbPaused()
                        : base( 14 )
        {
        }
    }

    /// <summary>
    /// Command 15.
    /// </summary>
    public class TsmTrigger_ICbHowlers___CbSlowed : TsmTrigger
    {
        public TsmTrigger_ICbHowlers___CbSlowed()
                        : base( 15 )
        {
        }
    }

    /// <summary>
    /// Command 16.
    /// </summary>
    public class TsmTrigger_ICbHowlers___CbStarted : TsmTrigger
    {
        public TsmTrigger_ICbHowlers___CbStarted()
                        : base( 16 )
        {
        }
    }

    /// <summary>
    /// Command 17.
    /// </summary>
    public class TsmTrigger_ICbHowlers___CbStopped : TsmTrigger
    {
        public TsmTrigger_ICbHowlers___CbStopped()
                        : base( 17 )
        {
        }
    }

    /// <summary>
    /// Command 18. The five numbers must stay distinct so that states can tell the callbacks apart.
    /// </summary>
    public class TsmTrigger_ICbHowlers___CbOutSync : TsmTrigger
    {
        public TsmTrigger_ICbHowlers___CbOutSync()
                        : base( 18 )
        {
        }
    }

    /// <summary>
    /// ICbHowlers - Folders
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class TsmIPort_ICbHowlers : TsmInterfacePort
    , ICbHowlers
    {
        /// <summary>
        /// Only name and parent are set here; PortId and Messager are assigned from outside.
        /// </summary>
        public TsmIPort_ICbHowlers( TsmBase oParent )
        {
            TsmName = "ICbHowlers";
            TsmParent = oParent;
        }

        public virtual void CbPaused()
        {
            TsmTrigger_ICbHowlers___CbPaused oTrigger = new TsmTrigger_ICbHowlers___CbPaused();
            // The call is recorded before the trigger is built and dispatched, so it is logged
            // even if handling throws.
            TsmRecorder.AddCall( "CbPaused", Source, Messager );
            oTrigger.PortId = PortId;
            // A trigger counts as foreign exactly when this port has no Source.
            oTrigger.IsForeign = ( Source == null );
            // Dispatch ends each callback, and the method returns no result.
            Messager.Handle( oTrigger );
        }

        public virtual void CbSlowed()
        {
            TsmTrigger_ICbHowlers___CbSlowed oTrigger = new TsmTrigger_ICbHowlers___CbSlowed();
            TsmRecorder.AddCall( "CbSlowed", Source, Messager );
            oTrigger.PortId = PortId;
            oTrigger.IsForeign = ( Source == null );
            Messager.Handle( oTrigger );
        }

        public virtual void CbStarted()
        {
            TsmTrigger_ICbHowlers___CbStarted oTrigger = new TsmTrigger_ICbHowlers___CbStarted();
            TsmRecorder.AddCall( "CbStarted", Source, Messager );
            oTrigger.PortId = PortId;
            oTrigger.IsForeign = ( Source == null );
            Messager.Handle( oTrigger );
        }

        public virtual void CbStopped()
        {
            TsmTrigger_ICbHowlers___CbStopped oTrigger = new TsmTrigger_ICbHowlers___CbStopped();
            TsmRecorder.AddCall( "CbStopped", Source, Messager );
            oTrigger.PortId = PortId;
            oTrigger.IsForeign = ( Source == null );
            Messager.Handle( oTrigger );
        }

        public virtual void CbOutSync()
        {
            TsmTrigger_ICbHowlers___CbOutSync oTrigger = new TsmTrigger_ICbHowlers___CbOutSync();
            TsmRecorder.AddCall( "CbOutSync", Source, Messager );
            oTrigger.PortId = PortId;
            oTrigger.IsForeign = ( Source == null );
            Messager.Handle( oTrigger );
        }
    }
}
