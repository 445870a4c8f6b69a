/*
 * State machine named SlaveClientPsm, owned by Cla_0130_0131, holding exactly one region. It
 * declares no transitions of its own, because all state changes are resolved inside Reg_0133_0134
 * and its states. Its entry only marks it visited.
 */
using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// Fsm SlaveClientPsm
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Fsm_0131_0133 : TsmFsm
    {
        /// <summary>
        /// The single region, also registered in mRegions so that the base machine can reach it.
        /// </summary>
        private Reg_0133_0134 oReg_0133_0134;

        // Constructor
        public Fsm_0131_0133( TsmBase oParent )
        {
            TsmName = "SlaveClientPsm";
            TsmParent = oParent;
            oReg_0133_0134 = new Reg_0133_0134( this );

            mRegions.Add( oReg_0133_0134 );
            // No machine-level transitions exist, so no mTransitions array is allocated here.
            mNrTransitions = 0;
        }

        // Selection Functions
        public override void AtEntry( TsmHandler oHandler ) // Abstract from TsmBase
        {
            // bVisit marks this element as reached; every state in these files sets the same flag
            // on entry.
            bVisit = true;
        }
    }
}
