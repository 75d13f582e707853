/*
 * Carries the raw result array of a finished asynchronous operation call, while the error, cancel
 * flag and user state stay with AsyncCompletedEventArgs.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

[DebuggerStepThrough, GeneratedCode("wsdl", "2.0.50727.3038")]
public sealed class OperationCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal OperationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
        this.results = results;
    }
}
