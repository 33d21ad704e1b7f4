/*
 * Base for storages that keep a subset as one string. Subclasses supply the raw presence check,
 * read and write. On save this class serializes with the subset serializer and encodes with the
 * codec; on load it decodes, checks the serialized version and deserializes. Load calls
 * CanProvideValue first, so the raw data is read and decoded twice per load.
 */
using System;
using System.Security.Cryptography;
using Enterprise.Common;
using Enterprise.Common.XmlSerialization;

namespace Enterprise.Configuration.Storage
{
    public abstract class SerializableConfigurationStorage : ISubsetStorage
    {
        private readonly SerializableConfigurationStorageParameters _parameters;

        protected SerializableConfigurationStorage(SerializableConfigurationStorageParameters parameters)
        {
            AdvancedGuard.CheckValuesNotNull(parameters);
            _parameters = parameters;
        }

        public bool CanProvideValue()
        {
            if (!IsSubsetDataAvailable())
            {
                return false;
            }

            string subsetData = LoadCore();
            string serializedSubset;

            // A decoding failure returns false without logging; only a version mismatch is logged
            // as corruption.
            if (!TryDecode(subsetData, out serializedSubset))
            {
                return false;
            }

            bool result = _parameters.SubsetSerializer.CheckSubsetVersion(serializedSubset);

            if (!result)
            {
                // The stored text is logged still encoded, not in its decoded form.
                _parameters.ConfigurationLogger.LogSubsetIsCorrupted(subsetData);
            }

            return result;
        }

        public virtual void Save(object subset)
        {
            AdvancedGuard.CheckValuesNotNull(subset);

            // Save serializes then encodes; Load reverses this, decoding then deserializing.
            string encodedSerializedSubset = Encode(Serialize(subset));
            SaveCore(encodedSerializedSubset);
        }

        public virtual object Load()
        {
            if (!CanProvideValue())
            {
                throw new InvalidOperationException("Configuration cannot be loaded");
            }

            string serializedSubset;
            // The data is read again here, so a change between the check and this read can still
            // fail to decode, which the guard turns into an exception.
            Guard.CheckTrue(TryDecode(LoadCore(), out serializedSubset),
                "Subset " + _parameters.SettingsType + " cannot be decoded");
            return Deserialize(serializedSubset);
        }

        public Type SettingsType
        {
            get { return _parameters.SettingsType; }
        }

        protected abstract bool IsSubsetDataAvailable();

        protected abstract void SaveCore(string serializedConfiguration);

        protected abstract string LoadCore();

        private string Encode(string serializedSubset)
        {
            return _parameters.CryptographyCodec.Encode(serializedSubset);
        }

        private bool TryDecode(string subsetData, out string result)
        {
            result = null;

            // Only CryptographicException counts as undecodable; any other exception from the
            // codec propagates to the caller.
            try
            {
                result = _parameters.CryptographyCodec.Decode(subsetData);
                return true;
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        private string Serialize(object subset)
        {
            return _parameters.SubsetSerializer.Serialize(subset, true);
        }

        private object Deserialize(string serializedConfiguration)
        {
            return _parameters.SubsetSerializer.Deserialize(serializedConfiguration);
        }
    }
}
