using System;
using System.Collections.Generic;

namespace Service.Contracts.Interfaces
{
    public enum Severity { Normal, Warning, High }

    /// <summary>
    /// How bad an exception is, with the data worth reporting about it.
    /// </summary>
    public class ExceptionCategorization
    {
        public IDictionary<string, string> ExceptionData { get; set; }
        public Severity Severity { get; set; }
    }

    public interface IExceptionCategorizer
    {
        ExceptionCategorization Categorize(Exception exception);
    }
}
