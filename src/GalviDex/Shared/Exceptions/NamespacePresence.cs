namespace GalviDex.Shared.Exceptions
{
    // Imported by DXSearchTranslator.cs without using a member; this keeps the namespace present.
    internal static class NamespacePresence { }
}
