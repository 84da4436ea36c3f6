using System;
using System.Linq;
using System.Reflection;

namespace Tools
{
    public static class VersionManager
    {
        /// <summary>
        /// The value of the ProductVersion attribute of the program's assembly (the loaded
        /// assembly that carries one), or an empty text where none does.
        /// </summary>
        public static string GetCurrentVersion()
            => AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetCustomAttribute<ProductVersion>())
                .FirstOrDefault(v => v != null)?.Value ?? string.Empty;
    }
}
