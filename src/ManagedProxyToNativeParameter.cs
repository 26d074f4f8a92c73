/// <summary>
/// How a converter treats a null proxy. The default refuses it.
/// </summary>
internal enum ManagedProxyToNativeOption
{
    ManagedProxyToNativeOption_Default,
    // A null proxy is allowed and a null pointer is written.
    ManagedProxyToNativeOption_InsertNullPtr
}

/// <summary>
/// The argument a converter works on: its name, reported when a null proxy is refused, and the
/// null option.
/// </summary>
internal class ManagedProxyToNativeParameter
{
    internal ManagedProxyToNativeParameter(string argName, ManagedProxyToNativeOption option)
    {
        ArgName = argName;
        Option = option;
    }

    internal string ArgName { get; }
    internal ManagedProxyToNativeOption Option { get; }

    public override string ToString() => "The argument \"" + ArgName + "\" may not be null.";
}
