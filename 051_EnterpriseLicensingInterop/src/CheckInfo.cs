using System;
using Licensing2.Interop;

namespace Enterprise.Licensing.Interop
{
    /// <summary>
    /// Result of checking one license key: its identity, lifetime, owner and product details.
    /// </summary>
    public struct CheckInfo
    {
        /// <summary>
        /// Номер ключевого файла проверенного ключа.
        /// </summary>
        public KeySerialNumber SerialNumber { get; set; }

        /// <summary>
        /// Тип ключа.
        /// </summary>
        public LicensingKeyType KeyType { get; set; }

        /// <summary>
        /// Срок действия лицензии (в сутках).
        /// </summary>
        public uint KeyLifespan { get; set; }

        /// <summary>
        /// Дата инсталляции лицензии.
        /// </summary>
        public DateTime KeyInstallationDate { get; set; }

        /// <summary>
        /// Дата истечения срока действия ключа.
        /// </summary>
        public DateTime KeyExpirationDate { get; set; }

        /// <summary>
        /// Признак аннуляции.
        /// </summary>
        public LicensingInvalidityReason InvalidityReason { get; set; }

        /// <summary>
        /// Количество лицензий пакета защиты.
        /// </summary>
        public uint LicenseCount { get; set; }

        /// <summary>
        /// Информация о владельце лицензии.
        /// </summary>
        public OwnerInfo LicenseOwnerInfo { get; set; }

        /// <summary>
        /// Информация о технической поддержке.
        /// </summary>
        public string SupportInfo { get; set; }

        /// <summary>
        /// Название программного обеспечения.
        /// </summary>
        public string ProductName { get; set; }
    }
}
