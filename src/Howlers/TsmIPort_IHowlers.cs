/*
 * Defines one trigger type for each IHowlers command, with fixed command numbers from 2 to 7, and
 * a port class that implements IHowlers. Each method builds its trigger, records the call, stamps
 * the trigger with PortId, marks it foreign when Source is null, and passes it to Messager.Handle.
 * GetInfo is the only method with a result: it reads _RetVal from its trigger after Handle
 * returns. PortId and Messager must be assigned before use, since every method reads them.
 */
using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    public class TsmTrigger_IHowlers___GetInfo : TsmTrigger
    {
        /// <summary>
        /// Result slot for GetInfo, meant to be filled while the trigger is handled. If nothing
        /// writes it, it keeps the int default of 0.
        /// </summary>
        public int _RetVal;

        /// <summary>
        /// Command 2; each trigger type here passes its own number to the base.
        /// </summary>
        public TsmTrigger_IHowlers___GetInfo()
                        : base( 2 )
        {
        }
    }

    public class TsmTrigger_IHowlers___Pause : TsmTrigger
    {
        public TsmTrigger_IHowlers___Pause()
                        : base( 3 )
        {
        }
    }

    public class TsmTrigger_IHowlers___Slow : TsmTrigger
    {
        public TsmTrigger_IHowlers___Slow()
                        : base( 4 )
        {
        }
    }

    public class TsmTrigger_IHowlers___Start : TsmTrigger
    {
        public TsmTrigger_IHowlers___Start()
                        : base( 5 )
        {
        }
    }

    public class TsmTrigger_IHowlers___Stop : TsmTrigger
    {
        public TsmTrigger_IHowlers___Stop()
                        : base( 6 )
        {
        }
    }

    public class TsmTrigger_IHowlers___Test : TsmTrigger
    {
        /// <summary>
        /// Command 7, the last of this set. Numbers 2 to 7 do not overlap the callback commands 14
        /// to 18.
        /// </summary>
        public TsmTrigger_IHowlers___Test()
                        : base( 7 )
        {
        }
    }

    /// <summary>
    /// IHowlers - Folders
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class TsmIPort_IHowlers : TsmInterfacePort
    , IHowlers
    {
        /// <summary>
        /// Only name and parent are set here; PortId, Source and Messager come from outside.
        /// </summary>
        public TsmIPort_IHowlers( TsmBase oParent )
        {
            TsmName = "IHowlers";
            TsmParent = oParent;
        }

        public virtual int GetInfo()
        {
            TsmTrigger_IHowlers___GetInfo oTrigger = new TsmTrigger_IHowlers___GetInfo();
            TsmRecorder.AddCall( "GetInfo", Source, Messager );
            oTrigger.PortId = PortId;
            oTrigger.IsForeign = ( Source == null );
            Messager.Handle( oTrigger );
            // The value comes from the trigger after Handle returns. For example, if handling
            // stores 5 in _RetVal, GetInfo returns 5; if handling stores nothing, it returns 0.
            return oTrigger._RetVal;
        }

        public virtual void Pause()
        {
            TsmTrigger_IHowlers___Pause oTrigger = new TsmTrigger_IHowlers___Pause();
            TsmRecorder.AddCall( "Pause", Source, Messager );
            oTrigger.PortId = PortId;
            // IsForeign is true exactly when this port has no Source.
            oTrigger.IsForeign = ( Source == null );
            Messager.Handle( oTrigger );
        }

        public virtual void Slow()
        {
            TsmTrigger_IHowlers___Slow oTrigger = new TsmTrigger_IHowlers___Slow();
            TsmRecorder.AddCall( "Slow", Source, Messager );
            oTrigger.PortId = PortId;
            oTrigger.IsForeign = ( Source == null );
            Messager.Handle( oTrigger );
        }

        public virtual void Start()
        {
            TsmTrigger_IHowlers___Start oTrigger = new TsmTrigger_IHowlers___Start();
            TsmRecorder.AddCall( "Start", Source, Messager );
            oTrigger.PortId = PortId;
            oTrigger.IsForeign = ( Source == null );
            Messager.Handle( oTrigger );
        }

        public virtual void Stop()
        {
            TsmTrigger_IHowlers___Stop oTrigger = new TsmTrigger_IHowlers___Stop();
            TsmRecorder.AddCall( "Stop", Source, Messager );
            oTrigger.PortId = PortId;
            oTrigger.IsForeign = ( Source == null );
            Messager.Handle( oTrigger );
        }

        public virtual void Test()
        {
            TsmTrigger_IHowlers___Test oTrigger = new TsmTrigger_IHowlers___Test();
            TsmRecorder.AddCall( "Test", Source, Messager );
            oTrigger.PortId = PortId;
            oTrigger.IsForeign = ( Source == null );
            // Like the other void commands, Test returns once Handle returns and gives back no
            // result.
            Messager.Handle( oTrigger );
        }
    }
}
