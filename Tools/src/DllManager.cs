/*
 * Finds solver classes by loading assemblies from file paths with reflection and filtering their
 * exported types. It also manages the folder of imported DLLs. GetLibraryClasses builds the list
 * of paths and runs GetImplementingClasses on each one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Tools.Abstractions;

namespace Tools
{
    /// <summary>
    /// Imported solver DLLs live in the ImportedSolvers folder beside the program; the built-in
    /// solvers are those of Solvers.dll.
    /// </summary>
    public class DllManager : IDllManager
    {
        private const string BuiltInSolversFileName = "Solvers.dll";

        public static string ImportedFolderPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImportedSolvers");

        public IEnumerable<Type> GetImplementingClasses(Type type, string dllPath)
        {
            Type[] types;
            try
            {
                types = Assembly.LoadFrom(dllPath).GetExportedTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // The types that did load are kept and the null slots are dropped. Any other
                // exception reaches the caller.
                types = ex.Types.Where(t => t != null).ToArray();
            }
            return types.Where(t => t.IsClass && !t.IsAbstract && type.IsAssignableFrom(t)).ToList();
        }

        public IEnumerable<Type> GetLibraryClasses(Type type, IEnumerable<string> deletedFileNames)
        {
            var dllPaths = new List<string> { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, BuiltInSolversFileName) };
            if (Directory.Exists(ImportedFolderPath))
            {
                // Deleted names are matched exactly and case-sensitively against the bare file
                // name.
                dllPaths.AddRange(Directory.GetFiles(ImportedFolderPath, "*.dll").Where(p => !deletedFileNames.Contains(Path.GetFileName(p))).OrderBy(p => p));
            }
            // Distinct drops a type that two paths return as the same Type object.
            return dllPaths.SelectMany(p => GetImplementingClasses(type, p)).Distinct().ToList();
        }

        public void CopyDllToImportedFolder(string dllPath)
        {
            Directory.CreateDirectory(ImportedFolderPath);
            // Overwrites an earlier file of the same name.
            File.Copy(dllPath, Path.Combine(ImportedFolderPath, Path.GetFileName(dllPath)), true);
        }

        public void DeleteDll(string fileName)
        {
            // A null or empty name, or a missing file, leaves the folder as it is.
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            string path = Path.Combine(ImportedFolderPath, fileName);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }
}
