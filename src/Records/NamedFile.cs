/*
 * Pairs a file name with its bytes; record equality compares the array by reference, not contents.
 */
namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record NamedFile(string FileName, byte[] Contents);
