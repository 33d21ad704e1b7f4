/*
 * Acts as an IStoragesSubset storage that holds nothing. Load asks the object creator for a new
 * object of SettingsType on each call, Save ignores its argument, and CanProvideValue returns
 * true.
 */
using System;
using Enterprise.Common;
using Enterprise.Configuration;
using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.ExchangeServer
{
    public sealed class ExchangeStoragesSettingsStorageStub : ISubsetStorage
    {
        private readonly IObjectCreator _objectCreator;

        public ExchangeStoragesSettingsStorageStub(IObjectCreator objectCreator)
        {
            _objectCreator = Guard.GetNotNull(objectCreator, "objectCreator");
        }

        public object Load()
        {
            return _objectCreator.CreateObject(SettingsType);
        }

        public void Save(object settings)
        {
        }

        public Type SettingsType
        {
            get
            {
                return typeof(IStoragesSubset);
            }
        }

        public bool CanProvideValue()
        {
            return true;
        }
    }
}
