/*
 * Holds the outcome of one action: its correlation id, optional entity id, action, status,
 * message, timestamp and severity.
 */
using System;
using EvnoLia.RealTimeSupport.Enums;

namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record ActionStatus(
    Guid CorrelationId,
    int? EntityId,
    ActionType Action,
    ActionStatuses Status,
    string CustomMessage,
    DateTimeOffset TimestampUtc,
    Severity Severity);
