/*
 * Holds the fixed set of extensions counted as documents: .docx and .pptx.
 */
using System.Collections.Generic;

namespace Library.File
{
    public static class KnownFileExtensions
    {
        public static IReadOnlyCollection<string> Documents { get; } =
            new[] { ".docx", ".pptx" };
    }
}
