/*
 * The single region of SlaveClientPsm, which owns its five states and performs every move between
 * them. The states pass the transition index in the handler when they request a cross transition.
 * ExecuteTransition then picks the matching Tra method, which makes the target current and passes
 * the same handler into it. The target enters itself through its own case for that index. The
 * cycle runs 140 into Lea_0134_0136, 143 into Starting, 142 into Busy, 144 into Stopping, and 145
 * back to Lea_0134_0136. Transitions 143 and 144 also call Function_1007 and Function_1008 on the
 * owning class before the switch.
 */
using System;

using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// Region SlaveClientPsm.Region
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Reg_0133_0134 : TsmRegion
    {
        /// <summary>
        /// Initial pseudostate, stored at mStates[0] and started by Initial.
        /// </summary>
        private Ini_0134_0135 oIni_0134_0135;

        private Lea_0134_0136 oLea_0134_0136;

        private Lea_0134_0137 oLea_0134_0137;

        private Lea_0134_0138 oLea_0134_0138;

        private Lea_0134_0139 oLea_0134_0139;

        // Constructor
        public Reg_0133_0134( TsmBase oParent )
        {
            TsmName = "";
            TsmParent = oParent;
            oIni_0134_0135 = new Ini_0134_0135( this );

            oLea_0134_0136 = new Lea_0134_0136( this );

            oLea_0134_0137 = new Lea_0134_0137( this );

            oLea_0134_0138 = new Lea_0134_0138( this );

            oLea_0134_0139 = new Lea_0134_0139( this );

            // mNrStates must equal the number of states assigned below, or the array will not hold
            // them all.
            mNrStates = 5;
            mStates = new TsmState[mNrStates];
            mStates[0] = oIni_0134_0135;
            mStates[1] = oLea_0134_0136;
            mStates[2] = oLea_0134_0137;
            mStates[3] = oLea_0134_0138;
            mStates[4] = oLea_0134_0139;
        }

        // Functions
        public override void Initial( TsmHandler oHandler )
        {
            // Resetting mbFinal makes a re-entered region count as not finished. The ENTER action
            // is then handed to the initial pseudostate.
            mbFinal = false;
            oHandler.Action = TsmHandlerAction.ENTER;
            oIni_0134_0135.ExecuteHandler( oHandler );
        }

        public void Tra_0134_0140( TsmHandler oHandler ) // from Ini_0134_0135 to Lea_0134_0136
        {
            // mCurrentState is set before the handler is passed on, so the target becomes current
            // before it enters.
            mCurrentState = oLea_0134_0136;
            mCurrentState.ExecuteHandler( oHandler );
        }

        public void Tra_0134_0143( TsmHandler oHandler ) // from Lea_0134_0136 to Lea_0134_0137
        {
            (( Cla_0130_0131 )oHandler.Owner).Function_1007( oHandler );
            mCurrentState = oLea_0134_0137;
            mCurrentState.ExecuteHandler( oHandler );
        }

        public void Tra_0134_0144( TsmHandler oHandler ) // from Lea_0134_0138 to Lea_0134_0139
        {
            (( Cla_0130_0131 )oHandler.Owner).Function_1008( oHandler );
            mCurrentState = oLea_0134_0139;
            mCurrentState.ExecuteHandler( oHandler );
        }

        public void Tra_0134_0142( TsmHandler oHandler ) // from Lea_0134_0137 to Lea_0134_0138
        {
            mCurrentState = oLea_0134_0138;
            mCurrentState.ExecuteHandler( oHandler );
        }

        public void Tra_0134_0145( TsmHandler oHandler ) // from Lea_0134_0139 to Lea_0134_0136
        {
            // Returns to Lea_0134_0136 after Stopping's command 10, which closes the cycle.
            mCurrentState = oLea_0134_0136;
            mCurrentState.ExecuteHandler( oHandler );
        }

        /// <summary>
        /// The union of what the region can act on: native commands 143 and 144, and commands 8, 9
        /// and 10 on port 132. For example, (132, 9) is OK here even though only Starting acts on
        /// it.
        /// </summary>
        public override TsmProspect GetProspect( int PortId, int Command )
        {
            switch( PortId )
            {
                case TsmClass.NativePortId:
                    {
                        switch( Command )
                        {
                            case 143:
                                return TsmProspect.OK;

                            case 144:
                                return TsmProspect.OK;

                            default:
                                break;
                        }

                        break;
                    }

                case 132:
                    {
                        switch( Command )
                        {
                            case 8:
                                return TsmProspect.OK;

                            case 9:
                                return TsmProspect.OK;

                            case 10:
                                return TsmProspect.OK;

                            default:
                                break;
                        }

                        break;
                    }

                default:
                    break;
            }

            return TsmProspect.NOK;
        }

        /// <summary>
        /// All five indices are carried out by the region itself, so bDelegated stays false.
        /// </summary>
        public override bool ExecuteTransition( TsmHandler oHandler )
        {
            bool bDelegated = false;

            switch( oHandler.Index )
            {
                case 140:
                    Tra_0134_0140( oHandler ); // from Ini_0134_0135 to Lea_0134_0136
                
                    break;
    
                case 143:
                    Tra_0134_0143( oHandler ); // from Lea_0134_0136 to Lea_0134_0137
                
                    break;
    
                case 144:
                    Tra_0134_0144( oHandler ); // from Lea_0134_0138 to Lea_0134_0139
                
                    break;
    
                case 142:
                    Tra_0134_0142( oHandler ); // from Lea_0134_0137 to Lea_0134_0138
                
                    break;
    
                case 145:
                    Tra_0134_0145( oHandler ); // from Lea_0134_0139 to Lea_0134_0136
                
                    break;
    
                default:
                    // An index not in the cycle above throws TsmException.
                    throw new TsmException( "Unknown Index " + oHandler.Index );
            }

            return bDelegated;
        }
    }
}
