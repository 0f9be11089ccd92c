/*
 * Results collect entries, each with a code, a severity, a message and an optional exception, and
 * a result fails as soon as any entry's severity is Error or later in ResultSeverity. Add, + and |
 * never change either operand: each builds a new Result with the left entries followed by the
 * right ones, so an empty success combined with another result keeps only that result's entries.
 * Assert turns a failed result into a ResultException that carries the whole result and uses the
 * first entry's exception as its inner exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welririx.Core
{
    /// <summary>Severity of one entry of a <see cref="Result"/>.</summary>
    public enum ResultSeverity
    {
        /// <summary>
        /// The order of members matters: ResultEntry.IsFailure compares with &gt;=, so members
        /// declared before Error never fail a result, while Error and every member after it always
        /// do; inserting a member moves that split.
        /// </summary>
        Info,
        Informational,
        Message,
        Warning,
        Error,
        EndUserError,
        ValidationError,
        Critical
    }

    /// <summary>One entry of a <see cref="Result"/>: a code, its severity, a message and the exception behind it.</summary>
    [Serializable]
    public class ResultEntry
    {
        public ResultEntry(long code, ResultSeverity severity, string message, Exception exception)
        {
            Code = code;
            Severity = severity;
            Message = message;
            Exception = exception;
        }

        public long Code { get; private set; }
        public ResultSeverity Severity { get; private set; }
        public string Message { get; private set; }
        public Exception Exception { get; private set; }

        public bool IsFailure
        {
            get { return Severity >= ResultSeverity.Error; }
        }

        public override string ToString()
        {
            // Example: an Error entry with code 2031, message "bad" and an exception whose message
            // is "io" prints as "Error 2031: bad (io)"; without an exception nothing is appended.
            return string.Format("{0} {1}: {2}{3}", Severity, Code, Message, Exception == null ? "" : " (" + Exception.Message + ")");
        }
    }

    /// <summary>The outcome of a call: a list of entries; it fails when one entry is an error.</summary>
    [Serializable]
    public class Result
    {
        /// <summary>Code of the entry that tells that ExecSQL found no rows.</summary>
        public const long NoDataFoundCode = 100;

        /// <summary>
        /// Entries keep their insertion order, and no public member removes or replaces one.
        /// </summary>
        private readonly List<ResultEntry> _entries = new List<ResultEntry>();

        /// <summary>
        /// Only Success and Add use this, so a result without entries is the only way to get a
        /// success with no entries.
        /// </summary>
        private Result()
        {
        }

        public Result(long code, ResultSeverity severity, string message)
            : this(code, severity, message, null)
        {
        }

        public Result(long code, ResultSeverity severity, string message, Exception exception)
        {
            _entries.Add(new ResultEntry(code, severity, message, exception));
        }

        /// <summary>
        /// The message is taken from the exception, so a null exception gives an entry with a null
        /// message.
        /// </summary>
        public Result(long code, ResultSeverity severity, Exception exception)
            : this(code, severity, exception == null ? null : exception.Message, exception)
        {
        }

        /// <summary>
        /// Without a severity these shortcuts default to Error, so a result built this way always
        /// fails.
        /// </summary>
        public Result(long code, Exception exception)
            : this(code, ResultSeverity.Error, exception)
        {
        }

        public Result(long code, string message)
            : this(code, ResultSeverity.Error, message)
        {
        }

        /// <summary>A new, empty success.</summary>
        public static Result Success
        {
            get { return new Result(); }
        }

        public bool IsSuccess
        {
            // Example: entries of Warning and Info give a success; adding one ValidationError
            // entry makes it fail.
            get { return !_entries.Any(e => e.IsFailure); }
        }

        public bool HasFailed
        {
            get { return !IsSuccess; }
        }

        public bool IsNoDataFound
        {
            // Both checks are needed: an entry with code 100 but a failing severity does not count
            // as no data found.
            get { return _entries.Any(e => e.Code == NoDataFoundCode && !e.IsFailure); }
        }

        /// <summary>The entry at index; a success without entries answers with a code 0 entry.</summary>
        public ResultEntry this[int index]
        {
            // An index past the end returns a fresh code 0 Info entry with null message and
            // exception instead of throwing; a negative index still reaches the list and throws.
            get { return index < _entries.Count ? _entries[index] : new ResultEntry(0, ResultSeverity.Info, null, null); }
        }

        public int Count
        {
            get { return _entries.Count; }
        }

        public Result Add(Result other)
        {
            // A new result is built so that neither this nor other changes; a null other just
            // copies this result's entries.
            Result sum = new Result();
            sum._entries.AddRange(_entries);
            if (other != null)
            {
                sum._entries.AddRange(other._entries);
            }
            return sum;
        }

        public Result Add(long code, ResultSeverity severity, string message)
        {
            // The receiver is left unchanged, so callers must keep the returned result.
            return Add(new Result(code, severity, message));
        }

        public static Result operator +(Result left, Result right)
        {
            // A null left operand counts as an empty success; + and | give the same result.
            return (left ?? Success).Add(right);
        }

        public static Result operator |(Result left, Result right)
        {
            return (left ?? Success).Add(right);
        }

        /// <summary>Throws a <see cref="ResultException"/> when the result failed.</summary>
        public void Assert()
        {
            if (HasFailed)
            {
                // The exception message lists every entry, joined by "; ".
                throw new ResultException(ToString(), this);
            }
        }

        public override string ToString()
        {
            return _entries.Count == 0 ? "Success" : string.Join("; ", _entries.Select(e => e.ToString()));
        }
    }

    /// <summary>An exception that carries the failed <see cref="Result"/>.</summary>
    [Serializable]
    public class ResultException : Exception
    {
        public ResultException(Result result)
            : this(result == null ? null : result.ToString(), result)
        {
        }

        /// <summary>
        /// Reads result[0], so an empty result gives a null inner exception instead of an index
        /// error.
        /// </summary>
        public ResultException(string message, Result result)
            : base(message, result == null ? null : result[0].Exception)
        {
            Result = result;
        }

        public Result Result { get; private set; }
    }

    /// <summary>Framework result codes.</summary>
    public static class ResultCode
    {
        public const long ExceptionAdding = 2031;
        public const long ExceptionUpdating = 2032;
        public const long ExceptionDeleting = 2033;
        /// <summary>
        /// This is the same value as CoreResultCodes.Component_ErrorInvalidValue, 28011, under a
        /// second name.
        /// </summary>
        public const long ComponentErrorInvalidValue = CoreResultCodes.Component_ErrorInvalidValue;
    }

    /// <summary>Framework result codes used by the generated collections.</summary>
    public static class CoreResultCodes
    {
        public const long Component_ErrorInvalidValue = 28011;
    }
}
