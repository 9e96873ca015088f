/*
 * Classifies exceptions by COM HRESULT codes, searching an exception together with all of its
 * inner exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace AudioConnect.Errors
{
    public static class ExceptionExtensions
    {
        private const string DeviceInvalidatedCode = "0x88890004";
        private const string UnsupportedFormat = "0x88890008";

        public static bool IsDeviceInvalidated(this Exception ex) =>
            ex.HasHresult(DeviceInvalidatedCode);

        public static bool IsUnsupportedFormat(this Exception ex) =>
            ex.HasHresult(UnsupportedFormat);

        /// <summary>
        /// Matches when any exception in the chain is a COMException whose formatted HResult equals
        /// the code, or when the code text appears anywhere in its ToString, which also covers
        /// wrapping exceptions that only mention it.
        /// </summary>
        private static bool HasHresult(this Exception ex, string hResult)
        {
            return ex.GetSelfAndInnerExceptions().Any(t =>
            {
                return (t.TryGetHResult() ?? "").Equals(hResult)
                       || t.ToString().Contains(hResult);
            });
        }

        public static string TryGetHResult(this Exception ex)
        {
            // Failure HResults are negative ints and X prints their two's complement, e.g.
            // -2004287484 formats as 0x88890004.
            if (ex is COMException) return $"0x{ex.HResult:X}";
            return null;
        }

        public static IReadOnlyCollection<Exception> GetSelfAndInnerExceptions(this Exception exception)
        {
            var current = exception;
            // The outermost exception comes first; passing null fails with a
            // NullReferenceException once the loop reads InnerException.
            var result = new List<Exception> {current};
            while (current.InnerException != null)
            {
                current = current.InnerException;
                result.Add(current);
            }

            return result;
        }
    }
}
