/*
 * Provides log queries and log creation over the connector's Logs member. Every query runs the
 * connector's result through LogTranslator.TranslateLogs and returns the list that call gives
 * back, so LogTranslator must be assigned before any query. The two time-range loads first pass
 * utcFrom and utcTo to a LogsValidator check, while the GetLogs overloads skip that check.
 * CreateLog validates before writing.
 */
using System;
using System.Collections.Generic;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal partial class LogRepository : ILogRepository
    {
        public LogTranslator LogTranslator { get; set; }

        private static readonly Logger _log = Norvivia.Logging.Log.CreateLogger(typeof(LogRepository).FullName);

        private readonly IConnector _connector;
        /// <summary>
        /// Built with no arguments, unlike the credential and device validators, which receive the
        /// connector.
        /// </summary>
        private readonly LogsValidator _logsValidator;

        internal LogRepository(IConnector connector)
        {
            _connector = connector;
            _logsValidator = new LogsValidator();
        }

        public List<RawLog> LoadLogsBySourceTime(DateTime utcFrom, DateTime utcTo, int top)
        {          
            _log.TraceMethod($"{nameof(utcFrom)}='{utcFrom}',{nameof(utcTo)}='{utcTo}',{nameof(top)}='{top}'");
            _logsValidator.AssertThatTimeToIsBiggerThanTimeFrom(utcFrom, utcTo);
            var result = _connector.Logs.LoadLogsBySourceTime(utcFrom, utcTo, top);
            // The translator's return value replaces the list, so the caller gets whatever
            // TranslateLogs returns, which need not be the same instance.
            result = LogTranslator.TranslateLogs(result);
            return result;
        }

        public List<RawLog> LoadLogsByCreateTime(DateTime utcFrom, DateTime utcTo, int top)
        {
            _log.TraceMethod($"{nameof(utcFrom)}='{utcFrom}',{nameof(utcTo)}='{utcTo}',{nameof(top)}='{top}'");
            _logsValidator.AssertThatTimeToIsBiggerThanTimeFrom(utcFrom, utcTo);
            var result = _connector.Logs.LoadLogsByCreateTime(utcFrom, utcTo, top);
            result = LogTranslator.TranslateLogs(result);
            return result;
        }

        /// <summary>
        /// No time-range check here, so any utcFrom and utcTo pair reaches the connector unchanged.
        /// </summary>
        public List<RawLog> GetLogs(Guid filterId, DateTime utcFrom, DateTime utcTo, int top)
        {
            _log.TraceMethod($"{nameof(filterId)}='{filterId}',{nameof(utcFrom)}='{utcFrom}',{nameof(utcTo)}='{utcTo}',{nameof(top)}='{top}'");
            var result = _connector.Logs.GetLogs(filterId, utcFrom, utcTo, top);
            result = LogTranslator.TranslateLogs(result);
            return result;
        }

        public List<RawLog> GetLogs(string filter, DateTime utcFrom, DateTime utcTo, int top)
        {
            _log.TraceMethod($"{nameof(filter)}='{filter}',{nameof(utcFrom)}='{utcFrom}',{nameof(utcTo)}='{utcTo}',{nameof(top)}='{top}'");
            var result = _connector.Logs.GetLogs(filter, utcFrom, utcTo, top);
            result = LogTranslator.TranslateLogs(result);
            return result;
        }

        /// <summary>
        /// Paged variant: the filter arguments and the page go to the connector, and only the
        /// filter id is traced.
        /// </summary>
        public List<RawLog> GetLogs(Guid filterId, Dictionary<string, object> arguments, Paging page)
        {
            _log.TraceMethod($"FilterId='{filterId}'");
            var result = _connector.Logs.GetLogs(filterId, arguments, page);
            result = LogTranslator.TranslateLogs(result);
            return result;
        }

        public void CreateLog(RawLog log)
        {
            _log.TraceMethod($"LogId={log.Id}");
            _logsValidator.AssertThatCanCreateLog(log);
            _connector.Logs.CreateLog(log);
        }

        /// <summary>
        /// The stream comes back from the connector without translation.
        /// </summary>
        public System.IO.Stream GetDocumentById(Guid docId)
        {
            _log.TraceMethod($"{nameof(docId)}='{docId}'");
            return _connector.Logs.GetDocumentById(docId);
        }
    }
}
