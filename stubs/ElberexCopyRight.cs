// Stand-in for ElberexCopyRight, the hook of an outside code-protection runtime that the
// project's static constructors call. That runtime is not part of the project; this stand-in
// does nothing.

/// <summary>Stand-in for the code-protection runtime's start hook: does nothing.</summary>
public static class ElberexCopyRight
{
    public static void Startup()
    {
    }
}
