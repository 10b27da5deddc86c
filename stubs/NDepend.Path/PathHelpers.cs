// Stand-in for NDepend.Path, which no registry here serves: only the types and members that
// Project Creator calls, built on System.IO.Path.
using System;
using System.IO;

namespace NDepend.Path
{
    public interface IAbsoluteFilePath
    {
        IAbsoluteDirectoryPath ParentDirectoryPath { get; }
    }

    public interface IAbsoluteDirectoryPath
    {
        IAbsoluteFilePath GetChildFileWithName(string fileName);
    }

    public static class PathHelpers
    {
        /// <summary>
        /// ArgumentException for text that is not an absolute path.
        /// </summary>
        public static IAbsoluteFilePath ToAbsoluteFilePath(this string path)
        {
            return new AbsolutePath(FullPath(path));
        }

        public static IAbsoluteDirectoryPath ToAbsoluteDirectoryPath(this string path)
        {
            return new AbsolutePath(FullPath(path));
        }

        /// <summary>
        /// False, with a null path, for empty, relative or invalid text.
        /// </summary>
        public static bool TryGetAbsoluteDirectoryPath(this string path, out IAbsoluteDirectoryPath directoryPath)
        {
            try
            {
                directoryPath = path.ToAbsoluteDirectoryPath();
                return true;
            }
            catch (ArgumentException)
            {
                directoryPath = null;
                return false;
            }
        }

        private static string FullPath(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path) || !System.IO.Path.IsPathRooted(path))
                    throw new ArgumentException($"Not an absolute path: '{path}'", nameof(path));
                var full = System.IO.Path.GetFullPath(path);
                var root = System.IO.Path.GetPathRoot(full);
                return full.Length > root.Length ? full.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) : full;
            }
            catch (Exception ex) when (ex is NotSupportedException || ex is PathTooLongException)
            {
                throw new ArgumentException(ex.Message, nameof(path), ex);
            }
        }

        /// <summary>
        /// A full path; two are equal when their texts are, ignoring case.
        /// </summary>
        private class AbsolutePath : IAbsoluteFilePath, IAbsoluteDirectoryPath
        {
            private readonly string fullPath;

            public AbsolutePath(string fullPath)
            {
                this.fullPath = fullPath;
            }

            public IAbsoluteDirectoryPath ParentDirectoryPath => new AbsolutePath(System.IO.Path.GetDirectoryName(fullPath));

            public IAbsoluteFilePath GetChildFileWithName(string fileName) => new AbsolutePath(System.IO.Path.Combine(fullPath, fileName));

            public override string ToString() => fullPath;

            public override bool Equals(object obj) => string.Equals(fullPath, (obj as AbsolutePath)?.fullPath, StringComparison.OrdinalIgnoreCase);

            public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(fullPath);
        }
    }
}
