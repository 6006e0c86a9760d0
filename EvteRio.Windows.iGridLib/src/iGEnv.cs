namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Names of the design-time assembly used in the attribute strings of the library's types.
    /// A type name is built as "EvteRio.Windows.iGridLib.Design" + DesignAssemblySuffix + ".TypeName"
    /// + DesignAssemblyStrongName.
    /// </summary>
    internal static class iGEnv
    {
        /// <summary>The part of the design namespace after "EvteRio.Windows.iGridLib.Design".</summary>
        internal const string DesignAssemblySuffix = "";

        /// <summary>The assembly part of a design type's assembly-qualified name.</summary>
        internal const string DesignAssemblyStrongName = ", EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0";
    }
}
