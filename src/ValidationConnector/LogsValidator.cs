/*
 * Validates log input before use: a time range must run strictly forward, and a new log needs a
 * non-empty Id, a non-empty CategoryId and entries for each required data key. Every failure logs
 * the error's code and description and throws a ValidationException, so checks stop at the first
 * problem.
 */
using Norvivia.C4.SimpleInterfaces;
using System;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class LogsValidator
    {
        private static readonly Logger _log = Log.CreateLogger(typeof(LogRepository).FullName);
        /// <summary>
        /// Keys each log's Data must contain; they are checked in this order, so a log lacking both
        /// reports SourceTime.
        /// </summary>
        private readonly string[] _requiredKeys = { "SourceTime", "Priority" };

        public void AssertThatTimeToIsBiggerThanTimeFrom(DateTime dateFrom, DateTime dateTo)
        {
            // Equal times fail too: a dateFrom of 10:00 and a dateTo of 10:00 throw, and only a
            // later dateTo passes.
            if (dateTo <= dateFrom)
            {
                var error = new TimeFromBiggerToError(dateFrom, dateTo);

                _log.Validation(error.Code, error.Description);

                throw new ValidationException(error);
            }
        }

        public void AssertThatCanCreateLog(RawLog log)
        {
            if (log.Id == Guid.Empty)
            {
                var error = new RequiredDataError(log.Id, "Id");

                _log.Validation(error.Code, error.Description);

                throw new ValidationException(error);
            }

            if (log.CategoryId == Guid.Empty)
            {
                var error = new RequiredDataError(log.Id, "CategoryId");

                _log.Validation(error.Code, error.Description);

                throw new ValidationException(error);
            }

            foreach (var key in _requiredKeys)
            {
                if (!log.Data.ContainsKey(key) || !log.Data.TryGetValue(key, out _))
                {
                    var error = new RequiredDataError(log.Id, key);

                    _log.Validation(error.Code, error.Description);

                    throw new ValidationException(error);
                }
            }
        }
    }
}
