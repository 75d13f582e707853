using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

[GeneratedCode("wsdl", "2.0.50727.3038"), DebuggerStepThrough]
public sealed class FetchCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal FetchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
        this.results = results;
    }
}
