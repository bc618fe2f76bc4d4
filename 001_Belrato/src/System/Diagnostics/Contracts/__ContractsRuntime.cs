/*
 * Checks a precondition. When it fails, it raises the contract-failed event and throws an
 * exception of the requested type, built by reflection.
 */
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Runtime.ConstrainedExecution;

namespace System.Diagnostics.Contracts
{
    static internal class __ContractsRuntime
    {
        [DebuggerNonUserCode, ReliabilityContract(Consistency.WillNotCorruptState, Cer.MayFail)]
        internal static void Requires<TException>(bool condition, string message, string conditionText) where TException : Exception
        {
            if (!condition)
            {
                // The text returned here becomes the exception message in every branch below.
                string resultFailureMessage = ContractHelper.RaiseContractFailedEvent(ContractFailureKind.Precondition, message, conditionText, null);

                Exception exceptionToThrow = null;
                var genericExceptionConstructor = typeof (TException).GetConstructor(new Type[] {typeof (string), typeof (string)});
                if (genericExceptionConstructor != null)
                {
                    // ArgumentNullException(paramName, message) takes the parameter name first,
                    // while ArgumentException(message, paramName) takes the message first, so the
                    // first parameter's name decides the argument order. Example:
                    // HandleExceptionAsync with a null task passes a null message, so the
                    // ArgumentNullException gets a null paramName and the failure text as its
                    // message.
                    if (genericExceptionConstructor.GetParameters()[0].Name == "paramName")
                    {
                        exceptionToThrow = genericExceptionConstructor.Invoke(new object[] {message, resultFailureMessage}) as Exception;
                    }
                    else
                    {
                        exceptionToThrow = genericExceptionConstructor.Invoke(new object[] {resultFailureMessage, message}) as Exception;
                    }
                }
                else
                {
                    var stringConstructor = typeof(TException).GetConstructor(new Type[] { typeof(string) });
                    if (stringConstructor != null)
                    {
                        exceptionToThrow = stringConstructor.Invoke(new object[] {resultFailureMessage}) as Exception;
                    }
                }

                // Falls back to ArgumentException when TException has neither a (string, string)
                // nor a (string) constructor.
                if (exceptionToThrow == null)
                {
                    throw new ArgumentException(resultFailureMessage, message);
                }
                throw exceptionToThrow;

            }
        }
    }
}
