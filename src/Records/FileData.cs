/*
 * Immutable file metadata: id, team, marker, name, time added, size in bytes, hash string and
 * kind.
 */
#nullable enable

using System;
using System.Diagnostics;

using EvnoLia.RealTimeSupport.Enums;


namespace EvnoLia.RealTimeSupport.Core.Records;




[DebuggerNonUserCode]
public sealed record FileData(
    int Id
,   string? TeamName
,   string? MarkerId
,   string? FileName
,   DateTimeOffset DateAdded
,   long SizeInBytes
,   string? HashString
,   FileKind Kind
);
