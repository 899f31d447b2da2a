/*
 * Supplies the current time as a DateTime through an injectable interface.
 */
using System;

namespace Library
{
    public interface ITimeSource
    {
        DateTime Now { get; }
    }
}
