namespace Reconciler
{
    // Documentation texts that the command dialogs show in their documentation tab.
    internal static class Help
    {
        public const string MajorUpdate =
            "MAJOR UPDATE\r\n\r\n" +
            "The registry holds an endpoint that the database does not know yet, or whose service " +
            "(API) no longer matches the one recorded in the database.\r\n\r\n" +
            "ACCEPT adds the endpoint to the API shown: a new API, a new API version or an API " +
            "already deployed by the providing application.\r\n" +
            "HOLD keeps the command for later; HOLD AND CANCEL ALL stops the review of the remaining " +
            "commands.\r\n" +
            "The options let you ignore the service (API) name found in the WSDL, or an address " +
            "that differs from the host recorded for the providing application.";
    }

    internal static class TypeExtensions
    {
        // Type.IsAssignableTo exists from .NET 5 on; this gives the same answer on net48.
        public static bool IsAssignableTo(this Type type, Type target) => target != null && target.IsAssignableFrom(type);
    }
}
