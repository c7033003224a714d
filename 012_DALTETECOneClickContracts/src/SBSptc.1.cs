using ProtoBuf;

// ReSharper disable RedundantUsingDirective
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantExplicitArrayCreation
// ReSharper disable RedundantNameQualifier
// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming
