namespace System.Diagnostics.Contracts
{
    /// <summary>
    /// <see cref="Assembly" />  that contains contract declarations
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    internal class ContractDeclarativeAssemblyAttribute:Attribute
    {

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="T:System.Diagnostics.Contracts.ContractDeclarativeAssemblyAttribute" /> class.
        /// </summary>
        public ContractDeclarativeAssemblyAttribute()
        {
        }

        #endregion
    }

    /// <summary>
    /// Declared in the System.Diagnostics.Contracts namespace, so calls to Contract.Requires in
    /// this assembly bind here.
    /// </summary>
    internal sealed class Contract
    {
        #region Static Methods
        /// <summary>
        /// When placed before a method, indicates that if condition is false then an exception of type TException must be thrown.
        /// </summary>
        /// <typeparam name="TException">An Exception type that derives from the Base Class Library type <see cref="ArgumentException" />. For example:
        /// public void WriteLine (string value) {     Contract.Requires&lt;ArgumentNullException&gt;(value != null, "value"); }.</typeparam>
        /// <param name="condition">A Boolean expression representing a precondition for the method.</param>
        /// <param name="userSuppliedString">A string to be displayed to the user if the precondition fails. Usually makes use of SR.Get(string ).</param>
        /// <param name="sourceText">The source text of the contract condition.</param>
        public static void Requires<TException>(bool condition, string userSuppliedString, string sourceText) where TException : Exception
        {
            
        }

        #endregion
    }
}
