/*
 * EditorLogic.Load throws this exception when BinaryCheck judges a file binary.
 */
using System;

namespace MarkdownEditLogic
{
    public class BinaryFileException : Exception
    {
        public BinaryFileException()
        { }
    }
}
