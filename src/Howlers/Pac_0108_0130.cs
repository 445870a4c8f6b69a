/*
 * Package node named SlaveProtocol in the runtime element tree.
 */
using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Pac_0108_0130 : TsmPackage
    {
        /// <summary>
        /// Sets only its name and parent. The name matches the SlaveProtocol segment of the path in
        /// Cla_0130_0131's exception messages.
        /// </summary>
        public Pac_0108_0130( TsmBase oParent )
        {
            TsmName = "SlaveProtocol";
            TsmParent = oParent;
        }
    }
}
