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
        /// every imported DLL but the deleted ones.
        /// </summary>
        IEnumerable<Type> GetLibraryClasses(Type type, IEnumerable<string> deletedFileNames);
        void CopyDllToImportedFolder(string dllPath);
        void DeleteDll(string fileName);
    }
}
