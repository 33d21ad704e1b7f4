/*
 * Converts operation results reported by the Licensing2 interop layer into the common
 * LicenseOperationResult type, and reads a whole stream into a byte array. Two static lookup
 * tables, one for the status enum and one for the status-code enum, are created and filled once by
 * the static constructor. After that they are only read. Licensing2LicenseOperationResult looks up
 * both values of a source object in these tables and combines the results. It throws instead of
 * guessing when a value has no entry.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Enterprise.Common.Licensing;

namespace Enterprise.Licensing.Interop.Adapting
{
    /// <summary>
    /// Only this assembly can use these helpers. Every lookup depends on the tables being complete:
    /// an interop value with no entry makes the conversion throw.
    /// </summary>
    internal static class Utilities
    {
        //----------------------------------------------------------------------------
        private static readonly IDictionary<Licensing2.Interop.KeyOperationStatus, LicenseOperationStatus> _operationStatuses;
        /// <summary>
        /// Maps each interop KeyOperationStatusCode to the common LicenseOperationStatusCode of the
        /// same name, one entry per value. Written only by FillOperationCodes during type
        /// initialization.
        /// </summary>
        private static readonly IDictionary<Licensing2.Interop.KeyOperationStatusCode, LicenseOperationStatusCode> _operationCodes;
        //----------------------------------------------------------------------------
        static Utilities()
        {
            // Both dictionaries must exist before the Fill methods run, because those methods add
            // entries straight into them.
            _operationStatuses = new Dictionary< Licensing2.Interop.KeyOperationStatus, LicenseOperationStatus >();

            _operationCodes = new Dictionary<Licensing2.Interop.KeyOperationStatusCode, LicenseOperationStatusCode>();

            // Dictionary.Add throws on a duplicate key. If either Fill method listed a value
            // twice, the type initializer would fail, and every later use of Utilities would throw
            // TypeInitializationException.
            FillOperationStatuses();
            FillOperationCodes();
        }

        //----------------------------------------------------------------------------
        public static byte[] GetBytesFromStream(Stream stream)
        {
            // The buffer is sized from stream.Length, so the stream must support Length. For
            // example, a 1024-byte stream gives a 1024-byte array, and an empty stream gives an
            // empty array.
            byte[] data = new byte[stream.Length];
            // Makes a single Read call that starts at the stream's current position and asks for
            // Length bytes.
            stream.Read(data, 0, (int)stream.Length);

            return data;
        }

        //----------------------------------------------------------------------------
        public static LicenseOperationResult Licensing2LicenseOperationResult(Licensing2.Interop.ILicensing2KeyOperationStatus source)
        {
            // Builds the common result from the source's status and operation code. The status is
            // checked first, so if both values are unknown, the exception message names
            // source.Successful. A null source fails at the first property access.
            LicenseOperationStatus operationStatus;
            // Despite its name, Successful holds a KeyOperationStatus with four known values, not
            // a bool. Only those four values have entries.
            bool success = _operationStatuses.TryGetValue(source.Successful, out operationStatus);
            if ( !success )
            {
                throw new ArgumentOutOfRangeException("source", string.Format("source.Successful = {0} out of range", 
                                                                               source.Successful));
            }

            LicenseOperationStatusCode operationCode;
            // The same flag is reused for the code lookup. Its earlier value no longer matters,
            // because that check has already passed or thrown.
            success = _operationCodes.TryGetValue(source.OperationCode, out operationCode);
            if (!success)
            {
                throw new ArgumentOutOfRangeException("source", string.Format("source.OperationCode = {0} out of range",
                                                                               source.OperationCode));
            }

            // For example, ksSucceeded with kscActiveKeyUpdate gives (Successful,
            // ActiveKeyUpdate), and ksOperationDeclined with kscKeyNotOwned gives (Declined,
            // KeyNotOwned).
            return new LicenseOperationResult(operationStatus, operationCode);
        }

        //----------------------------------------------------------------------------
        private static void FillOperationStatuses()
        {
            // Four entries, one per listed interop status. Any other KeyOperationStatus value is
            // rejected by Licensing2LicenseOperationResult with ArgumentOutOfRangeException.
            _operationStatuses.Add(Licensing2.Interop.KeyOperationStatus.ksCriticalError,
                                   LicenseOperationStatus.Critical);
            _operationStatuses.Add(Licensing2.Interop.KeyOperationStatus.ksNonfatalError,
                                   LicenseOperationStatus.Nonfatal);
            _operationStatuses.Add(Licensing2.Interop.KeyOperationStatus.ksOperationDeclined,
                                   LicenseOperationStatus.Declined);
            _operationStatuses.Add(Licensing2.Interop.KeyOperationStatus.ksSucceeded,
                                   LicenseOperationStatus.Successful);
        }

        //----------------------------------------------------------------------------
        private static void FillOperationCodes()
        {
            // Thirty-one entries in alphabetical order, each pairing an interop code with the
            // common code of the same name minus the ksc prefix. A code added to the interop enum
            // but not here makes conversion of any result carrying it throw
            // ArgumentOutOfRangeException.
            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscActiveKeyUpdate,
                                LicenseOperationStatusCode.ActiveKeyUpdate);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscAiSerialSizeOverflow,
                                LicenseOperationStatusCode.AiSerialSizeOverflow);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscApplicationIdMismatch,
                                LicenseOperationStatusCode.ApplicationIdMismatch);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscBadBinaryStream,
                                LicenseOperationStatusCode.BadBinaryStream);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscBadKeyDataStream,
                                LicenseOperationStatusCode.BadKeyDataStream);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscBadMemberIdOrder,
                                LicenseOperationStatusCode.BadMemberIdOrder);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscBadMemberInfoStream,
                                LicenseOperationStatusCode.BadMemberInfoStream);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscBadMemberInfoUpdateSignature,
                                LicenseOperationStatusCode.BadMemberInfoUpdateSignature);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscBadProductListStream,
                                LicenseOperationStatusCode.BadProductListStream);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscBadRegistrationIntegrity,
                                LicenseOperationStatusCode.BadRegistrationIntegrity);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscBadRetranslationFrameStream,
                                LicenseOperationStatusCode.BadRetranslationFrameStream);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscBadRetranslatorId,
                                LicenseOperationStatusCode.BadRetranslatorId);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscBadTrialLength,
                                LicenseOperationStatusCode.BadTrialLength);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscBinaryIntegrityCorrupt,
                                LicenseOperationStatusCode.BinaryIntegrityCorrupt);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscCryptoOperationFailure,
                                LicenseOperationStatusCode.CryptoOperationFailure);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscElementsNumberOverflow,
                                LicenseOperationStatusCode.ElementsNumberOverflow);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscEmptyBlacklistRegistry,
                                LicenseOperationStatusCode.EmptyBlacklistRegistry);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscEnumerationOutOfRange,
                                LicenseOperationStatusCode.EnumerationOutOfRange);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscFieldIdMismatch,
                                LicenseOperationStatusCode.FieldIdMismatch);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscFieldNumberMismatch,
                                LicenseOperationStatusCode.FieldNumberMismatch);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscFieldNumberOverflow,
                                LicenseOperationStatusCode.FieldNumberOverflow);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscInvalidBlacklistSignature,
                                LicenseOperationStatusCode.InvalidBlacklistSignature);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscInvalidRetranslationFrame,
                                LicenseOperationStatusCode.InvalidRetranslationFrame);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscKeyAlreadyOwned,
                                LicenseOperationStatusCode.KeyAlreadyOwned);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscKeyNotOwned,
                                LicenseOperationStatusCode.KeyNotOwned);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscKeyVersionMismatch,
                                LicenseOperationStatusCode.KeyVersionMismatch);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscLicensingFunctionalityLevelChanged,
                                LicenseOperationStatusCode.LicensingFunctionalityLevelChanged);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscLicensingStateNotInitialized,
                                LicenseOperationStatusCode.LicensingStateNotInitialized);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscMemberIdMismatch,
                                LicenseOperationStatusCode.MemberIdMismatch);

            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscNoStorageAllocated,
                                LicenseOperationStatusCode.NoStorageAllocated);

            // Last entry of the table. New pairs can go anywhere in this method, because order
            // does not affect lookups.
            _operationCodes.Add(Licensing2.Interop.KeyOperationStatusCode.kscNonActiveKeyUpdate,
                                LicenseOperationStatusCode.NonActiveKeyUpdate);
        }
    }
}
