using System;
using System.Collections.Generic;

namespace Tools.Abstractions
{
    public interface IDllManager
    {
        /// <summary>
        /// The concrete public classes of the DLL that implement the type.
        /// </summary>
        IEnumerable<Type> GetImplementingClasses(Type type, string dllPath);
        /// <summary>
        /// The solver library: the classes implementing the type in the built-in solvers and in
        /// every imported DLL.
        /// </summary>
        IEnumerable<Type> GetLibraryClasses(Type type);
        void CopyDllToImportedFolder(string dllPath);
        void DeleteDll(string fileName);
    }
}
