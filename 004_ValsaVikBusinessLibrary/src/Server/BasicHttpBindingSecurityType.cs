/*
 * Two-valued enum naming a basic HTTP binding security choice.
 */
namespace ValsaVik.Business.Library.Server
{
    public enum BasicHttpBindingSecurityType
    {
        /// <summary>
        /// Default is 0, so unassigned fields read as Default.
        /// </summary>
        Default, Certificate
    }
}
